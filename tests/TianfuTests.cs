/*
 * Opens the talent window from level select and checks what each character's panel shows, along
 * with level purchases, extra-point purchases, talent ranks, tooltips, the back button's
 * destination and persistence across a restart. dakai leaves the language on 0, which the Chinese
 * texts the tests compare against depend on. mianban(i) builds panel i's path under W, and
 * juese(i) is youxi.p_shuxing[i], so panel i and character i share the same index. Each test
 * clicks through the UI and then asserts on youxi fields and on xianshi output.
 */
using UnityEngine;
using Xunit;

/// <summary>The talent window (xuantianfu_chuangkou with one juese_tianfu_caidan panel per character).</summary>
public class TianfuTests : Changjing
{
	const string W = "xuantianfu_chuangkou/";

	/// <summary>
	/// For example, mianban(2) is "xuantianfu_chuangkou/juese_tianfu_caidan2/".
	/// </summary>
	static string mianban(int i) => W + "juese_tianfu_caidan" + i + "/";

	juese_jiaoben juese(int i) => youxi.p_shuxing[i];

	/// <summary>Chinese from the start menu's language button, then level select and the talent button.</summary>
	void dakai(bool kaifa_gongju = false)
	{
		jiazai(kaifa_gongju);
		while (youxi.yuyanid != 0) dian("yuyan_anniu");
		dian("kaishiyouxi_anniu");
		zhen(30);
		dian("dakai_tianfu_anniu");
		zhen(2);
	}

	/// <summary>
	/// The tooltip box's x scale: 1 while a tooltip is shown and below 0.01 once it has shrunk
	/// away.
	/// </summary>
	static float daxiao() => GameObject.Find("xuantianfu_chuangkou/xuanfukuang").transform.localScale.x;

	[Fact]
	public void Each_panel_shows_its_character_the_points_the_prices_and_the_money()
	{
		jiazai();
		// The money and xingyu are set before the window opens, so the panels show 4321 and 65 on
		// their first draw.
		youxi.jinbi = 4321;
		youxi.xingyu = 65;
		// a weapon for 牛牛 with skill powers 10..60
		youxi.zhuangbei.zhuangbei_id[0] = 1101000605040302010L;
		while (youxi.yuyanid != 0) dian("yuyan_anniu");
		dian("kaishiyouxi_anniu");
		zhen(30);
		dian("dakai_tianfu_anniu");
		zhen(2);
		string ping = xianshi("xuantianfu_chuangkou");
		// Each expected line is the full path below W, followed by the text xianshi prints for it.
		// "\\n" matches a literal backslash-n in that output.
		foreach (string s in new[] {
			"juese_tianfu_caidan0/jineng_tubiao_0/jineng_weili_tishi: +10%", "juese_tianfu_caidan0/jineng_tubiao_5/jineng_weili_tishi: +60%",
			"juese_tianfu_caidan1/jineng_tubiao_0/jineng_weili_tishi: +0%",
			"juese_tianfu_caidan3/juese_shuxing_tishi1: 星见士   Lv.0\\n最大HP: 999\\n\\n关卡奖励天赋: 0\\n等级奖励天赋: 0\\n额外天赋: 0\\n总天赋: 1",
			"juese_tianfu_caidan3/shengyu_tianfu_tishi: 已拥有点数: 1\\n(右键撤销)",
			"juese_tianfu_caidan3/tianfu_shengji_anniu_1: 闪避提升 + 0%\\n当前等级: 0\\n需要天赋: 1",
			"juese_tianfu_caidan3/juese_shengji_anniu: 为角色升级\\n 82", "juese_tianfu_caidan3/goumai_ewai_tianfu_anniu: 为角色购买天赋\\n 1000",
			"fanhui_anniu: 返回上级菜单", "jinbi_tishi: $ x4321", "xingyu_shuliang_tishi: x65" })
			Assert.Contains(W + s, ping);
		meiyou_cuowu();
	}

	[Fact]
	public void The_level_button_spends_xingyu_up_to_level_99()
	{
		dakai();
		// With 100 xingyu the first level costs 82.5, leaving 17.5. The second click cannot pay
		// and changes nothing, and character 0 is unaffected.
		youxi.xingyu = 100;
		dian(mianban(1) + "juese_shengji_anniu");
		Assert.Equal(1, juese(1).dengji);
		Assert.Equal(17.5f, youxi.xingyu);
		dian(mianban(1) + "juese_shengji_anniu");
		Assert.Equal(1, juese(1).dengji);
		Assert.Equal(0, juese(0).dengji);
		zhen(1);
		Assert.Contains("神儿   Lv.1\\n最大HP: 1033", xianshi(mianban(1) + "juese_shuxing_tishi1"));
		// From level 98 one click reaches 99. A further click at 99 spends nothing, which the
		// unchanged xingyu shows.
		juese(1).dengji = 98;
		youxi.xingyu = 10000000;
		dian(mianban(1) + "juese_shengji_anniu");
		float xingyu = youxi.xingyu;
		dian(mianban(1) + "juese_shengji_anniu");
		Assert.Equal(99, juese(1).dengji);
		Assert.Equal(xingyu, youxi.xingyu);
		meiyou_cuowu();
	}

	[Fact]
	public void An_extra_talent_point_is_bought_for_xingyu()
	{
		dakai();
		// The first point costs 1000 and leaves 1000. The next price is 1300, so the second click
		// fails, and the remaining points are 2: the starting 1 plus the bought 1.
		youxi.xingyu = 2000;
		dian(mianban(2) + "goumai_ewai_tianfu_anniu");
		Assert.Equal(1, juese(2).ewai_tianfu);
		Assert.Equal(1000f, youxi.xingyu);
		dian(mianban(2) + "goumai_ewai_tianfu_anniu");
		Assert.Equal(1, juese(2).ewai_tianfu);
		zhen(1);
		Assert.Equal(2, juese(2).shengyu_tianfu);
		Assert.Contains("为角色购买天赋\\n 1300", xianshi(mianban(2) + "goumai_ewai_tianfu_anniu"));
		meiyou_cuowu();
	}

	[Fact]
	public void Talents_rise_while_points_last_a_right_click_gives_them_back_and_the_figures_follow()
	{
		dakai();
		// Character 0 has one point. Talent 2 takes it, so the following click on talent 0 finds
		// none: the ranks are 0, 0, 1 and max HP rises from 999 to 1018.
		dian(mianban(0) + "tianfu_shengji_anniu_2");
		dian(mianban(0) + "tianfu_shengji_anniu_0");
		zhen(1);
		Assert.Equal(new[] { 0, 0, 1 }, juese(0).tianfu[0..3]);
		Assert.Equal(0, juese(0).shengyu_tianfu);
		Assert.Equal(1018, (int)juese(0).zuidahp);
		// A right click returns the point and max HP falls back to 999.
		youjian(mianban(0) + "tianfu_shengji_anniu_2");
		zhen(1);
		Assert.Equal(1, juese(0).shengyu_tianfu);
		Assert.Equal(999, (int)juese(0).zuidahp);
		// Raising and then refunding talent 0 leaves niuniu_jineng[0] at 0. The point then goes to
		// talent 1, whose rank 1 shows 1.4% and sets shanbi to about 0.014.
		dian(mianban(0) + "tianfu_shengji_anniu_0");
		youjian(mianban(0) + "tianfu_shengji_anniu_0");
		dian(mianban(0) + "tianfu_shengji_anniu_1");
		zhen(1);
		Assert.Equal(0f, youxi.zhuangbei.niuniu_jineng[0]);
		Assert.Contains("闪避提升 + 1.4%\\n当前等级: 1", xianshi(mianban(0) + "tianfu_shengji_anniu_1"));
		Assert.InRange(juese(0).shanbi, 0.014f, 0.015f);
		// five levels give six points: ranks cost 1, 1, 2, 2, then 3
		juese(3).dengji = 5;
		// With six points, four ranks cost 1+1+2+2 = 6. The fifth click would need 3 and fails, so
		// the rank stays at 4.
		for (int i = 0; i < 5; i++) dian(mianban(3) + "tianfu_shengji_anniu_0");
		zhen(1);
		Assert.Equal(4, juese(3).tianfu[0]);
		Assert.Equal(0, juese(3).shengyu_tianfu);
		Assert.Contains("+ 11.1%\\n当前等级: 4\\n需要天赋: 3", xianshi(mianban(3) + "tianfu_shengji_anniu_0"));
		// The skill icon shows talent 0's 11.1% rounded to a whole percent, +11%.
		Assert.Contains("jineng_weili_tishi: +11%", xianshi(mianban(3) + "jineng_tubiao_0"));
		meiyou_cuowu();
	}

	[Fact]
	public void Hovering_an_icon_shows_its_tooltip_inside_the_box()
	{
		dakai();
		// Pointing at panel 2's fourth skill icon opens the box at full size with that icon's
		// picture and a level-requirement text.
		zhi(mianban(2) + "jineng_tubiao_3");
		zhen(1);
		Assert.Equal(1f, daxiao());
		Assert.Contains("xuanfukuang [tianfu_xuanfu/0/10303]", xianshi(W + "xuanfukuang"));
		Assert.Contains("xuanfukuang_tishi: 需要角色Lv. 18", xianshi(W + "xuanfukuang"));
		zhi(mianban(1) + "beidong_tianfu_4");
		zhen(1);
		Assert.Contains("xuanfukuang [tianfu_xuanfu/0/10235]", xianshi(W + "xuanfukuang"));
		Assert.Contains("需要角色Lv. 60", xianshi(W + "xuanfukuang"));
		// The icon is moved far from its place, but the box is expected at (7.4, -3.45), kept
		// inside the window rather than at the icon. This icon's tooltip has no requirement text.
		GameObject.Find(mianban(0) + "jineng_tubiao_0").transform.localPosition = new Vector3(30, -20, 0);
		zhi(mianban(0) + "jineng_tubiao_0");
		zhen(1);
		Assert.Equal(new Vector3(7.4f, -3.45f, 0), GameObject.Find(W + "xuanfukuang").transform.localPosition);
		Assert.DoesNotContain("xuanfukuang_tishi", xianshi(W + "xuanfukuang"));
		// Pointing elsewhere lets the box shrink below 0.01 within 20 frames.
		zhi(W + "fanhui_anniu_diban");
		zhen(20);
		Assert.True(daxiao() < 0.01f);
		meiyou_cuowu();
	}

	[Fact]
	public void Back_goes_to_level_select_or_to_the_map_it_was_opened_from_or_after_a_victory()
	{
		// The development object is needed later, when Alpha2 wins the battle.
		dakai(true);
		dian("fanhui_anniu_diban");
		zhen(2);
		Assert.NotNull(GameObject.Find("xuanguanka_chuangkou"));
		dian("guanka_caidan_anniu");
		zhen(5);
		dian("jinru_saolei_anniu");
		zhen(60);
		dian("dakai_tianfu_anniu");
		zhen(2);
		dian("fanhui_anniu_diban");
		zhen(2);
		Assert.NotNull(GameObject.Find("jinengshu"));
		Assert.Null(GameObject.Find("xuanguanka_chuangkou"));
		// a battle tile, won, and a reward taken from the victory window
		jinengfangkuai_jiaoben[] gezi = youxi.jinengshu.jineng_fangkuai_shuxing;
		// The first tile in jineng_fangkuai_shuxing whose zhuangtai is 2 and whose id is not 1000
		// is taken as a battle tile. It is clicked twice, through the tile's '#' index path.
		int zhandou = System.Array.FindIndex(gezi, g => g.zhuangtai == 2 && g.id != 1000);
		dian("jineng_fangkuai_ceshi#" + zhandou);
		dian("jineng_fangkuai_ceshi#" + zhandou);
		// Up to eight rounds of 60 frames followed by Alpha2, stopping as soon as the victory
		// window exists.
		for (int i = 0; i < 8 && GameObject.Find("zhandoushengli_chuangkou") == null; i++) { zhen(60); Host.Key(KeyCode.Alpha2); }
		// The first drop slot with a nonzero number is clicked to take that reward, and the talent
		// window is expected to open next.
		int a = System.Array.FindIndex(youxi.jiesuan_shengli.diaoluo_bianhao, d => d != 0);
		dian("jiesuan_shengli_tubiao" + a);
		zhen(2);
		Assert.NotNull(GameObject.Find("xuantianfu_chuangkou"));
		dian("fanhui_anniu_diban");
		zhen(2);
		Assert.NotNull(GameObject.Find("jinengshu"));
		Assert.Null(GameObject.Find("xuanguanka_chuangkou"));
		meiyou_cuowu();
	}

	[Fact]
	public void Levels_and_talents_survive_a_restart()
	{
		dakai();
		// 1200 pays the level (priced 82 on the panel) and the 1000 point. Level 1 plus the bought
		// point gives three points, enough for ranks costing 1, 1 and 1 on talents 1, 2 and 2.
		youxi.xingyu = 1200;
		dian(mianban(3) + "juese_shengji_anniu");
		dian(mianban(3) + "goumai_ewai_tianfu_anniu");
		dian(mianban(3) + "tianfu_shengji_anniu_1");
		dian(mianban(3) + "tianfu_shengji_anniu_2");
		dian(mianban(3) + "tianfu_shengji_anniu_2");
		// 130 frames run before the restart so the autosave has stored the levels and ranks.
		zhen(130);
		chongqi();
		Assert.Equal(1, juese(3).dengji);
		Assert.Equal(1, juese(3).ewai_tianfu);
		Assert.Equal(new[] { 0, 1, 2 }, juese(3).tianfu[0..3]);
		Assert.Equal(0, juese(0).dengji);
		meiyou_cuowu();
	}
}
