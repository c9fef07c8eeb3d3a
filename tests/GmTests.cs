/*
 * Checks gm_jiaoben's developer keys by their effect on youxi's fields, the displayed texts and
 * the save folder, first on the menus and then inside a challenge battle. Each step reads the
 * state left by the previous key, so the order of presses matters: the bag is filled before F2
 * empties it, and the party falls before Alpha0. The second test loads without the development
 * object. It checks that keys then change nothing and that a stored endless best reaches the
 * leaderboard file.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The developer keys of gm_jiaoben on the kaifa_gongju object the start adds.</summary>
public class GmTests : Changjing
{
	/// <summary>
	/// Presses the key, then runs one frame so the assertion that follows sees its result. The
	/// battle steps that read their result at once call Host.Key directly.
	/// </summary>
	static void jian(KeyCode k) { Host.Key(k); zhen(1); }

	/// <summary>
	/// The shuxing_jiaoben of each youxi.diren entry whose cunzai is set and whose hp is above
	/// zero. It is counted before and after Alpha2 to check the kill total.
	/// </summary>
	shuxing_jiaoben[] huozhe_diren() => youxi.diren.Select(d => (shuxing_jiaoben)d.GetComponent(typeof(shuxing_jiaoben))).Where(d => d.cunzai && d.hp > 0).ToArray();

	string leaderboard => Path.Combine(cundang_mulu, "leaderboard_wuxian_moshi.txt");

	[Fact]
	public void With_the_development_object_each_key_does_what_gm_jiaoben_says()
	{
		jiazai(true);
		dian("kaishiyouxi_anniu");
		zhen(30);
		// Alpha6 and then Alpha3 set the two amounts checked next: 2000000 and 10000000.
		jian(KeyCode.Alpha6);
		jian(KeyCode.Alpha3);
		Assert.Equal("zhuangbei/jinbi_tishi: $ x 2000000", xianshi("zhuangbei/jinbi_tishi"));
		Assert.Equal("zhuangbei/xingyu/xingyu_shuliang: x 10000000", xianshi("zhuangbei/xingyu"));
		// Alpha1 puts item 100001 into the first bag slot.
		jian(KeyCode.Alpha1);
		Assert.Equal("zhuangbei/beibao/beibao_0 [daoju/100001]", xianshi("zhuangbei/beibao"));
		// Alpha9 fills the bag to 18 entries, the last being 200303. F2 then takes it back to zero
		// entries and an empty display.
		jian(KeyCode.Alpha9);
		Assert.Equal(18, youxi.zhuangbei.dangqian_beibao_shuliang);
		Assert.Contains("beibao_17 [daoju/200303]", xianshi("zhuangbei/beibao"));
		jian(KeyCode.F2);
		Assert.Equal(0, youxi.zhuangbei.dangqian_beibao_shuliang);
		Assert.Equal("", xianshi("zhuangbei/beibao"));
		// F10 adds one item from the same six ids as the shop's first tier in XuanguankaTests.
		jian(KeyCode.F10);
		Assert.Contains(youxi.zhuangbei.beibao_id[0], new long[] { 200001, 200051, 200053, 200054, 200055, 200056 });
		int yuyan = youxi.yuyanid;
		// F5 steps the language by one and wraps after 4, so from 4 it goes back to 0.
		jian(KeyCode.F5);
		Assert.Equal((yuyan + 1) % 5, youxi.yuyanid);

		// 战斗里的键
		dian("jinru_tiaozhan_anniu");
		zhen(150);
		shuxing_jiaoben[] diren = huozhe_diren();
		Assert.NotEmpty(diren);
		float[] hp = diren.Select(d => d.hp).ToArray();
		Host.Key(KeyCode.F3);
		// F3 divides each living enemy's hp by 1.5, so 300 becomes 200, and it sets
		// guaiwu_bunenggongji to 120. The element-by-element comparison relies on the same enemies
		// staying in the same order.
		Assert.Equal(hp.Select(h => h / 1.5f), diren.Select(d => d.hp));
		Assert.Equal(120, youxi.guaiwu_bunenggongji);
		dian("zhandouzhong_daoju/daoju_0");
		Assert.Equal(0f, youxi.zhuangbei.zhandouzhong_daoju[0].hp);
		Host.Key(KeyCode.F9);
		Assert.Equal(1f, youxi.zhuangbei.zhandouzhong_daoju[0].hp);
		int jisha = youxi.jishashuliang;
		jian(KeyCode.Alpha2);
		Assert.Empty(huozhe_diren());
		// Alpha2 kills every living enemy, and each kill adds one to jishashuliang.
		Assert.Equal(jisha + diren.Length, youxi.jishashuliang);
		jian(KeyCode.Alpha4);
		zhen(5);
		Assert.All(youxi.p_shuxing, p => Assert.Equal(0f, p.hp));
		Assert.Equal("tiaozhan_siwang", youxi.gk.zhuangtai);
		Assert.Contains("tiaozhansiwang_chuangkou/tiaozhan_daoju_tubiao", xianshi());
		// Alpha0 marks the save as being deleted and writes "0" into j1.cun.
		jian(KeyCode.Alpha0);
		Assert.True(youxi.jilu.shanchu_zhong);
		Assert.Equal("0", File.ReadAllText(Path.Combine(cundang_mulu, "j1.cun")));
		meiyou_cuowu();
	}

	[Fact]
	public void Without_it_a_key_does_nothing_and_the_best_endless_score_goes_to_the_leaderboard()
	{
		jiazai();
		// The endless best is set and stored during a load without the tools, so both later loads
		// read 4321.
		youxi.zuida_defen = 4321;
		youxi.jilu.congyouxizhongduqu();
		// With the development object present, loading writes no leaderboard file.
		jiazai(true);
		Assert.False(File.Exists(leaderboard));
		jiazai();
		Assert.True(GameObject.Find("kaifa_gongju") == null);
		Assert.EndsWith("\t4321", File.ReadAllText(leaderboard).Trim());
		Assert.Equal(1, youxi.paihang.paihangmingci);
		// Without the object, Alpha6 adds no money and Alpha0 starts no deletion.
		jian(KeyCode.Alpha6);
		jian(KeyCode.Alpha0);
		Assert.Equal(0f, youxi.jinbi);
		Assert.False(youxi.jilu.shanchu_zhong);
		meiyou_cuowu();
	}
}
