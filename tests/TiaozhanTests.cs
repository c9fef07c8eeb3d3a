/*
 * Plays challenges from level select's challenge tab: which ones open at a given number of cleared
 * stages, the wave count, rewards for winning and losing, the endless score and its leaderboard
 * file, and the conditions that block a start. tiaozhan_caidan sets the cleared-stage count before
 * opening level select. qingchang ends a wave with Alpha2, so it needs a load with the development
 * object, while quanmie zeroes the party's hp directly. Results are read from the result window's
 * text, youxi's fields and the leaderboard file in the save folder.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Challenges, the endless mode and its leaderboard, from level select's challenge tab.</summary>
public class TiaozhanTests : Changjing
{
	/// <summary>
	/// The result window's path; it ends in "/tiaozhansiwang_chuangkou", so the tests below also
	/// find it by its bare name.
	/// </summary>
	const string chuangkou = "UI/tiaozhansiwang_chuangkou";

	/// <summary>From the start menu to level select's challenge tab, with that many stages done.</summary>
	void tiaozhan_caidan(int wancheng_guanka_id)
	{
		youxi.wancheng_guanka_id = wancheng_guanka_id;
		dian("kaishiyouxi_anniu");
		zhen(30);
		dian("tiaozhan_caidan_anniu");
		zhen(2);
	}

	/// <summary>Kills the wave with the development key until the next wave or the end comes.</summary>
	void qingchang()
	{
		int bo = youxi.gk.zhandou_id;
		// At most 600 frames in steps of ten, which is 60 key presses. The loop stops as soon as
		// zhandou_id moves past bo or the challenge ends.
		for (int f = 0; f < 600 && youxi.gk.zhandou_id == bo && youxi.gk.zhuangtai != "tiaozhan_siwang"; f += 10)
		{
			Host.Key(KeyCode.Alpha2);
			zhen(9);
		}
		zhen(1);
	}

	/// <summary>The party falls (as the development key Alpha4 does) and the result window opens.</summary>
	void quanmie()
	{
		for (int i = 0; i < 4; i++) youxi.p_shuxing[i].hp = 0;
		// Waits at most 300 frames for the state to change after all four hp values reach zero,
		// and fails the test if it never does.
		for (int f = 0; f < 300 && youxi.gk.zhuangtai != "tiaozhan_siwang"; f++) zhen(1);
		Assert.Equal("tiaozhan_siwang", youxi.gk.zhuangtai);
		zhen(1);
	}

	/// <summary>
	/// The same file name that GmTests reads.
	/// </summary>
	string paihang_wenjian => Path.Combine(cundang_mulu, "leaderboard_wuxian_moshi.txt");

	[Fact]
	public void A_challenge_opens_at_its_level_and_runs_its_waves_to_the_last()
	{
		jiazai(true);
		tiaozhan_caidan(3);
		// With 3 stages cleared, challenges 1, 2 and 99 refuse to start, and only challenge 0
		// opens and leaves level select.
		foreach (string anniu in new[] { "tiaozhan_anniu_1", "tiaozhan_anniu_2", "tiaozhan_anniu_99" })
		{
			dian(anniu);
			Assert.False(youxi.gk.tiaozhan);
		}
		dian("tiaozhan_anniu_0");
		Assert.True(youxi.gk.tiaozhan);
		Assert.Equal(0, youxi.gk.tiaozhan_id);
		Assert.True(GameObject.Find("xuanguanka_chuangkou") == null);
		youxi.guaiwu_bunenggongji = 1000000; // the enemies never strike: only the waves count here
		// Each of the first four clears moves zhandou_id to the wave number. The fifth clear ends
		// the challenge, and the window shows 5 with 2000 money.
		for (int bo = 1; bo <= 4; bo++)
		{
			qingchang();
			Assert.Equal(bo, youxi.gk.zhandou_id);
			Assert.NotEqual("tiaozhan_siwang", youxi.gk.zhuangtai);
		}
		qingchang();
		Assert.Equal("tiaozhan_siwang", youxi.gk.zhuangtai);
		Assert.Contains(": 5\\n$  + 2000", xianshi(chuangkou));
		meiyou_cuowu();
	}

	[Fact]
	public void A_cleared_challenge_shows_its_rewards_gives_its_item_and_is_kept_done()
	{
		jiazai(true);
		tiaozhan_caidan(6);
		// The tab's text is recorded before the clear so it can be compared after the return.
		string tishi = xianshi("tiaozhan_anniu_1/shengcun_wancheng_tishi");
		dian("tiaozhan_anniu_1");
		youxi.guaiwu_bunenggongji = 1000000;
		youxi.gk.zhandou_id = 5; // straight to its last wave
		qingchang();
		Assert.Equal("tiaozhan_siwang", youxi.gk.zhuangtai);
		// The reward item lands in the first bag slot and is the only item there.
		long daoju = youxi.zhuangbei.beibao_id[0];
		Assert.True(daoju >= 100000);
		Assert.Equal(1, youxi.zhuangbei.dangqian_beibao_shuliang);
		string ping = xianshi(chuangkou);
		Assert.Contains(": 6\\n$  + 5000", ping);
		Assert.Contains("jiangli_tishi_xingyu: + 5000", ping);
		Assert.Contains("tiaozhan_daoju_tubiao [daoju/" + daoju + "]", ping);
		// Pointing at the reward icon shows its tooltip picture in the current language.
		zhi("tiaozhan_daoju_tubiao");
		zhen(1);
		Assert.Contains("xuanfu/tupian [zhuangbei_xuanfu/" + youxi.yuyanid + "/" + daoju + "]", xianshi(chuangkou));
		// Clicking the icon ends the challenge and returns to level select. The challenge's tab
		// text has changed, daoju_id[7] is 0 and daoju_id[6] is 999.
		dian("tiaozhan_daoju_tubiao");
		zhen(2);
		Assert.False(youxi.gk.tiaozhan);
		Assert.True(GameObject.Find("xuanguanka_chuangkou") != null);
		dian("tiaozhan_caidan_anniu");
		zhen(1);
		Assert.NotEqual(tishi, xianshi("tiaozhan_anniu_1/shengcun_wancheng_tishi"));
		Assert.Equal(0L, youxi.zhuangbei.daoju_id[7]);
		Assert.Equal(999L, youxi.zhuangbei.daoju_id[6]);

		// After the restart the challenge is stored as done, and the item, 5000 money and 5000
		// xingyu are kept.
		chongqi();
		Assert.Equal(1L, youxi.jilu.wancheng_tiaozhan[1]);
		Assert.Equal(0L, youxi.zhuangbei.daoju_id[7]);
		Assert.Equal(daoju, youxi.zhuangbei.beibao_id[0]);
		Assert.Equal(5000f, youxi.jinbi);
		Assert.Equal(5000f, youxi.xingyu);
		meiyou_cuowu();
	}

	[Fact]
	public void The_coins_and_xingyu_of_a_lost_challenge_are_added()
	{
		jiazai(true);
		tiaozhan_caidan(0);
		// With no stages cleared, the enter button starts challenge 0.
		dian("jinru_tiaozhan_anniu");
		Assert.Equal(0, youxi.gk.tiaozhan_id);
		youxi.guaiwu_bunenggongji = 1000000;
		qingchang();
		quanmie();
		// One wave is cleared before the party falls, so the window shows 2 and 500; that amount
		// is added to both money and xingyu.
		Assert.Contains(": 2\\n$  + 500", xianshi(chuangkou));
		Assert.Equal(500f, youxi.jinbi);
		Assert.Equal(500f, youxi.xingyu);
		meiyou_cuowu();
	}

	[Fact]
	public void The_endless_best_goes_to_the_leaderboard_and_its_rank_shows_on_the_tab()
	{
		// A preexisting entry of 1000000 is written first, so the submitted score can only rank
		// second.
		File.WriteAllText(paihang_wenjian, "qita_wanjia\t1000000\n");
		jiazai();
		tiaozhan_caidan(12);
		dian("tiaozhan_anniu_99");
		Assert.Equal(99, youxi.gk.tiaozhan_id);
		zhen(130);
		dian("f_0");
		zhen(30);
		Assert.True(youxi.defen > 0);
		// The wave index is set to 3, which the tab later reports as 4 waves.
		youxi.gk.zhandou_id = 3; // as deep as the fourth wave
		quanmie();
		int defen = (int)youxi.defen;
		Assert.Equal(defen, (int)youxi.zuida_defen);
		Assert.Equal(3, youxi.zuida_zhandou_id);
		// The score is stored as the best, appended to the file with a tab before it, and ranked 2
		// behind the preexisting entry.
		Assert.Contains("\t" + defen, File.ReadAllText(paihang_wenjian));
		Assert.Equal(2, youxi.paihang.paihangmingci);
		dian("tiaozhan_daoju_tubiao");
		dian("tiaozhan_caidan_anniu");
		zhen(1);
		string tab = xianshi("tiaozhan_anniu_99");
		Assert.Contains(": " + defen + "\\n", tab);
		Assert.Contains(" 4 ", tab);
		Assert.EndsWith("\\n\\n2", xianshi("tiaozhan_anniu_99/paiming_tishi"));
		zhen(120);

		// Kept: a new start reads the best back and sends it again for the rank.
		File.WriteAllText(paihang_wenjian, "");
		// The file is emptied before the restart. The stored best is sent again on load, and as
		// the only entry it ranks 1.
		chongqi();
		Assert.Equal(defen, (int)youxi.zuida_defen);
		Assert.Equal(3, youxi.zuida_zhandou_id);
		Assert.Equal(1, youxi.paihang.paihangmingci);
		tiaozhan_caidan(12);
		Assert.EndsWith("\\n\\n1", xianshi("tiaozhan_anniu_99/paiming_tishi"));
		meiyou_cuowu();
	}

	[Fact]
	public void With_the_development_tools_or_a_lower_score_nothing_is_sent()
	{
		jiazai(true);
		tiaozhan_caidan(12);
		dian("tiaozhan_anniu_99");
		zhen(130);
		// F3 gives a score above zero. With the development object present, the file stays absent
		// and the rank stays 0.
		Host.Key(KeyCode.F3);
		Assert.True(youxi.defen > 0);
		quanmie();
		Assert.Equal((int)youxi.defen, (int)youxi.zuida_defen);
		Assert.False(File.Exists(paihang_wenjian));
		Assert.Equal(0, youxi.paihang.paihangmingci);

		// With the object turned off, a score below the stored 1000000 leaves both the best and
		// the file unchanged.
		GameObject.Find("kaifa_gongju").SetActive(false);
		youxi.zuida_defen = 1000000;
		dian("tiaozhan_daoju_tubiao");
		dian("tiaozhan_caidan_anniu");
		dian("tiaozhan_anniu_99");
		Assert.True(youxi.gk.tiaozhan);
		quanmie();
		Assert.Equal(1000000f, youxi.zuida_defen);
		Assert.False(File.Exists(paihang_wenjian));
		meiyou_cuowu();
	}

	[Fact]
	public void With_a_full_bag_no_challenge_starts()
	{
		jiazai(true);
		tiaozhan_caidan(12);
		// Three Alpha9 presses fill the bag up to beibao_shuliang.
		for (int i = 0; i < 3; i++) Host.Key(KeyCode.Alpha9);
		Assert.Equal(youxi.zhuangbei.beibao_shuliang, youxi.zhuangbei.dangqian_beibao_shuliang);
		// The full-bag popup is shrunk until a challenge is tried; the enter click opens it to
		// full size.
		Assert.True(youxi.zhuangbei.beibaoman_tankuangtishi.transform.localScale.x < 0.01f);
		dian("jinru_tiaozhan_anniu");
		Assert.Equal(1f, youxi.zhuangbei.beibaoman_tankuangtishi.transform.localScale.x);
		dian("tiaozhan_anniu_0");
		Assert.False(youxi.gk.tiaozhan);
		// The tab button also refuses: the challenge flag stays false, the state does not move to
		// qiehuanchangjing, and level select stays open.
		Assert.NotEqual("qiehuanchangjing", youxi.gk.zhuangtai);
		Assert.True(GameObject.Find("xuanguanka_chuangkou") != null);
		meiyou_cuowu();
	}
}
