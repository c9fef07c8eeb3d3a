/*
 * Battle tests that drive the loaded scene with clicks, key presses and frames, then read the
 * game's state (`youxi`), the stage object (`gk`) and on-screen text. `ditu` and `zhandou` bring a
 * fresh save from the start menu to a running fight, so each test starts from the same place.
 * Waits use `zhen_dao` rather than fixed frame counts wherever the timing can vary. The
 * development number keys stand in for long play: in these tests Alpha2 empties the field, Alpha4
 * kills the party and Alpha6 gives enough coins to revive.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The battle: fight, waves, victory, defeat, pause, the screen and the monster voice.</summary>
public class ZhandouTests : Changjing
{
	guanka_jiaoben gk => youxi.gk;
	juese_jiaoben[] juese => youxi.p_shuxing;
	/// <summary>
	/// Built again on every read and filtered by `cunzai`, so freed enemy slots drop out. Positions
	/// stored in one array line up with a later read only while no enemy has left.
	/// </summary>
	shuxing_jiaoben[] diren => youxi.diren.Select(d => (shuxing_jiaoben)d.GetComponent(typeof(shuxing_jiaoben))).Where(d => d.cunzai).ToArray();

	static void an(KeyCode jian) => Host.Key(jian);

	/// <summary>Runs frames until the condition holds (at most zuiduo).</summary>
	static void zhen_dao(Func<bool> tiaojian, int zuiduo)
	{
		// The condition is checked before each frame, so a condition that already holds costs no
		// frames. At most `zuiduo` frames run, and the assert then checks once more.
		for (int i = 0; i < zuiduo && !tiaojian(); i++) zhen(1);
		Assert.True(tiaojian(), "not reached in " + zuiduo + " frames");
	}

	static T jiaoben<T>(string lujing) where T : Component => (T)GameObject.Find(lujing).GetComponent(typeof(T));
	/// <summary>
	/// Returns null when the renderer has no texture, so tests can assert on an empty drop icon.
	/// </summary>
	static string tietu(string lujing) => ((Renderer)Host.Find(lujing).GetComponent(typeof(Renderer))).material.mainTexture?.name;

	/// <summary>A new save with the development keys, stage 1 started: its map is open.</summary>
	void ditu()
	{
		jiazai(true);
		dian("kaishiyouxi_anniu");
		zhen(30);
		dian("jinru_saolei_anniu");
		zhen(30);
	}

	/// <summary>Clicks the first battle marker (the boss's or another): once to select it, once to go in.</summary>
	void dian_zhandou_gezi(bool boss = false)
	{
		// Picks the first marker whose state is 2 and whose id matches the wanted kind. Id 1000 is
		// the boss, so `boss` false skips it and true takes only it.
		int i = Array.FindIndex(youxi.jinengshu.jineng_fangkuai_shuxing, g => g.zhuangtai == 2 && (g.id == 1000) == boss);
		Assert.True(i >= 0, "no battle marker");
		dian("jineng_fangkuai_ceshi#" + i);
		// The first click may only select the marker. A second click is sent only if the stage is
		// still waiting (`daiji`).
		if (gk.zhuangtai == "daiji") dian("jineng_fangkuai_ceshi#" + i);
	}

	void zhandou(bool boss = false)
	{
		dian_zhandou_gezi(boss);
		zhen_dao(() => gk.zhuangtai == "zhandouzhong", 200);
	}

	[Fact]
	public void The_party_and_the_enemies_fight_and_the_dead_rise_on_a_heal()
	{
		ditu();
		dian_zhandou_gezi();
		Assert.Equal("qiehuanchangjing", gk.zhuangtai);
		Assert.True(GameObject.Find("zhandouchuangkou") != null && GameObject.Find("fangkuaiyouxi") != null);
		Assert.NotEmpty(diren);
		zhen_dao(() => gk.zhuangtai == "zhandouzhong", 200);
		float[] x = diren.Select(d => d.px()).ToArray();
		// each with a charge attacks (id role*1000+1), its shots hurt an enemy
		zhen_dao(() => juese.All(j => j.gongji_id == j.dangqianjuese * 1000 + 1), 5);
		// Firing spends the stored attack, so every counter reads 0.
		Assert.All(juese, j => Assert.Equal(0, j.gongjicishu));
		zhen_dao(() => diren.Any(d => d.hp < d.zuidahp), 60);
		// the enemies come on and their shots hurt the party
		zhen_dao(() => juese.Any(j => j.hp < j.zuidahp), 600);
		// Every enemy has moved left since the fight began, toward the party.
		Assert.True(diren.Select((d, i) => d.px() < x[i]).All(b => b));

		juese[1].hp = 0;
		zhen(1);
		Assert.Equal("siwang", juese[1].zhuangtai);
		// Uses the bag slot that holds item 100002. The index is looked up, so the test does not
		// depend on where the new save places it.
		dian("zhuangbei/zhandouzhong_daoju/daoju_" + Array.IndexOf(youxi.zhuangbei.daoju_id, 100002L));// 15% hp to each
		zhen(1);
		Assert.Equal("putong", juese[1].zhuangtai);
		Assert.True(juese[1].hp > 0);
		meiyou_cuowu();
	}

	[Fact]
	public void A_cleared_field_scrolls_to_the_next_wave()
	{
		jiazai(true);
		// Setting three cleared stages makes the challenge menu usable.
		youxi.wancheng_guanka_id = 3;
		dian("kaishiyouxi_anniu");
		zhen(30);
		dian("tiaozhan_caidan_anniu");
		dian("tiaozhan_anniu_0");
		zhen_dao(() => gk.zhuangtai == "zhandouzhong", 200);
		float x = GameObject.Find("chanjing_all").transform.position.x;
		an(KeyCode.Alpha2);
		zhen(1);
		Assert.Empty(diren);
		zhen_dao(() => gk.zhuangtai == "qiehuanchangjing", 200);
		Assert.Equal(1, gk.zhandou_id);
		zhen_dao(() => gk.zhuangtai == "zhandouzhong", 200);
		Assert.NotEmpty(diren);
		// The next wave comes with the whole scene root shifted 1000 units left. The comparison
		// allows one decimal place.
		Assert.Equal(x - 1000, GameObject.Find("chanjing_all").transform.position.x, 1);
		Assert.Contains(" 2", xianshi("zhuangbei/lv_tishi/lv"));
		meiyou_cuowu();
	}

	[Fact]
	public void A_victory_pays_shows_the_loot_and_the_boss_clears_the_stage()
	{
		ditu();
		zhandou();
		float jinbi = youxi.jinbi, xingyu = youxi.xingyu;
		an(KeyCode.Alpha2);
		zhen_dao(() => youxi.jiesuanzhong, 200);
		GameObject chuangkou = wuti("UI/zhandoushengli_chuangkou");
		jiesuan_shengli_jiaoben shengli = chuangkou.GetComponent<jiesuan_shengli_jiaoben>();
		// The victory window opens almost at zero scale and grows to full size within 40 frames.
		Assert.True(chuangkou.transform.localScale.x < 0.1f);
		zhen(40);
		Assert.True(chuangkou.transform.localScale.x >= 1);
		// A normal fight pays 500 to 600 coins, times the price factor `wujia`.
		Assert.InRange(youxi.jinbi - jinbi, 500 * youxi.wujia, 600 * youxi.wujia);
		Assert.True(youxi.xingyu > xingyu);
		string ping = xianshi("UI/zhandoushengli_chuangkou");
		Assert.Contains("jiangli_tishi_jinbi: $  + " + (youxi.jinbi - jinbi), ping);
		Assert.Contains("jiangli_tishi_xingyu: + " + (int)(youxi.xingyu - xingyu), ping);
		// shuachu_putong: only the two middle icons
		Assert.Equal(new[] { false, true, true, false }, shengli.diaoluo_bianhao.Select(id => id != 0).ToArray());
		Assert.Null(tietu("jiesuan_shengli_tubiao0"));
		Assert.NotNull(tietu("jiesuan_shengli_tubiao1"));

		zhi("jiesuan_shengli_tubiao1");
		zhen(1);
		Assert.Equal(1f, shengli.xuanfu.transform.localScale.x);
		// Gear ids above 10^17 show an icon named by digits 1 to 3 of the id; for example,
		// 1101000605040302010 gives "101". Smaller item ids are used whole.
		Assert.EndsWith("/" + (shengli.diaoluo_bianhao[1] > 100000000000000000L ? ("" + shengli.diaoluo_bianhao[1]).Substring(1, 3) : "" + shengli.diaoluo_bianhao[1]), tietu("zhandoushengli_chuangkou/xuanfu/tupian"));
		long wupin = shengli.diaoluo_bianhao[1];
		dian("jiesuan_shengli_tubiao1");
		// Clicking a drop puts it in the bag and opens the talent window.
		Assert.Contains(wupin, youxi.zhuangbei.beibao_id);
		Assert.True(GameObject.Find("xuantianfu_chuangkou") != null);

		// back on the map the boss's marker is out
		dian("fanhui_anniu_diban");
		int nandu = youxi.nandu;
		zhandou(true);
		an(KeyCode.Alpha2);
		zhen_dao(() => youxi.jiesuanzhong, 200);
		// All four boss drops are filled; none is 0 or below 100000.
		Assert.All(shengli.diaoluo_bianhao, id => Assert.True(id >= 100000));
		dian("jiesuan_shengli_tubiao0");
		Assert.True(GameObject.Find("xuanguanka_chuangkou") != null);
		Assert.Equal(1, youxi.wancheng_guanka_id);
		// Beating the boss marks stage 1 cleared and raises the difficulty by 150.
		Assert.Equal(nandu + 150, youxi.nandu);
		meiyou_cuowu();
	}

	[Fact]
	public void A_defeat_lowers_the_difficulty_and_a_revive_costs_coins()
	{
		ditu();
		zhandou();
		int nandu = youxi.nandu;
		an(KeyCode.Alpha4);
		zhen(2);
		Assert.All(juese, j => Assert.Equal("siwang", j.zhuangtai));
		// A loss on an uncleared stage lowers the difficulty by 150, but never below -800. For
		// example, -700 becomes -800, not -850.
		Assert.Equal(Math.Max(nandu - 150, -800), youxi.nandu);
		Assert.Contains("$ x " + 1000 * youxi.wujia, xianshi("UI/zhandousiwang_chuangkou/fuhuo_anniu"));
		// too few coins: nothing
		dian("fuhuo_anniu");
		Assert.True(youxi.jiesuanzhong);
		Assert.All(juese, j => Assert.Equal(0f, j.hp));
		an(KeyCode.Alpha6);
		float jinbi = youxi.jinbi;
		dian("fuhuo_anniu");
		Assert.Equal(jinbi - 1000 * youxi.wujia, youxi.jinbi);
		// A paid revive brings each character back at half of its maximum hp.
		Assert.All(juese, j => Assert.Equal(j.zuidahp * 0.5f, j.hp));
		Assert.True(GameObject.Find("all/ditu/jinengshu") != null);
		Assert.Empty(diren);

		// the marker is still there; lost again on a cleared stage costs 20, the party leaves to level select
		zhandou();
		youxi.wancheng_guanka_id = 1;
		nandu = youxi.nandu;
		an(KeyCode.Alpha4);
		zhen(2);
		// Once the stage counts as cleared, a loss costs only 20 difficulty.
		Assert.Equal(nandu - 20, youxi.nandu);
		dian("UI/zhandousiwang_chuangkou/tuichu_guanka_anniu");
		Assert.True(GameObject.Find("xuanguanka_chuangkou") != null);
		Assert.Empty(diren);
		meiyou_cuowu();
	}

	[Fact]
	public void The_pause_stops_everything_its_buttons_work_and_leaving_pays_nothing()
	{
		ditu();
		zhandou();
		dian("zanting_anniu");
		Assert.True(youxi.zanting);
		Assert.True(Host.Find("zhandou_zantingchuangkou") != null);
		float[] x = diren.Select(d => d.px()).ToArray();
		int cd = juese[0].gongjicishu_cd, shijian = juese[0].gongjishijian;
		zhen(30);
		// While paused, enemy positions, the attack cooldown and the attack timer do not move
		// across 30 frames.
		Assert.Equal(x, diren.Select(d => d.px()).ToArray());
		Assert.Equal(cd, juese[0].gongjicishu_cd);
		Assert.Equal(shijian, juese[0].gongjishijian);

		string zanting = "zhandouchuangkou/zhandou_zantingchuangkou/zanting_3d/";
		int yinliang = youxi.yinliang;
		dian(zanting + "yinliang_jia");
		Assert.Equal(yinliang + 1, youxi.yinliang);
		// Volume steps are eighths, so level 8 gives a listener volume of 1.0.
		Assert.Equal(youxi.yinliang * 0.125f, AudioListener.volume);
		Assert.Contains("yinliang_1: " + youxi.yinliang, xianshi(zanting + "yinliang_anniu"));
		dian(zanting + "yinliang_jian");
		Assert.Equal(yinliang, youxi.yinliang);
		long bgm = youxi.jilu.jilu_bgm_guanbi;
		dian(zanting + "bgm_anniu");
		// The flags are 0 or 1, so each click flips them with `1 - value`.
		Assert.Equal(1 - bgm, youxi.jilu.jilu_bgm_guanbi);
		// The music source is enabled exactly when the flag reads 1.
		Assert.Equal(youxi.jilu.jilu_bgm_guanbi == 1, youxi.beijingyinyue.enabled);
		Assert.Equal(bgm == 1 ? "anniu_guan" : "anniu_kai", tietu(zanting + "bgm_anniu/bgm_anniu_zhuangtai"));
		long yuyin = youxi.jilu.jilu_guaiwuyuyin_guanbi;
		dian(zanting + "guaiwuyuyin_anniu");
		Assert.Equal(1 - yuyin, youxi.jilu.jilu_guaiwuyuyin_guanbi);
		Assert.Equal(yuyin == 1 ? "anniu_guan" : "anniu_kai", tietu(zanting + "guaiwuyuyin_anniu/guaiwuyuyin_anniu_zhuangtai"));

		dian("fanhuiyouxi_anniu");
		Assert.False(youxi.zanting);
		Assert.True(Host.Find("zhandou_zantingchuangkou") == null);
		zhen(5);
		// After resuming, five frames are enough to move the cooldown again.
		Assert.NotEqual(cd, juese[0].gongjicishu_cd);

		float jinbi = youxi.jinbi, xingyu = youxi.xingyu;
		dian("zanting_anniu");
		dian("tuichu_zhandou_anniu");
		Assert.Equal("daiji", gk.zhuangtai);
		Assert.Empty(diren);
		Assert.True(GameObject.Find("all/ditu/jinengshu") != null && GameObject.Find("zhandouchuangkou") == null);
		// Leaving from the pause menu returns to the map with coins and `xingyu` unchanged and no
		// settlement.
		Assert.Equal(jinbi, youxi.jinbi);
		Assert.Equal(xingyu, youxi.xingyu);
		Assert.False(youxi.jiesuanzhong);
		meiyou_cuowu();
	}

	[Fact]
	public void The_portraits_the_stock_and_the_stage_show_in_battle()
	{
		ditu();
		zhandou();
		zhen_dao(() => juese[0].hp < juese[0].zuidahp, 600);
		// Pausing freezes the numbers, so the displayed text matches the fields read in the next
		// lines.
		dian("zanting_anniu");// what is shown stands still
		zhen(1);
		for (int i = 0; i < 4; i++)
		{
			string touxiang = "zhuangbei/zhandou_juese/touxiang" + i;
			string ping = xianshi(touxiang);
			Assert.Contains("zhandou_hpzhi: " + Mathf.Floor(juese[i].hp) + "/" + Mathf.Floor(juese[i].zuidahp), ping);
			Assert.Contains("zhandou_gongjicishu: " + juese[i].gongjicishu, ping);
			// The charge bar is scaled linearly: cooldown 0 gives 0.651 and cooldown 300 gives 0.
			// It is checked to four places.
			Assert.Equal((300 - juese[i].gongjicishu_cd) * 0.00217f, wuti(touxiang + "/zhandou_gongjicishutiao").transform.localScale.x, 4);
		}
		// The first character has lost hp, so its health bar is narrower than 0.816.
		Assert.True(wuti("touxiang0/zhandou_xuetiao").transform.localScale.x < 0.816f);
		Assert.Equal("X" + youxi.fangkuaiyouxi.fangkuai_kucun, jiaoben<TextMesh>("fangkuai_kucun").text);
		Assert.EndsWith("Lv.1", xianshi("zhuangbei/lv_tishi/lv"));
		meiyou_cuowu();
	}

	[Fact]
	public void An_enemy_speaks_its_subtitle_shows_and_black_blocks_follow()
	{
		ditu();
		dian_zhandou_gezi();
		AudioSource yuyin = jiaoben<AudioSource>("guaiwuduihua");
		Func<int> hei = () => youxi.fangkuaiyouxi.fangkuai_shuxing.Count(f => f != null && f.cunzai && f.id == 4);
		zhen_dao(() => yuyin.isPlaying, 200);
		int hei0 = hei();
		// On a new save the monster-voice flag reads 1 while the voice is playing.
		Assert.Equal(1L, youxi.jilu.jilu_guaiwuyuyin_guanbi);
		Assert.True(yuyin.volume > 0);
		string juzi = yuyin.clip.name.Substring(yuyin.clip.name.LastIndexOf('/') + 1);
		Assert.StartsWith("sanxiao_zabing1_", juzi);
		// The subtitle texture is picked by language id plus the clip's file name, which is the
		// part after the last '/'.
		Assert.Equal("duihua_zimu/" + youxi.yuyanid + "/" + juzi, tietu("diren_duihua_zimu"));
		Assert.Equal(1f, wuti("diren_duihua_zimu").transform.localScale.x);
		zhen_dao(() => !yuyin.isPlaying, 100);
		zhen(1);
		// One frame after the voice ends, four more blocks with id 4 are on the board.
		Assert.Equal(hei0 + 4, hei());
		meiyou_cuowu();
	}

	[Fact]
	public void Every_distinct_sound_asked_for_in_a_busy_frame_plays_and_a_repeat_is_skipped()
	{
		jiazai();
		Func<int> zhong = () => youxi.yinxiao_liebiao.Count(y => y.activeSelf);
		int zhong0 = zhong();
		// 22 distinct sound names are requested in one frame, then `yinxiao_0` again. Only 22 more
		// sound objects become active, so the repeat takes no slot.
		for (int i = 0; i < 22; i++) youxi.tianjia_yinxiao("yinxiao_" + i, 1, 1, null, youxi.gameObject, 0, 0, 0);
		youxi.tianjia_yinxiao("yinxiao_0", 1, 1, null, youxi.gameObject, 0, 0, 0);
		Assert.Equal(zhong0 + 22, zhong());
		meiyou_cuowu();
	}
}
