/*
 * Clicks the start menu's 3D buttons and checks youxi's settings fields, AudioListener.volume, the
 * saved jilu values and the displayed button texts and pictures. Every button path is built from
 * the C prefix, and biaoji reads the on/off mark object nested inside a button. The tests cover
 * the volume bounds, the on/off toggles, the five-language cycle, the delete-save dialog, quitting
 * and the settings kept across a restart. The last test clicks before loading ends and expects
 * every button to be ignored.
 */
using UnityEngine;
using Xunit;

/// <summary>The start menu, played with clicks: volume, music, monster voice, language, delete save, quit.</summary>
public class KaishiCaidanTests : Changjing
{
	const string C = "kaishi_chuangkou/caidan_3d/";
	/// <summary>
	/// Both arrays are indexed by yuyanid 0..4, so their order must match the game's language
	/// order.
	/// </summary>
	static readonly string[] bangzhu = { "帮助", "Help", "ヘルプ", "помочь", "도움" };
	static readonly string[] wenti = { "是否删除存档?", "Do you want to delete SAVE?", "SAVEを削除するかどうか?", "Удалить ли архив?", "보관 파일 삭제" };

	/// <summary>
	/// Clicks the named button under C cishu times, each click going through dian separately.
	/// </summary>
	void an(string mingzi, int cishu = 1)
	{
		for (int i = 0; i < cishu; i++) dian(C + mingzi);
	}

	/// <summary>
	/// For "bgm_anniu" this reads C + "bgm_anniu/bgm_anniu_zhuangtai", the object whose picture
	/// shows anniu_kai or anniu_guan.
	/// </summary>
	string biaoji(string anniu) => xianshi(C + anniu + "/" + anniu + "_zhuangtai");

	[Fact]
	public void Volume_steps_up_and_down_within_0_to_8()
	{
		jiazai();
		// Loading starts at volume 4. One click gives 5, and the listener volume is yinliang / 8 =
		// 0.625.
		an("yinliang_jia");
		Assert.Equal(5, youxi.yinliang);
		Assert.Equal(0.625f, AudioListener.volume);
		// Four more clicks from 5 stop at 8 rather than going on to 9, and 8 / 8 gives full volume
		// 1.
		an("yinliang_jia", 4);
		Assert.Equal(8, youxi.yinliang);
		Assert.Equal(1f, AudioListener.volume);
		Assert.EndsWith("yinliang_1: 8", xianshi(C + "yinliang_anniu"));
		// Nine clicks down from 8 are one more than needed, showing that 0 is a floor and not a
		// wrap-around.
		an("yinliang_jian", 9);
		Assert.Equal(0, youxi.yinliang);
		Assert.Equal(0f, AudioListener.volume);
		Assert.EndsWith("yinliang_1: 0", xianshi(C + "yinliang_anniu"));
		meiyou_cuowu();
	}

	[Fact]
	public void Music_and_monster_voice_flip_with_their_marks()
	{
		jiazai();
		// The first click turns music off: jilu_bgm_guanbi becomes 0, the music stops and the mark
		// shows anniu_guan. A second click restores 1 and playback.
		an("bgm_anniu");
		Assert.Equal(0L, youxi.jilu.jilu_bgm_guanbi);
		Assert.False(youxi.beijingyinyue.isPlaying);
		Assert.Contains("[anniu_guan]", biaoji("bgm_anniu"));
		an("bgm_anniu");
		Assert.Equal(1L, youxi.jilu.jilu_bgm_guanbi);
		Assert.True(youxi.beijingyinyue.isPlaying);
		Assert.Contains("[anniu_kai]", biaoji("bgm_anniu"));

		an("guaiwuyuyin_anniu");
		Assert.Equal(0L, youxi.jilu.jilu_guaiwuyuyin_guanbi);
		Assert.Contains("[anniu_guan]", biaoji("guaiwuyuyin_anniu"));
		// Toggling the monster voice must leave the music button's mark untouched.
		Assert.Contains("[anniu_kai]", biaoji("bgm_anniu"));
		an("guaiwuyuyin_anniu");
		Assert.Equal(1L, youxi.jilu.jilu_guaiwuyuyin_guanbi);
		Assert.Contains("[anniu_kai]", biaoji("guaiwuyuyin_anniu"));
		meiyou_cuowu();
	}

	[Fact]
	public void Language_cycles_0_to_4_through_texts_and_pictures()
	{
		jiazai();
		int yuyan = youxi.yuyanid;
		for (int i = 0; i < 5; i++)
		{
			an("yuyan_anniu");
			// The expected id follows the same (id + 1) % 5 rule, so five clicks return to the
			// starting language.
			yuyan = (yuyan + 1) % 5;
			Assert.Equal(yuyan, youxi.yuyanid);
			zhen(1);
			// One frame is run first so that the help text and the three language pictures have
			// been swapped to the new yuyanid.
			string ping = xianshi("kaishi_chuangkou");
			Assert.Contains("bangzhu: " + bangzhu[yuyan], ping);
			Assert.Contains("kaishiyouxi_anniu [yuyantietu/kaishiyouxi_anniu_" + yuyan + "]", ping);
			Assert.Contains("yinliang_anniu [yuyantietu/yinliang_anniu_" + yuyan + "]", ping);
		}
		meiyou_cuowu();
	}

	[Fact]
	public void Start_game_opens_the_level_select()
	{
		jiazai();
		an("kaishiyouxi_anniu");
		zhen(1);
		Assert.True(GameObject.Find("xuanguanka_chuangkou") != null);
		Assert.True(GameObject.Find("kaishi_chuangkou") == null);
		meiyou_cuowu();
	}

	[Fact]
	public void Delete_save_asks_cancels_then_deletes_and_quits()
	{
		jiazai();
		an("yinliang_jia");
		an("yuyan_anniu");
		// The changed volume and language are stored before deletion, so the restart below can
		// show that deleting discarded them.
		youxi.jilu.congyouxizhongduqu();

		// Opening the dialog hides the start menu, and the question is written in the current
		// language.
		an("shanchu_cundang");
		zhen(1);
		Assert.True(GameObject.Find("kaishi_chuangkou") == null);
		Assert.Contains(wenti[youxi.yuyanid], xianshi("shanchu_cundang_chuangkou/shanchu_cundang_tishi"));
		// Cancel restores the start menu, closes the dialog and does not quit.
		dian("shanchu_cundang_chuangkou/quxiao");
		Assert.True(GameObject.Find("kaishi_chuangkou") != null);
		Assert.True(GameObject.Find("shanchu_cundang_chuangkou") == null);
		Assert.False(Host.QuitRequested);

		an("shanchu_cundang");
		dian("shanchu_cundang_chuangkou/shanchu_cundang");
		Assert.True(Host.QuitRequested);
		int yuyan = youxi.yuyanid;
		chongqi();
		// After deletion the volume is back at the default 4, both live and in the save, and the
		// language differs from the one stored before.
		Assert.Equal(4, youxi.yinliang);
		Assert.Equal(4L, youxi.jilu.jilu_yinliang);
		Assert.NotEqual(yuyan, youxi.yuyanid);
		meiyou_cuowu();
	}

	[Fact]
	public void Quit_ends_the_program()
	{
		jiazai();
		an("tuichuyouxi_anniu");
		Assert.True(Host.QuitRequested);
	}

	[Fact]
	public void Settings_are_kept_by_the_autosave()
	{
		jiazai();
		// Two language clicks from the current id, wrapping mod 5; for example, 4 becomes 1.
		int yuyan = (youxi.yuyanid + 2) % 5;
		an("yinliang_jia", 2);
		an("yuyan_anniu", 2);
		an("bgm_anniu");
		an("guaiwuyuyin_anniu");
		// 160 frames pass before the restart so that the autosave has run; the restart must not
		// rely on an explicit save.
		zhen(160);
		chongqi();
		Assert.Equal(6, youxi.yinliang);
		// Two clicks from 4 give 6, and 6 / 8 = 0.75.
		Assert.Equal(0.75f, AudioListener.volume);
		Assert.Equal(yuyan, youxi.yuyanid);
		Assert.False(youxi.beijingyinyue.enabled);
		string ping = xianshi("kaishi_chuangkou");
		Assert.Contains("yinliang_1: 6", ping);
		Assert.Contains("bangzhu: " + bangzhu[yuyan], ping);
		Assert.Contains("bgm_anniu_zhuangtai [anniu_guan]", ping);
		Assert.Contains("guaiwuyuyin_anniu_zhuangtai [anniu_guan]", ping);
		meiyou_cuowu();
	}

	[Fact]
	public void Clicks_before_the_loading_ends_do_nothing()
	{
		Host.Reset();
		// The scene is built and run for only 30 frames instead of going through jiazai, so youxi
		// is looked up here by hand.
		qidong.jianli_changjing(false);
		zhen(30);
		youxi = (youxi_jiaoben)GameObject.Find("youxi").GetComponent("youxi_jiaoben");
		int yuyan = youxi.yuyanid;
		// Every start-menu button is clicked once while loading is still running.
		foreach (string mingzi in new[] { "yinliang_jia", "yuyan_anniu", "bgm_anniu", "guaiwuyuyin_anniu", "kaishiyouxi_anniu", "shanchu_cundang", "tuichuyouxi_anniu" })
			an(mingzi);
		// anniu_bukedian is 1 while clicks are blocked and 0 once fifty more frames have passed.
		Assert.Equal(1, youxi.anniu_bukedian);
		zhen(50);
		Assert.Equal(0, youxi.anniu_bukedian);
		Assert.False(Host.QuitRequested);
		// Each setting still has its loaded value, no quit was requested, and no window other than
		// the start menu opened.
		Assert.Equal(4, youxi.yinliang);
		Assert.Equal(yuyan, youxi.yuyanid);
		Assert.Equal(1L, youxi.jilu.jilu_bgm_guanbi);
		Assert.Equal(1L, youxi.jilu.jilu_guaiwuyuyin_guanbi);
		Assert.True(GameObject.Find("kaishi_chuangkou") != null);
		Assert.True(GameObject.Find("xuanguanka_chuangkou") == null);
		Assert.True(GameObject.Find("shanchu_cundang_chuangkou") == null);
		meiyou_cuowu();
	}
}
