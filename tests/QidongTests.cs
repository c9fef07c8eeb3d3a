/*
 * Checks that loading ends on the start menu with buttons clickable. It also drives the text
 * console: a frame count, a click on a missing object, an unknown command and a show of the start
 * menu, each judged by what the console writes out.
 */
using UnityEngine;
using Xunit;

public class QidongTests : Changjing
{
	[Fact]
	public void The_loading_ends_on_the_start_menu()
	{
		jiazai();
		Assert.Equal(0, youxi.anniu_bukedian);
		Assert.Equal("kaishijiemian", youxi.zhuangtai);
		Assert.True(GameObject.Find("kaishi_chuangkou") != null);
		Assert.True(GameObject.Find("xuanguanka_chuangkou") == null);
		string ping = xianshi("kaishi_chuangkou");
		Assert.Contains("yinliang_1: 4", ping);
		// Only languages 0 and 1 have an expected text here; any other language only checks that
		// the "bangzhu: " label is present.
		Assert.Contains("bangzhu: " + (youxi.yuyanid == 0 ? "帮助" : youxi.yuyanid == 1 ? "Help" : ""), ping);
		meiyou_cuowu();
	}

	[Fact]
	public void The_console_runs_frames_shows_and_says_what_it_cannot_find()
	{
		Host.Reset();
		qidong.jianli_changjing(false);
		var chu = new System.IO.StringWriter();
		// Eighty frames run first, so the show command prints the loaded start menu with its
		// default volume of 4.
		Host.RunConsole(new System.IO.StringReader("frames 80\nclick meiyou\nfeihua\nshow kaishi_chuangkou\n"), chu);
		string s = chu.ToString();
		Assert.Contains("no active object: meiyou", s);
		Assert.Contains("unknown command: feihua", s);
		Assert.Contains("yinliang_1: 4", s);
	}
}
