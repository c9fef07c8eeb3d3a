/*
 * Plays a stage's minesweeper map as a player would, through clicks, wheel turns and frames, then
 * checks the tiles of jinengshu_jiaoben by index on a 25 by 25 grid, the text that show prints,
 * and the game's state. Index 312 is the centre (row 12, column 12), so its neighbours are 312 ±
 * 25 and 312 ± 1. In these tests a tile's id gives its kind (2 start, 100 plain, 200 mine, 500 and
 * 1000 battle, 900 hidden room) and its zhuangtai its state: 1 clickable, 2 battle marker, 3
 * opened. Several tests write a tile's id or state directly to set up a case before clicking.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The minesweeper map: its tiles, drops, mines, battle markers, marks, zoom and tooltips.</summary>
public class DituTests : Changjing
{
	jinengshu_jiaoben js => youxi.jinengshu;
	jinengfangkuai_jiaoben gezi(int i) => js.jineng_fangkuai_shuxing[i];
	static string g(int i) => "jineng_fangkuai_ceshi#" + i;

	/// <summary>Starts stage 1 from the start menu as a player: the map opens with its start at 312.</summary>
	void jinru_ditu(bool kaifa_gongju = false)
	{
		jiazai(kaifa_gongju);
		dian("kaishiyouxi_anniu"); zhen(1);
		dian("guanka_1/1"); zhen(1);
		dian("jinru_saolei_anniu"); zhen(1);
	}

	int shuliang(System.Func<jinengfangkuai_jiaoben, bool> tiaojian) => js.jineng_fangkuai_shuxing.Count(tiaojian);
	/// <summary>
	/// Index of the first tile with id 500, searching all 625 slots of the grid; First throws if
	/// there is none.
	/// </summary>
	int zhandou_gezi() => Enumerable.Range(0, 625).First(i => gezi(i).id == 500);
	/// <summary>The battle marker on a tile, without FindChild (which would make one).</summary>
	static bool you_biaozhi(Component t, string mingzi) => Enumerable.Range(0, t.transform.childCount).Any(k => t.transform.GetChild(k).name == mingzi);

	[Fact]
	public void The_stage_builds_its_map_and_each_tile_shows_its_state()
	{
		jinru_ditu();
		// Only the stage's own area of the 625 slots carries ids: 49 tiles here and 169 for stage
		// 16 below.
		Assert.Equal(49, shuliang(t => t.id != 0));
		Assert.Equal(2, gezi(312).id);
		Assert.Equal(3, gezi(312).zhuangtai);
		// Only the four orthogonal neighbours of 312 are checked: 287 above, 311 left, 313 right
		// and 337 below.
		foreach (int i in new[] { 287, 311, 313, 337 }) Assert.Equal(1, gezi(i).zhuangtai);
		// The single 1000 tile starts hidden in state 0. The last battle test shows it turning
		// into a marker after a won battle.
		Assert.Equal(1, shuliang(t => t.id == 1000 && t.zhuangtai == 0));
		Assert.Equal(2, shuliang(t => t.id == 500 && t.zhuangtai == 2 && you_biaozhi(t, "ceshi500")));
		Assert.True(shuliang(t => t.id == 200) >= 3);
		Assert.Contains("[jinengtubiao/2]", xianshi(g(312)));
		Assert.Contains("[jinengtubiao/kedianji]", xianshi(g(313)));
		Assert.Contains("[jinengtubiao/zhandou]", xianshi(g(zhandou_gezi())));
		Assert.Contains("[jinengtubiao/kong]", xianshi(g(0)));
		Assert.Contains("zhuangbei/leiqu_tishikuang [leiqu_tishi/" + js.leiqu_xingzhuang + "]", xianshi());

		// A later stage gets the 13x13 square, a third 500 tile, and no marker of the old map.
		youxi.kaiqixinyouxi(16);
		zhen(1);
		Assert.Equal(169, shuliang(t => t.id != 0));
		// 6 * 25 + 6 = 156 is the top-left corner of a 13 by 13 square centred on 312 (12 - 6 = 6
		// for both row and column); it is part of the map but not yet open.
		Assert.Contains("[jinengtubiao/weikaiqi]", xianshi(g(6 * 25 + 6)));
		Assert.Equal(3, shuliang(t => you_biaozhi(t, "ceshi500")));
		meiyou_cuowu();
	}

	[Fact]
	public void Two_clicks_open_a_plain_tile_with_its_drop_heal_and_coins_and_it_is_saved()
	{
		jinru_ditu();
		Assert.Equal(100, gezi(313).id);
		youxi.p_shuxing[0].hp = 100;
		float xingyu = youxi.xingyu;
		int beibao = youxi.zhuangbei.dangqian_beibao_shuliang;

		// The first click on a clickable tile only selects it. dangqianxuanzhong moves, the tile
		// stays in state 1, and the selection box follows one frame later.
		dian(g(313));
		Assert.Equal(313, js.dangqianxuanzhong);
		Assert.Equal(1, gezi(313).zhuangtai);
		zhen(1);
		Assert.Equal(gezi(313).transform.position, js.xuanzhongkuang.transform.position);

		// The second click on the selected tile opens it.
		dian(g(313));
		Assert.Equal(3, gezi(313).zhuangtai);
		Assert.Contains("[jinengtubiao/100]", xianshi(g(313)));
		// The other neighbours of 313 become clickable: 288 above, 314 right and 338 below. 312 is
		// already open.
		foreach (int i in new[] { 288, 314, 338 }) Assert.Equal(1, gezi(i).zhuangtai);
		Assert.InRange(youxi.jinbi, 89, 99);
		Assert.Contains("dongtaiwenzi: $ + " + youxi.jinbi, xianshi("dongtaiwenzilei"));
		// The heal adds 5 percent of the most hp to the 100 set above, so a most hp of 1000 would
		// give 150.
		Assert.Equal(100 + 0.05f * youxi.p_shuxing[0].zuidahp, youxi.p_shuxing[0].hp, 3);
		Assert.True(youxi.xingyu > xingyu || youxi.zhuangbei.dangqian_beibao_shuliang > beibao);

		// Coins are read before a restart on the same save folder, so equality shows the tile's
		// reward reached the save.
		long jinbi = (long)youxi.jinbi;
		chongqi();
		Assert.Equal(jinbi, (long)youxi.jinbi);
		meiyou_cuowu();
	}

	[Fact]
	public void A_mine_strikes_a_living_member_only()
	{
		jinru_ditu(true);
		// Developer tools are on. The mine is placed on 313 by hand and the first three members
		// are dead, so the mine can only strike member 3.
		gezi(313).id = 200;
		for (int i = 0; i < 3; i++) youxi.p_shuxing[i].hp = 0;
		dian(g(313)); dian(g(313)); zhen(1);
		Assert.Equal(0, youxi.p_shuxing[3].hp);
		Assert.Equal("siwang", youxi.p_shuxing[3].zhuangtai);
		Assert.Contains("[jinengtubiao/200]", xianshi(g(313)));
		// the death window stops the map's music; a revive starts it again
		Host.Key(KeyCode.Alpha6);
		dian("fuhuo_anniu");
		Assert.Equal(1, youxi.dangqian_bgm);
		Assert.True(youxi.beijingyinyue.isPlaying);
		meiyou_cuowu();
	}

	[Fact]
	public void A_battle_tile_becomes_a_marker_and_clicking_it_starts_the_battle()
	{
		jinru_ditu();
		// A 1000 tile opened by two clicks only becomes a marker; a third click on the marker
		// starts the battle.
		gezi(313).id = 1000;
		dian(g(313)); dian(g(313)); zhen(1);
		Assert.Equal(2, gezi(313).zhuangtai);
		Assert.True(you_biaozhi(gezi(313), "ceshi1000"));
		Assert.Contains("[jinengtubiao/zhandou]", xianshi(g(313)));
		Assert.Null(GameObject.Find("zhandouchuangkou"));

		// The battle replaces the map: the battle window exists and the jinengshu object is gone.
		dian(g(313)); zhen(1);
		Assert.Equal(1000, youxi.gk.wupin_id);
		Assert.NotNull(GameObject.Find("zhandouchuangkou"));
		Assert.Null(GameObject.Find("jinengshu"));
		meiyou_cuowu();
	}

	[Fact]
	public void A_hidden_room_battle_starts_and_clears_its_tile_at_once()
	{
		jinru_ditu();
		// A 900 tile already in marker state starts its battle on the opening click. Unlike the
		// 1000 tile above, it becomes an opened plain 100 tile at once.
		gezi(313).id = 900;
		gezi(313).zhuangtai = 2;
		dian(g(313)); dian(g(313)); zhen(1);
		Assert.Equal(900, youxi.gk.wupin_id);
		Assert.Equal(100, gezi(313).id);
		Assert.Equal(3, gezi(313).zhuangtai);
		meiyou_cuowu();
	}

	[Fact]
	public void Right_click_marks_and_unmarks_and_a_marked_tile_does_not_open()
	{
		jinru_ditu();
		// A right-click on a clickable tile sets its flag, shown by the qi child.
		youjian(g(313));
		Assert.True(gezi(313).qi.activeSelf);
		Assert.Contains("jineng_fangkuai_ceshi/qi [jinengtubiao/qi]", xianshi(g(313)));
		// A left click on a flagged tile only takes the flag away: the tile stays clickable and
		// the selection stays on the start tile 312.
		dian(g(313));
		zhen(1);
		Assert.False(gezi(313).qi.activeSelf);
		Assert.DoesNotContain("qi [", xianshi(g(313)));
		Assert.Equal(1, gezi(313).zhuangtai);
		Assert.Equal(312, js.dangqianxuanzhong);

		youjian(g(313));
		youjian(g(313));
		Assert.False(gezi(313).qi.activeSelf);
		// 314 is not beside the opened start tile, so a right-click there leaves biaoji at 0.
		youjian(g(314));
		Assert.Equal(0, gezi(314).biaoji);
		meiyou_cuowu();
	}

	[Fact]
	public void A_full_bag_shows_the_popup_instead_of_opening()
	{
		jinru_ditu();
		zhuangbei_jiaoben zb = youxi.zhuangbei;
		while (zb.dangqian_beibao_shuliang < zb.beibao_shuliang) zb.shiqu_jinbeibao(100001);
		dian(g(313)); dian(g(313));
		// The popup shows by scaling to 1. The tile neither opens nor takes the selection from
		// 312.
		Assert.Equal(1, zb.beibaoman_tankuangtishi.transform.localScale.x);
		Assert.Equal(312, js.dangqianxuanzhong);
		Assert.Equal(1, gezi(313).zhuangtai);
		meiyou_cuowu();
	}

	[Fact]
	public void The_wheel_zooms_within_bounds_and_hovering_shows_the_tooltips()
	{
		jinru_ditu();
		float fov = js.cam.fieldOfView;
		Host.Scroll(1);
		// One wheel step in narrows the field of view by 3.1 degrees.
		Assert.Equal(fov - 3.1f, js.cam.fieldOfView, 3);
		// Twenty steps move up to 62 degrees, more than the 45 between the bounds, so each loop
		// ends pinned at 70 or 25.
		for (int i = 0; i < 20; i++) Host.Scroll(-1);
		Assert.Equal(70, js.cam.fieldOfView);
		for (int i = 0; i < 20; i++) Host.Scroll(1);
		Assert.Equal(25, js.cam.fieldOfView);

		GameObject xuanfu = GameObject.Find("jineng_xuanfu");
		// Hovering a battle tile for two frames grows the tile tooltip to full scale, with text
		// chosen by language id and tile id.
		zhi(g(zhandou_gezi()));
		zhen(2);
		Assert.Equal(1, xuanfu.transform.localScale.x);
		Assert.Contains("jineng_xuanfu/jineng_xuanfukuang [jineng_xuanfu/" + youxi.yuyanid + "/500]", xianshi("jineng_xuanfu"));

		// Moving to the plain tile shrinks that tooltip below 0.001 over the frames and shows the
		// rules tooltip instead.
		zhi(g(313));
		zhen(15);
		Assert.True(xuanfu.transform.localScale.x < 0.001f);
		Assert.Equal(1, youxi.zhuangbei.wanfatishi_xuanfukuang.transform.localScale.x);
		Assert.Contains("[wanfa_tishi/" + youxi.yuyanid + "]", xianshi("zhuangbei/wanfatishi_xuanfukuang"));
		meiyou_cuowu();
	}

	[Fact]
	public void After_a_won_battle_the_tile_shows_its_reward_and_the_boss_appears()
	{
		jinru_ditu(true);
		int i = zhandou_gezi();
		// The battle tile is already a marker, so a select plus one click starts the battle. The
		// loop then presses Alpha2 every ten frames, at most 60 times, until the victory window
		// appears.
		dian(g(i)); dian(g(i));
		jiesuan_shengli_jiaoben shengli = youxi.jiesuan_shengli;
		for (int n = 0; n < 60 && GameObject.Find("zhandoushengli_chuangkou") == null; n++) { Host.Key(KeyCode.Alpha2); zhen(10); }
		// Takes the first of the four reward slots that holds a drop and claims it.
		int a = Enumerable.Range(0, 4).First(k => shengli.diaoluo_bianhao[k] != 0);
		dian("jiesuan_shengli_tubiao" + a);
		zhen(1);
		// The won tile opens, takes one of the reward ids 500, 600 or 700 and loses its marker,
		// while the 1000 tile turns into a marker.
		Assert.Equal(3, gezi(i).zhuangtai);
		Assert.Contains(gezi(i).id, new[] { 500, 600, 700 });
		Assert.False(you_biaozhi(gezi(i), "ceshi500"));
		Assert.Equal(1, shuliang(t => t.id == 1000 && t.zhuangtai == 2));
		meiyou_cuowu();
	}

	[Fact]
	public void A_right_click_off_the_tiles_throws_nothing()
	{
		jinru_ditu();
		// The selection box sits on the map but is not a tile; right-clicking it must log no
		// error.
		youjian("jinengshu/xuanzhongkuang");
		meiyou_cuowu();
	}

	[Fact]
	public void A_reward_id_outside_every_range_leaves_the_tile_id()
	{
		jinru_ditu();
		js.dangqianxuanzhong = zhandou_gezi();
		// 100000 leaves the tile's id as it was, while 20000 is written in.
		js.zhandouhou_xiugai_gezi(100000);
		Assert.Equal(500, gezi(js.dangqianxuanzhong).id);
		js.zhandouhou_xiugai_gezi(20000);
		Assert.Equal(20000, gezi(js.dangqianxuanzhong).id);
	}
}
