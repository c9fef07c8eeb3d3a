/*
 * Drives the battle's block board by loading, entering a battle tile and clicking blocks through
 * Host, then checks the rows kept by fangkuaiyouxi_jiaoben: hang[1..4] are arrays of block objects
 * and hang_shuliang holds their counts. bai sets up an exact board by clearing it, zeroing the
 * stock and adding blocks row by row, so that later clicks have known results. In these tests
 * small ids are colours tied to a party member (0 to member 0, 1 to member 1), 4 is a taunt's
 * black block, four-digit ids are skills and six-digit ids are items. Waiting loops give the load
 * and the battle's start a bounded number of frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The block board in battle (fangkuaiyouxi_jiaoben, fangkuai_jiaoben).</summary>
public class FangkuaiTests : Changjing
{
	fangkuaiyouxi_jiaoben fk => youxi.fangkuaiyouxi;

	GameObject ge(int hang, int i) => ((GameObject[])fk.hang[hang])[i];
	static fangkuai_jiaoben sx(GameObject g) => (fangkuai_jiaoben)g.GetComponent("fangkuai_jiaoben");
	int hang_shu(int hang) => (int)fk.hang_shuliang[hang];
	static bool you_wenzi(string neirong) => xianshi("dongtaiwenzilei").Split('\n').Contains("dongtaiwenzilei/dongtaiwenzi: " + neirong);

	/// <summary>Start menu, stage 1, its map, and two clicks on a battle tile; with dengdai, on until the battle runs.</summary>
	void jinru_zhandou(bool dengdai = true)
	{
		jiazai();
		dian("kaishiyouxi_anniu"); zhen(30);
		dian("guanka_1/1"); zhen(10);
		dian("jinru_saolei_anniu"); zhen(60);
		// Picks the first battle marker that is not the 1000 tile; selecting it and clicking again
		// starts the switch into battle.
		int ge_id = youxi.jinengshu.jineng_fangkuai_shuxing.First(g => g.zhuangtai == 2 && g.id != 1000).bianhao;
		dian("jineng_fangkuai_ceshi#" + ge_id); zhen(2);
		dian("jineng_fangkuai_ceshi#" + ge_id);
		Assert.Equal("qiehuanchangjing", youxi.gk.zhuangtai);
		if (dengdai) dengdai_zhandou();
	}

	void dengdai_zhandou()
	{
		// Waits up to 600 frames, ten at a time, for the battle to run.
		for (int k = 0; k < 60 && youxi.gk.zhuangtai != "zhandouzhong"; k++) zhen(10);
		Assert.Equal("zhandouzhong", youxi.gk.zhuangtai);
		zhen(3);
	}

	/// <summary>Empties the board and its stock, then adds the rows' blocks, left to right.</summary>
	void bai(params int[][] hang)
	{
		fk.qingchu_fangkuai();
		fk.fangkuai_kucun = 0;
		for (int h = 0; h < hang.Length; h++) foreach (int id in hang[h]) fk.tianjia_fangkuai(92, h + 1, id);
	}

	[Fact]
	public void The_rows_fill_from_the_stock_and_close_up_as_blocks_go()
	{
		jinru_zhandou(false);
		// Before any frame the stock holds 163. Sixteen frames fill four rows with 16 blocks each,
		// taking 64 and leaving the 99 that the stock label shows.
		Assert.Equal(163, fk.fangkuai_kucun);
		zhen(16);
		Assert.Equal(64, fk.fangkuai_dangqianshuliang);
		Assert.All(new[] { 1, 2, 3, 4 }, h => Assert.Equal(16, hang_shu(h)));
		Assert.Contains("fangkuai_kucun: X99", xianshi("fangkuai_kucun"));
		dengdai_zhandou();
		Host.Click(ge(2, 5));
		Assert.True(fk.fangkuai_dangqianshuliang < 64);
		zhen(60);
		for (int h = 1; h <= 4; h++)
			for (int i = 0; i < fk.huang_fangkuaishuliang; i++)
			{
				GameObject g = ge(h, i);
				// After closing up, the slots below each row's count hold live blocks and the
				// later slots are empty. Slot i of the first twelve sits near x = i - 19.1, so
				// slot 0 is at -19.1 and slot 11 at -8.1.
				Assert.Equal(i < hang_shu(h), g != null && sx(g).cunzai);
				if (i < 12) Assert.True(Mathf.Abs(g.transform.position.x - (i - 19.1f)) < 0.5f, "row " + h + " slot " + i + " at " + g.transform.position.x);
			}
		meiyou_cuowu();
	}

	[Fact]
	public void A_coloured_block_clears_with_its_joined_colour_and_charges_its_character()
	{
		jinru_zhandou();
		// Row 1 holds colours 0,0,1,0, row 2 holds 0,3 and row 3 holds 2. Clicking row 1 slot 0
		// clears the joined 0s: row 1 slots 0 and 1 and row 2 slot 0. Row 1 slot 3 is also 0, but
		// the 1 in slot 2 cuts it off, so it stays.
		bai(new[] { 0, 0, 1, 0 }, new[] { 0, 3 }, new[] { 2 });
		GameObject[] qing = { ge(1, 0), ge(1, 1), ge(2, 0) };
		GameObject[] liu = { ge(1, 2), ge(1, 3), ge(2, 1), ge(3, 0) };
		int cishu = youxi.p_shuxing[0].gongjicishu;
		Host.Click(ge(1, 0));
		Assert.All(qing, g => Assert.False(sx(g).cunzai));
		Assert.All(liu, g => Assert.True(sx(g).cunzai));
		Assert.Equal(4, fk.fangkuai_dangqianshuliang);
		// The four survivors close up to the fronts of their rows, giving counts 2, 1 and 1.
		Assert.Equal(new[] { 2, 1, 1 }, new[] { hang_shu(1), hang_shu(2), hang_shu(3) });
		Assert.Equal(new[] { liu[0], liu[1], liu[2], liu[3] }, new[] { ge(1, 0), ge(1, 1), ge(2, 0), ge(3, 0) });
		// Colour 0 charges member 0 with one attack per cleared block.
		Assert.Equal(cishu + 3, youxi.p_shuxing[0].gongjicishu);
		Assert.True(you_wenzi("3"));
		meiyou_cuowu();
	}

	[Fact]
	public void Clearing_more_than_three_adds_a_skill_block_graded_by_skill_level()
	{
		jinru_zhandou();
		youxi.zhuangbei.juese_jineng_dengji[1] = 2;
		// The colour 1 blocks joined across rows 1 and 2 number 4 + 3 = 7, so member 1 gains 7
		// attacks. The 0 of row 1, the 2 of row 3 and the new 2103 skill block leave 3 blocks.
		bai(new[] { 1, 1, 1, 1, 0 }, new[] { 1, 1, 1 }, new[] { 2 });
		int cishu = youxi.p_shuxing[1].gongjicishu;
		Host.Click(ge(2, 2));
		Assert.Equal(cishu + 7, youxi.p_shuxing[1].gongjicishu);
		Assert.Equal(3, fk.fangkuai_dangqianshuliang);
		Assert.Equal(1, fk.fangkuai_kucun);
		Assert.Single(fk.fangkuai_shuxing, x => x.cunzai && x.id == 2103);
		Assert.True(you_wenzi("7"));
		meiyou_cuowu();
	}

	[Fact]
	public void A_skill_block_makes_its_character_use_the_skill()
	{
		jinru_zhandou();
		bai(new[] { 1101, 3101 });
		// Each click uses the block now in slot 0, because the row closes up after the first.
		Host.Click(ge(1, 0));
		Assert.Equal(1101, youxi.p_shuxing[0].gongji_id);
		Host.Click(ge(1, 0));
		Assert.Equal(3101, youxi.p_shuxing[2].gongji_id);
		Assert.Equal(0, fk.fangkuai_dangqianshuliang);
		zhen(120);
		Assert.Equal(4, youxi.liaoji_zhiliao.Count(l => ((liaoji3_jiaoben)l.GetComponent("liaoji3_jiaoben")).cunzai));
		meiyou_cuowu();
	}

	[Fact]
	public void An_item_block_applies_its_item()
	{
		jinru_zhandou();
		// Each click uses the block now at the front of row 1. After the second click, the two
		// items left plus four added blocks make 6.
		bai(new[] { 100001, 100051, 100161, 200302 });
		float fengbao = youxi.gk.fengbao_shijian;
		Host.Click(ge(1, 0));
		Assert.All(youxi.p_shuxing, p => Assert.Equal(500, p.huifu_shijian));
		Host.Click(ge(1, 0));
		Assert.Equal(2 + 4, fk.fangkuai_dangqianshuliang);
		Host.Click(ge(1, 0));
		Assert.Equal(8, youxi.gk.daodanshuliang);
		Host.Click(ge(1, 0));
		Assert.Equal(fengbao + 240, youxi.gk.fengbao_shijian);
		meiyou_cuowu();
	}

	/// <summary>Clicks a block of row 1: it stays in its slot and the stock is not touched.</summary>
	void dian_wuxiao()
	{
		GameObject g = ge(1, 3);
		int kucun = fk.fangkuai_kucun;
		Host.Click(g);
		Assert.Same(g, ge(1, 3));
		Assert.True(sx(g).cunzai);
		Assert.Equal(kucun, fk.fangkuai_kucun);
	}

	[Fact]
	public void The_board_is_idle_before_the_fight_while_paused_and_under_a_result_window()
	{
		jinru_zhandou(false);
		zhen(20);
		// Before the fight starts, clicks do nothing.
		dian_wuxiao();
		dengdai_zhandou();
		dian("zanting_anniu");
		Assert.True(youxi.zanting);
		dian_wuxiao();
		dian("fanhuiyouxi_anniu");
		Assert.False(youxi.zanting);
		// Killing every member opens the death result window within five frames.
		foreach (juese_jiaoben p in youxi.p_shuxing) p.hp = 0;
		zhen(5);
		Assert.True(youxi.jiesuanzhong);
		Assert.NotNull(GameObject.Find("zhandousiwang_chuangkou"));
		dian_wuxiao();
		meiyou_cuowu();
	}

	[Fact]
	public void A_taunts_black_blocks_are_cleared_one_by_one()
	{
		jinru_zhandou();
		// Waits up to 600 frames for the taunt's black blocks, id 4.
		for (int k = 0; k < 60 && !fk.fangkuai_shuxing.Any(x => x.cunzai && x.id == 4); k++) zhen(10);
		var hei = fk.fangkuai_shuxing.Where(x => x.cunzai && x.id == 4).ToList();
		Assert.Equal(4, hei.Count);
		// One black block lands in each row. Clicking one clears only that block, shown as 1.
		Assert.Equal(new[] { 1, 2, 3, 4 }, hei.Select(x => x.hang).OrderBy(h => h));
		Host.Click(hei[1].gameObject);
		Assert.Equal(3, fk.fangkuai_shuxing.Count(x => x.cunzai && x.id == 4));
		Assert.True(you_wenzi("1"));
		meiyou_cuowu();
	}

	[Fact]
	public void Each_heal_item_heals_every_member_by_its_own_most_hp()
	{
		jiazai();
		foreach (int id in new[] { 100002, 100004, 100006, 200002, 200004, 200006 })
		{
			for (int i = 0; i < 4; i++) { youxi.p_shuxing[i].zuidahp = 1000 * (i + 1); youxi.p_shuxing[i].hp = 10; }
			fk.daoju_xiaoguo(id);
			// The heal share is the id's last digit times 0.075. For example, 100004 gives 0.3, so
			// member 2 with a most hp of 3000 goes from 10 to 910.
			float bili = (id % 10) * 0.075f;
			for (int i = 0; i < 4; i++) Assert.Equal(10 + bili * 1000 * (i + 1), youxi.p_shuxing[i].hp, 2);
		}
	}

	[Fact]
	public void A_full_row_closes_up_into_its_last_slot()
	{
		jiazai();
		// Thirty blocks alternating colours 0 and 1 go into row 1, so no two neighbours share a
		// colour.
		bai(Enumerable.Range(0, 30).Select(i => i % 2).ToArray());
		GameObject zuihou = ge(1, 29);
		// Slot 28 is marked gone by hand. qianyi moves the last block forward into it and empties
		// slot 29.
		sx(ge(1, 28)).cunzai = false;
		fk.qianyi();
		Assert.Same(zuihou, ge(1, 28));
		Assert.Null(ge(1, 29));
	}
}
