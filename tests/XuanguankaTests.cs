using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests the level-select window: which stages are open and selected, the beginner help, entering a
/// stage's map, the three tabs, and the shop's prize draws. xg finds the window's script with
/// GameObject.Find on each use, so it only works while the window is active. dakai sets the
/// cleared-stage count before opening the window, and shangdian then switches to the shop tab.
/// dangci holds the prizes each shop button may give, and draws are checked against it through
/// beibao, the nonzero bag ids.
/// </summary>
public class XuanguankaTests : Changjing
{
	// The prizes of each shop button's tier (youxi.suiji_teshu_daoju1..5).
	static readonly long[][] dangci =
	{
		new long[] { 200001, 200051, 200053, 200054, 200055, 200056 },
		new long[] { 200002, 200003, 200004, 200021, 200031, 200041, 200161, 200211 },
		new long[] { 200005, 200006, 200022, 200032, 200042, 200162, 200212, 200061 },
		new long[] { 201105, 201106, 202105, 202106, 203105, 203106, 204105, 204106 },
		new long[] { 200062, 200301, 200302, 200303, 200999 },
	};

	xuanguanka_chuangkou_jiaoben xg => (xuanguanka_chuangkou_jiaoben)GameObject.Find("xuanguanka_chuangkou").GetComponent("xuanguanka_chuangkou_jiaoben");
	/// <summary>
	/// Stages are numbered from 1, and guanka(1) is guanka_liebiao[0].
	/// </summary>
	GameObject guanka(int n) => xg.guanka_liebiao[n - 1];
	long[] beibao => youxi.zhuangbei.beibao_id.Where(id => id != 0).ToArray();

	void dakai(bool kaifa_gongju = false, int wancheng = 0)
	{
		jiazai(kaifa_gongju);
		// wancheng_guanka_id is set before the start click, so the window opens already reflecting
		// that count.
		youxi.wancheng_guanka_id = wancheng;
		dian("kaishiyouxi_anniu");
		zhen(1);
	}

	void shangdian(bool kaifa_gongju = false, int wancheng = 0)
	{
		dakai(kaifa_gongju, wancheng);
		dian("shangdian_caidan_anniu");
	}

	[Fact]
	public void Only_the_cleared_stages_and_the_next_are_open_and_a_click_selects_one()
	{
		dakai();
		Assert.True(guanka(1).activeSelf);
		Assert.False(guanka(2).activeSelf);
		Assert.Equal(1, xg.xuanzhong_guanka_id);

		dian("fanhui_kaishi_anniu");
		// The window is closed and reopened so the new count of 5 is read. Stages 1..6 are open,
		// stage 6 is selected, and the selected stage has scale 2.
		youxi.wancheng_guanka_id = 5;
		dian("kaishiyouxi_anniu");
		zhen(1);
		Assert.Equal(6, Enumerable.Range(1, 36).Count(n => guanka(n).activeSelf));
		Assert.True(guanka(6).activeSelf && !guanka(7).activeSelf);
		Assert.Contains("guanka_4: Lv.4", xianshi("guanka_liebiao_zu"));
		Assert.Equal(2f, guanka(6).transform.localScale.x);

		// a stage's label carries no collider: only its icon answers a click
		dian("guanka_3");
		zhen(1);
		Assert.Equal(6, xg.xuanzhong_guanka_id);
		// The icon's object name is the bare number, so "3" selects stage 3. Stage 3 grows to 2,
		// stage 6 drops to 1.5, and only the selected stage shows its tishi.
		dian("3");
		zhen(1);
		Assert.Equal(3, xg.xuanzhong_guanka_id);
		Assert.Equal(2f, guanka(3).transform.localScale.x);
		Assert.Equal(1.5f, guanka(6).transform.localScale.x);
		Assert.True(guanka(3).transform.Find("tishi").gameObject.activeSelf);
		Assert.False(guanka(6).transform.Find("tishi").gameObject.activeSelf);

		// All 36 cleared: the selection stays on the last stage.
		dian("fanhui_kaishi_anniu");
		youxi.wancheng_guanka_id = 36;
		dian("kaishiyouxi_anniu");
		zhen(1);
		// With 36 cleared there is no 37th stage, so the selection stays on 36.
		Assert.Equal(36, xg.xuanzhong_guanka_id);
		meiyou_cuowu();
	}

	[Fact]
	public void Pointing_at_the_help_button_shows_the_beginner_help_which_shrinks_away_after()
	{
		dakai();
		zhen(30);
		// The help object has nothing to show until the help button is pointed at for 30 frames;
		// pointing elsewhere empties it again.
		Assert.Equal("", xianshi("xinshou_bangzhu"));
		zhi("xinshou_tishi_anniu");
		zhen(30);
		Assert.Equal("xuanguanka_chuangkou/xinshou_bangzhu [xinshou_bangzhu]", xianshi("xinshou_bangzhu"));
		zhi("guanka_caidan_anniu");
		zhen(30);
		Assert.Equal("", xianshi("xinshou_bangzhu"));
		meiyou_cuowu();
	}

	[Fact]
	public void The_selected_stage_starts_its_map_and_the_back_button_returns_to_the_start_menu()
	{
		dakai(wancheng: 4);
		dian("fanhui_kaishi_anniu");
		zhen(1);
		Assert.Equal("kaishijiemian", youxi.zhuangtai);
		Assert.True(GameObject.Find("kaishi_chuangkou") != null && GameObject.Find("xuanguanka_chuangkou") == null);

		dian("kaishiyouxi_anniu");
		// Selecting stage 3 and entering loads its map: dangqian_guanka_id becomes 3 and the map
		// label shows Lv.3.
		dian("3");
		dian("jinru_saolei_anniu");
		zhen(1);
		Assert.Equal(3, youxi.dangqian_guanka_id);
		Assert.True(GameObject.Find("jinengshu") != null && GameObject.Find("xuanguanka_chuangkou") == null);
		Assert.Contains("Lv.3", xianshi("zhuangbei/lv_tishi"));
		meiyou_cuowu();
	}

	[Fact]
	public void The_tabs_show_their_page_move_the_highlight_and_write_in_the_current_language()
	{
		jiazai();
		youxi.zuida_defen = 12345;
		youxi.zuida_zhandou_id = 4;
		youxi.jilu.wancheng_tiaozhan[1] = 1;
		youxi.jilu.congyouxizhongduqu();
		// The best endless score, its wave index and challenge 1's completion are saved and
		// reloaded, so the tab reads them back after a restart.
		chongqi();
		youxi.yuyanid = 0;
		dian("kaishiyouxi_anniu");
		// The highlight box is found once and is expected to sit at each clicked tab button's
		// position.
		GameObject kuang = wuti("zhucaidan/caidan_xuanzhongkuang");

		dian("tiaozhan_caidan_anniu");
		zhen(1);
		Assert.True(xg.tiaozhan_caidan.activeSelf && !xg.guanka_caidan.activeSelf && !xg.shangdian_caidan.activeSelf);
		Assert.Equal(wuti("tiaozhan_caidan_anniu").transform.position, kuang.transform.position);
		string ping = xianshi("tiaozhan_caidan");
		Assert.Contains("tiaozhan_anniu_0/shengcun_miaoshu: 生存模式(普通)", ping);
		// Challenge 0 shows its required stage and the not-done text, while challenge 1 shows its
		// required stage and the done text.
		Assert.Contains("tiaozhan_anniu_0/shengcun_wancheng_tishi: 需要完成关卡Lv." + xg.jinru_tiaozhan_dengji[0] + "\\n未完成", ping);
		Assert.Contains("tiaozhan_anniu_1/shengcun_wancheng_tishi: 需要完成关卡Lv." + xg.jinru_tiaozhan_dengji[1] + "\\n已完成", ping);
		// The stored wave index 4 is shown as 5 waves, and the rank is 1.
		Assert.Contains("最高得分: 12345\\n  最大消灭了 5 波敌人", ping);
		Assert.Contains("paiming_tishi: 你在steam上的排名:\\n\\n1", ping);

		dian("shangdian_caidan_anniu");
		zhen(1);
		Assert.True(xg.shangdian_caidan.activeSelf && !xg.tiaozhan_caidan.activeSelf);
		Assert.Equal(wuti("shangdian_caidan_anniu").transform.position, kuang.transform.position);
		// Button 2 shows its tier, jinru_xianzhi_dengji[1] and niudan_xuyao_jinbi[1], so its text
		// follows those arrays.
		Assert.Contains("mainiudan_anniu_2/goumai_tishi: 道具等级Lv.2\\n完成关卡" + xg.jinru_xianzhi_dengji[1] + "\\n\\n\\n$ x " + xg.niudan_xuyao_jinbi[1], xianshi("shangdian_caidan"));

		// The language is changed without a click, and the next tab switch writes the stage tab's
		// label in English.
		youxi.yuyanid = 1;
		dian("guanka_caidan_anniu");
		zhen(1);
		Assert.True(xg.guanka_caidan.activeSelf && !xg.shangdian_caidan.activeSelf);
		Assert.Equal(wuti("guanka_caidan_anniu").transform.position, kuang.transform.position);
		Assert.Contains("guanka_caidan_anniu_tishi: Stage mode", xianshi("zhucaidan"));
		meiyou_cuowu();
	}

	[Fact]
	public void A_draw_takes_the_price_puts_a_prize_in_the_bag_spins_and_comes_back_saved()
	{
		shangdian(true);
		Host.Key(KeyCode.Alpha6);
		// Alpha6 supplies the money. The expected balance is that amount minus the first button's
		// price, truncated to int.
		float jinbi = youxi.jinbi - (int)xg.niudan_xuyao_jinbi[0];
		dian("mainiudan_anniu_1");
		Assert.Equal(jinbi, youxi.jinbi);
		long jiangpin = Assert.Single(beibao);
		Assert.Contains(jiangpin, dangci[0]);
		// The window reference is kept because the loop below waits for it to go inactive, and
		// GameObject.Find does not find inactive objects.
		GameObject niudan = wuti("niudan_chuangkou");
		Transform qiu = GameObject.Find("niudan_donghua_0").transform;
		zhen(60);
		// After 60 frames the capsule has turned. It then waits up to 1000 frames for the window
		// to close, and the test fails if it never does.
		Assert.NotEqual(0f, qiu.eulerAngles.y);

		int n = 0;
		while (niudan.activeSelf && n++ < 1000) zhen(1);
		Assert.True(n < 1000, "the capsule window never went back");
		// The capsule stops within 5 degrees of 180, and the prize icon has grown to at least 3
		// with the prize's own texture.
		Assert.InRange(qiu.eulerAngles.y, 175f, 185f);
		Transform tubiao = niudan.transform.Find("Camera/niudan_tubiao");
		Assert.True(tubiao.localScale.x >= 3f);
		Assert.Equal("daoju/" + jiangpin, ((Renderer)tubiao.GetComponent(typeof(Renderer))).material.mainTexture.name);
		Assert.True(GameObject.Find("xuanguanka_chuangkou") != null);

		// After a restart, the lower balance and one draw are still stored.
		chongqi();
		Assert.Equal(jinbi, youxi.jinbi);
		Assert.Equal(1, youxi.choujiang_cishu);
		meiyou_cuowu();
	}

	[Fact]
	public void Each_shop_button_charges_its_price_and_draws_its_tier_at_the_exact_stage_and_coins()
	{
		shangdian();
		for (int s = 0; s < 5; s++)
		{
			// Each round sets exactly the stage and money that button s + 1 needs. A successful
			// draw leaves 0 money, adds a prize from dangci[s] at the end of the bag and raises
			// choujiang_cishu to s + 1.
			youxi.wancheng_guanka_id = xg.jinru_xianzhi_dengji[s];
			youxi.jinbi = xg.niudan_xuyao_jinbi[s];
			dian("mainiudan_anniu_" + (s + 1));
			Assert.Equal(0f, youxi.jinbi);
			Assert.Contains(beibao.Last(), dangci[s]);
			Assert.Equal(s + 1, youxi.choujiang_cishu);
			youxi.uigongneng.zhixing("xuanguanka_chuangkou");
		}
		meiyou_cuowu();
	}

	[Fact]
	public void Too_few_coins_too_low_a_stage_or_a_full_bag_take_nothing()
	{
		shangdian(true);
		// One coin short for button 1, then one stage short for button 2. Neither takes money nor
		// adds a prize or a draw.
		youxi.jinbi = xg.niudan_xuyao_jinbi[0] - 1;
		dian("mainiudan_anniu_1");
		youxi.jinbi = 10000000;
		youxi.wancheng_guanka_id = xg.jinru_xianzhi_dengji[1] - 1;
		dian("mainiudan_anniu_2");
		Assert.Equal(10000000f, youxi.jinbi);
		Assert.Empty(beibao);
		Assert.Equal(0, youxi.choujiang_cishu);

		// beibao_shuliang presses of Alpha1 fill the bag. A draw then takes nothing, no capsule
		// window opens, and the full-bag popup shows at scale 1.
		for (int i = 0; i < youxi.zhuangbei.beibao_shuliang; i++) Host.Key(KeyCode.Alpha1);
		Assert.Equal(youxi.zhuangbei.beibao_shuliang, youxi.zhuangbei.dangqian_beibao_shuliang);
		dian("mainiudan_anniu_1");
		Assert.Equal(10000000f, youxi.jinbi);
		Assert.Equal(0, youxi.choujiang_cishu);
		Assert.True(GameObject.Find("niudan_chuangkou") == null);
		Assert.Equal(1f, youxi.zhuangbei.beibaoman_tankuangtishi.transform.localScale.x);
		meiyou_cuowu();
	}

	[Fact]
	public void Pointing_at_a_shop_item_shows_its_tooltip_which_shrinks_away_after()
	{
		shangdian();
		GameObject kuang = xg.teshu_daoju_xuanfukuang;
		// Pointing at shop icon 6 opens the tooltip at full size, lined up in x with that icon and
		// showing item 200002 in the current language.
		zhi("teshu_daoju_liebiao_tubiao#6");
		zhen(1);
		Assert.Equal(1f, kuang.transform.localScale.x);
		Assert.Equal(xg.teshu_daoju_liebiao[6].transform.position.x, kuang.transform.position.x);
		Assert.Contains("xuanfukuang_diban [zhuangbei_xuanfu/" + youxi.yuyanid + "/200002]", xianshi("teshu_daoju_xuanfukuang"));

		zhi("shangdian_caidan_anniu");
		zhen(30);
		// Pointing at the tab button instead lets the tooltip shrink below 0.001 within 30 frames.
		Assert.True(kuang.transform.localScale.x < 0.001f);
		meiyou_cuowu();
	}
}
