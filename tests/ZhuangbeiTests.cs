/*
 * Tests of the equipment panel: its gear slots, item slots, 48-cell bag and shop, driven through
 * clicks, right-clicks and hovers. Tests write gear ids straight into the panel's arrays or
 * through `shiqu_jinbeibao`, which fills the first free bag cell. They then check the arrays, the
 * coins and the rendered text. `xuanguan` reaches level select; from there `ditu` opens a stage
 * map, and `zhandou` starts a challenge fight.
 */
using UnityEngine;
using Xunit;

/// <summary>The equipment panel (zhuangbei_jiaoben), its bag and its shop, played through the scene.</summary>
public class ZhuangbeiTests : Changjing
{
	// 武器: type 10, quality 1 (icon 101, gear slot 0), powers 10..60 → level 210/12+1 = 18
	const long wuqi = 1101000605040302010L;
	// the same slot, icon 102; and type 13 (gear slot 3)
	const long wuqi2 = 1102000010101010101L;
	const long wuqi13 = 1131000010101010101L;
	// 护甲: icon 531, explosion 10, laser 20, pierce 30 → level 60/3+1 = 21
	const long hujia = 1531000000030020010L;

	zhuangbei_jiaoben zb => youxi.zhuangbei;

	/// <summary>
	/// The sale price grows by 5% per level from 500 and is cut to an int. For level 21, 1.05^21 ×
	/// 500 is about 1393 before the fraction is dropped.
	/// </summary>
	static int jiage(int dengji) => (int)(Mathf.Pow(1.05f, dengji) * 500f);

	/// <summary>
	/// Tooltips are shown and hidden by scale, so the x scale tells whether one is open: 1 when
	/// shown, below 0.01 when hidden.
	/// </summary>
	static float daxiao(string lujing) => GameObject.Find("zhuangbei").transform.Find(lujing).localScale.x;

	/// <summary>From the start menu to level select, where the panel stands.</summary>
	void xuanguan(bool kaifa_gongju = false)
	{
		jiazai(kaifa_gongju);
		dian("kaishiyouxi_anniu");
		zhen(30);
	}

	void ditu()
	{
		dian("guanka_caidan_anniu");
		zhen(5);
		dian("jinru_saolei_anniu");
		zhen(60);
	}

	void zhandou()
	{
		dian("jinru_tiaozhan_anniu");
		zhen(130);
		Assert.Equal("zhandouzhong", youxi.gk.zhuangtai);
	}

	[Fact]
	public void The_panel_shows_slots_bag_money_and_what_the_gear_gives()
	{
		xuanguan();
		youxi.jinbi = 1234;
		youxi.xingyu = 56;
		zb.zhuangbei_id[0] = wuqi;
		zb.zhuangbei_id[4] = hujia;
		zb.shiqu_jinbeibao(wuqi2);
		zhen(2);
		string ping = xianshi("zhuangbei");
		foreach (string s in new[] { "feizhandou_zhuangbei/zhuangbei_0 [zhuangbei/101]", "feizhandou_zhuangbei/zhuangbei_4 [zhuangbei/531]",
			"beibao/beibao_0 [zhuangbei/102]", "feizhandou_daoju/daoju_3 [daoju/100002]", "feizhandou_daoju/daoju_6 [daoju/999]",
			"jinbi_tishi: $ x 1234", "xingyu/xingyu_shuliang: x 56", "juese_moxing1/juese_jineng0/juese_jineng_0: +10",
			"juese_moxing1/juese_jineng5/juese_jineng_5: +60", "juese_moxing2/juese_jineng0/juese_jineng_0: +0",
			"baozha_shuzhi: +10", "jiguang_shuzhi: +20", "chuanci_shuzhi: +30" })
			Assert.Contains("/" + s, ping);
		// The bag has cells 0 through 47.
		Assert.NotNull(wuti("zhuangbei/beibao/beibao_47"));
		meiyou_cuowu();
	}

	[Fact]
	public void Clicks_select_and_equip_bag_cells_and_take_slots_off()
	{
		xuanguan();
		zb.shiqu_jinbeibao(hujia);
		zb.shiqu_jinbeibao(wuqi);
		zb.shiqu_jinbeibao(wuqi2);
		zb.shiqu_jinbeibao(wuqi13);
		// Cells are filled in order: armour in 0, weapon in 1, second weapon in 2, type-13 gear in
		// 3. The first click on a cell only selects it, and the second equips.
		dian("beibao_1");
		Assert.Equal(wuqi, zb.beibao_id[1]);
		dian("beibao_1");
		dian("beibao_2");
		dian("beibao_2");
		dian("beibao_3");
		dian("beibao_3");
		dian("beibao_0");
		dian("beibao_0");
		// the second weapon of slot 0 swapped the first back into its cell
		Assert.Equal(new[] { wuqi2, 0, 0, wuqi13, hujia, 0 }, zb.zhuangbei_id);
		// The second weapon also goes to gear slot 0, so the first weapon returns to cell 2, the
		// cell the second one left.
		Assert.Equal(new[] { 0, 0, wuqi, 0L }, zb.beibao_id[0..4]);
		Assert.Equal(1, zb.dangqian_beibao_shuliang);
		dian("feizhandou_zhuangbei/zhuangbei_4");
		dian("feizhandou_daoju/daoju_3");
		dian("feizhandou_daoju/daoju_6");
		// Taking off the armour and the potion fills the first free cells, 0 and 1. Item slot 6
		// holds 999, so clicking it moves nothing.
		Assert.Equal(new[] { hujia, 100002, wuqi, 0L }, zb.beibao_id[0..4]);
		Assert.Equal(0, zb.zhuangbei_id[4]);
		Assert.Equal(0, zb.daoju_id[3]);
		Assert.Equal(999, zb.daoju_id[6]);
		dian("beibao_1");
		dian("beibao_1");
		// Equipping the potion from the bag puts it back into item slot 3, leaving two cells used.
		Assert.Equal(100002, zb.daoju_id[3]);
		Assert.Equal(2, zb.dangqian_beibao_shuliang);
		meiyou_cuowu();
	}

	[Fact]
	public void A_right_click_sells_the_slot_for_its_price()
	{
		xuanguan();
		youxi.jinbi = 0;
		zb.zhuangbei_id[4] = hujia;
		zb.shiqu_jinbeibao(wuqi);
		youjian("feizhandou_zhuangbei/zhuangbei_4");
		// The armour's level is 21, so it sells for `jiage(21)`.
		Assert.Equal(jiage(21), youxi.jinbi);
		youjian("beibao_0");
		youjian("feizhandou_daoju/daoju_3");
		youjian("feizhandou_daoju/daoju_0");
		// The weapon is level 18, and the two item slots add 251 between them.
		Assert.Equal(jiage(21) + jiage(18) + 250 + 1, youxi.jinbi);
		Assert.Equal(0, zb.zhuangbei_id[4] + zb.beibao_id[0] + zb.daoju_id[3] + zb.daoju_id[0]);
		Assert.Equal(0, zb.dangqian_beibao_shuliang);
		// locked and empty slots pay nothing
		youjian("feizhandou_daoju/daoju_6");
		youjian("beibao_0");
		// Slot 6 (999) and the now empty cell 0 add nothing.
		Assert.Equal(jiage(21) + jiage(18) + 251, youxi.jinbi);
		Assert.Equal(999, zb.daoju_id[6]);
		meiyou_cuowu();
	}

	[Fact]
	public void The_shop_puts_a_potion_and_gear_into_the_bag_for_coins()
	{
		xuanguan();
		youxi.jinbi = 6500;
		dian("goumai_yaoshui_anniu");
		// The potion costs 1000 and the gear costs 5000, so 6500 leaves 500. That is too little
		// for either, and the last two clicks change nothing.
		Assert.Equal(5500, youxi.jinbi);
		Assert.InRange(zb.beibao_id[0], 100001, 299999);
		dian("goumai_zhuangbei_anniu");
		Assert.Equal(500, youxi.jinbi);
		Assert.True(zb.beibao_id[1] > 100000000000000000L);
		dian("goumai_zhuangbei_anniu");
		dian("goumai_yaoshui_anniu");
		Assert.Equal(500, youxi.jinbi);
		Assert.Equal(2, zb.dangqian_beibao_shuliang);
		meiyou_cuowu();
	}

	[Fact]
	public void A_full_bag_shows_its_popup_and_the_shop_and_unequipping_take_nothing()
	{
		xuanguan(true);
		zb.zhuangbei_id[4] = hujia;
		// Each Alpha1 press adds one item to the bag, so 48 presses fill it.
		for (int i = 0; i < 48; i++) Host.Key(KeyCode.Alpha1);
		Assert.Equal(48, zb.dangqian_beibao_shuliang);
		youxi.jinbi = 9000;
		zhen(150);
		// The popup text is empty until a purchase fails. After 150 frames it is empty again.
		Assert.Equal("", xianshi("beibaoman_tankuangtishi"));
		dian("goumai_zhuangbei_anniu");
		Assert.Equal("zhuangbei/beibaoman_tankuangtishi [beibaoman_tankuangtishi]", xianshi("beibaoman_tankuangtishi"));
		dian("goumai_yaoshui_anniu");
		dian("feizhandou_zhuangbei/zhuangbei_4");
		dian("feizhandou_daoju/daoju_3");
		// With the bag full, neither the shop nor taking off gear or items moves any coins or
		// slots.
		Assert.Equal(9000, youxi.jinbi);
		Assert.Equal(hujia, zb.zhuangbei_id[4]);
		Assert.Equal(100002, zb.daoju_id[3]);
		zhen(150);
		Assert.Equal("", xianshi("beibaoman_tankuangtishi"));
		meiyou_cuowu();
	}

	[Fact]
	public void The_talent_button_opens_the_talent_window()
	{
		xuanguan();
		dian("dakai_tianfu_anniu");
		zhen(2);
		Assert.NotNull(GameObject.Find("xuantianfu_chuangkou"));
		Assert.Null(GameObject.Find("xuanguanka_chuangkou"));
		meiyou_cuowu();
	}

	[Fact]
	public void Leaving_an_uncleared_stage_lowers_the_difficulty_and_saves()
	{
		xuanguan();
		ditu();
		Assert.Null(GameObject.Find("xuanguanka_chuangkou"));
		int nandu = youxi.nandu;
		// over an hour's worth of the counter on the map
		youxi.nandu_cd = 4000;
		dian("zhuangbei/tuichu_guanka_anniu");
		Assert.Equal(nandu - 25, youxi.nandu);
		Assert.Equal(youxi.nandu, youxi.jilu.jilu_nandu);
		zhen(2);
		Assert.NotNull(GameObject.Find("xuanguanka_chuangkou"));
		// a quick leave costs nothing
		ditu();
		dian("zhuangbei/tuichu_guanka_anniu");
		Assert.Equal(nandu - 25, youxi.nandu);
		meiyou_cuowu();
	}

	[Fact]
	public void In_battle_a_slot_click_uses_its_item_after_the_shared_cooldown_and_pause_pauses()
	{
		xuanguan();
		zhandou();
		// In battle, clicking a gear slot does nothing.
		dian("zhandouzhong_zhuangbei/zhuangbei_3");
		Assert.Equal(100002, zb.daoju_id[3]);
		dian("zhandouzhong_daoju/daoju_3");
		// Using the potion empties both the slot and its saved record.
		Assert.Equal(0, zb.daoju_id[3]);
		Assert.Equal(0, youxi.jilu.jilu_daoju[3]);
		// Clicked right after another item, the slot is still within the shared cooldown and keeps
		// its potion. Ten frames later, a right-click uses it.
		dian("zhandouzhong_daoju/daoju_4");
		Assert.Equal(100002, zb.daoju_id[4]);
		zhen(10);
		youjian("zhandouzhong_daoju/daoju_4");
		Assert.Equal(0, zb.daoju_id[4]);
		zhen(10);
		// a reusable item stays and only loses its charge
		dian("zhandouzhong_daoju/daoju_1");
		Assert.Equal(200001, zb.daoju_id[1]);
		// Item 200001 is not used up; only its charge, kept in `hp`, drops to 0.
		Assert.Equal(0f, zb.zhandouzhong_daoju[1].hp);
		dian("zanting_anniu");
		Assert.True(youxi.zanting);
		Assert.NotNull(GameObject.Find("zhandou_zantingchuangkou"));
		meiyou_cuowu();
	}

	[Fact]
	public void Hovering_a_slot_shows_its_tooltip_on_level_select_the_map_and_in_battle()
	{
		xuanguan();
		zhi("feizhandou_daoju/daoju_3");
		zhen(1);
		Assert.Equal(1f, daxiao("saolei_xuanfu"));
		Assert.Contains("saolei_xuanfukuang [zhuangbei_xuanfu/" + youxi.yuyanid + "/100002]", xianshi("zhuangbei/saolei_xuanfu"));
		zhi("beibao_5");
		zhen(20);
		// Moving off the slot hides the tooltip within 20 frames.
		Assert.True(daxiao("saolei_xuanfu") < 0.01f);
		ditu();
		zhi("leiqu_tishikuang");
		zhen(1);
		Assert.Equal(1f, daxiao("leiqu_xuanfu"));
		dian("zhuangbei/tuichu_guanka_anniu");
		zhen(2);
		zhandou();
		zhi("zhandouzhong_daoju/daoju_1");
		zhen(1);
		Assert.Equal(1f, daxiao("zhandou_xuanfu"));
		Assert.Contains("zhandou_xuanfukuang [zhuangbei_xuanfu/" + youxi.yuyanid + "/200001]", xianshi("zhuangbei/zhandou_xuanfu"));
		meiyou_cuowu();
	}

	[Fact]
	public void The_bag_and_slots_survive_a_restart()
	{
		xuanguan();
		zb.shiqu_jinbeibao(wuqi);
		zb.shiqu_jinbeibao(hujia);
		dian("beibao_1");
		dian("beibao_1");
		dian("feizhandou_daoju/daoju_4");
		// The arrays are cloned because after `chongqi` the panel reads them from the save again.
		zhen(130);
		long[] zhuangbei = (long[])zb.zhuangbei_id.Clone(), daoju = (long[])zb.daoju_id.Clone(), beibao = (long[])zb.beibao_id.Clone();
		chongqi();
		Assert.Equal(zhuangbei, zb.zhuangbei_id);
		Assert.Equal(daoju, zb.daoju_id);
		Assert.Equal(beibao, zb.beibao_id);
		Assert.Equal(hujia, zb.zhuangbei_id[4]);
		// The weapon stays in cell 0. The armour is equipped from cell 1, and the potion from item
		// slot 4 then fills that cell.
		Assert.Equal(new[] { wuqi, 100002, 0L }, zb.beibao_id[0..3]);
		Assert.Equal(2, zb.dangqian_beibao_shuliang);
		meiyou_cuowu();
	}
}
