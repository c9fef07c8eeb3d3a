/*
 * Builds the whole object tree of the game before any frame runs, then hands control to Host's
 * console loop, so frames only advance when a console command asks for them. jianli_changjing
 * opens the scene with Host.BeginScene, then creates every window, manager, pool parent and
 * template under the exact names and parents the scripts look up. It fills the inspector fields on
 * youxi and the stage-select window, and finally registers the prefabs with Resources under the
 * names the scripts load. The helpers compose: wuti makes a named object under a parent, anniu
 * adds a collider and tag to it, tupian gives it a picture, jiaoben adds a script to it, and
 * xiangji makes a camera child.
 */
using System;
using UnityEngine;

/// <summary>
/// The start: builds what the game's scene holds (the objects the scripts find by name, the scripts
/// on them, the tags they compare, the inspector values no code sets and the prefabs they load),
/// then runs the frames from the console. Every object starts active; the game hides what it does
/// not show. With the argument kaifa_gongju the development tools object (gm_jiaoben) is added.
/// </summary>
public static class qidong
{
	public static void Main(string[] args)
	{
		// Array.IndexOf compares whole strings, so the tools are added only when one argument is
		// exactly kaifa_gongju: args {"a","kaifa_gongju"} gives index 1 and true, while no
		// arguments gives -1 and false.
		jianli_changjing(Array.IndexOf(args, "kaifa_gongju") >= 0);
		Host.RunConsole(Console.In, Console.Out);
	}

	static GameObject wuti(string mingzi, GameObject shangji)
	{
		GameObject w = new GameObject(mingzi);
		// With false the new object keeps its own local position, rotation and scale, now measured
		// from the parent. A null parent leaves it at the root, where Host.Find paths start at its
		// own name.
		if (shangji != null) w.transform.SetParent(shangji.transform, false);
		return w;
	}

	/// <summary>A clickable object: it carries a collider, so the raycast hits it when it lies under its
	/// window's camera. Texts, frames and backgrounds carry none.</summary>
	static GameObject anniu(string mingzi, GameObject shangji, string biaoqian)
	{
		GameObject w = wuti(mingzi, shangji);
		w.AddComponent(typeof(Collider));
		// Only a non-null biaoqian is assigned, so passing null leaves the tag the new object
		// starts with.
		if (biaoqian != null) w.tag = biaoqian;
		return w;
	}

	/// <summary>A part that is only art: its picture is a blank placeholder named by the path.</summary>
	static GameObject tupian(GameObject w, string lujing)
	{
		((Renderer)w.GetComponent(typeof(Renderer))).material.mainTexture = (Texture)Resources.Load(lujing, typeof(Texture));
		// Returning the same object lets one expression create, paint and store it, as with
		// xinshou_bangzhu.
		return w;
	}

	static T jiaoben<T>(GameObject w) where T : Component
	{
		return (T)w.AddComponent(typeof(T));
	}

	/// <summary>The window's camera, a direct child, so the window's buttons are under its parent.</summary>
	static Camera xiangji(string mingzi, GameObject chuangkou)
	{
		return (Camera)wuti(mingzi, chuangkou).GetComponent(typeof(Camera));
	}

	public static void jianli_changjing(bool kaifa_gongju)
	{
		// Called before any object exists, so each script's Main, which looks other objects up by
		// name, waits for the first frame when the whole tree below is in place.
		Host.BeginScene();

		// The name must stay exactly youxi: diaoluokongzhi, fangkuai and the helper units all find
		// it with GameObject.Find("youxi").
		GameObject youxi_wuti = wuti("youxi", null);
		youxi_jiaoben youxi = jiaoben<youxi_jiaoben>(youxi_wuti);
		youxi_wuti.GetComponent(typeof(AudioSource));

		// 结算窗口
		GameObject ui = wuti("UI", null);
		jiaoben<uigongneng_jiaoben>(ui);
		// Both death windows get the same layout: their own camera and a revive and a leave
		// button, both tagged jiesuan.
		foreach (string mingzi in new[] { "zhandousiwang_chuangkou", "saoleisiwang_chuangkou" })
		{
			GameObject siwang = wuti(mingzi, ui);
			jiaoben<jiesuan_jiaoben>(siwang);
			xiangji("Camera", siwang);
			anniu("fuhuo_anniu", siwang, "jiesuan");
			anniu("tuichu_guanka_anniu", siwang, "jiesuan");
		}
		GameObject shengli = wuti("zhandoushengli_chuangkou", ui);
		jiaoben<jiesuan_shengli_jiaoben>(shengli);
		xiangji("Camera", shengli);
		// The four reward icons are named jiesuan_shengli_tubiao0 to jiesuan_shengli_tubiao3.
		for (int i = 0; i < 4; i++) anniu("jiesuan_shengli_tubiao" + i, shengli, "jiesuan_wupin");
		GameObject tiaozhan = wuti("tiaozhansiwang_chuangkou", ui);
		jiaoben<tiaozhan_shengli_jiaoben>(tiaozhan);
		xiangji("Camera", tiaozhan);
		anniu("tiaozhan_daoju_tubiao", tiaozhan, "jiesuan_wupin");

		// 角色: 1 牛牛, 2 神儿, 3 女仆, 4 星见士, standing left of the enemies
		for (int i = 0; i < 4; i++)
		{
			GameObject juese = wuti("juese" + i, null);
			// x = 300 - i * 100, so juese0 stands at 300 and juese3 at 0, all at height 66.
			juese.transform.position = new Vector3(300 - i * 100, 66, 0);
			juese_jiaoben js = jiaoben<juese_jiaoben>(juese);
			// dangqianjuese counts from 1 here (1 to 4), while the character menu models and
			// portraits below count from 0.
			js.dangqianjuese = i + 1;
			js.tuxing = wuti("tuxing", juese);
			js.donghua = (Animation)js.tuxing.GetComponent(typeof(Animation));
		}

		// 地图和摄像机
		GameObject all = wuti("all", null);
		GameObject ditu = wuti("ditu", all);
		GameObject jinengshu_wuti = wuti("jinengshu", ditu);
		jinengshu_jiaoben jinengshu = jiaoben<jinengshu_jiaoben>(jinengshu_wuti);
		// Both the camera's object and its Camera component are stored on jinengshu; the Camera is
		// also youxi's third camera.
		jinengshu.cam_zujian = wuti("xiangji", jinengshu_wuti);
		jinengshu.cam = (Camera)jinengshu.cam_zujian.GetComponent(typeof(Camera));
		Camera shuiping = (Camera)wuti("Main Camera shuiping", all).GetComponent(typeof(Camera));
		// 格子悬浮框: the popup shrinks to hide its box and goes with the map
		wuti("jineng_xuanfukuang", wuti("jineng_xuanfu", ditu));

		jiaoben<diaoluokongzhi_jiaoben>(wuti("diaoluokongzhi", null));
		jiaoben<texiaokongzhi_jiaoben>(wuti("texiaokongzhi", null));
		jiaoben<guanka_jiaoben>(wuti("guanka", null));
		jiaoben<jilu_xin_jiaoben>(wuti("jilu", null));
		jiaoben<jilu_cundang>(wuti("cundang0", null));
		jiaoben<jilu_cundang>(wuti("cundang1", null));
		jiaoben<paihang_jiaoben>(wuti("paihang", null));
		jiaoben<chengjiu_jiaoben>(wuti("chengjiu", null));
		jiaoben<shengyin_kongzhi>(wuti("shengyin", null));
		GameObject guaiwuduihua = wuti("guaiwuduihua", null);
		jiaoben<guaiwuduihua_jiaoben>(guaiwuduihua);
		guaiwuduihua.GetComponent(typeof(AudioSource));
		// Each material holder is a separate root object, so a script can find it by its own name.
		foreach (string mingzi in new[] { "caizhi_fangkuai", "caizhi_jineng", "caizhi_texiao", "caizhi_diaoluo", "caizhi_daoju" })
			jiaoben<caizhi_jiaoben>(wuti(mingzi, null));
		// These objects are only named and carry no script.
		foreach (string mingzi in new[] { "yinxiao_zu", "texiao_zu", "texiao2_zu", "chanjing_all", "cailei_yinxiao", "xiaoichu_yinxiao", "diaoluo_yinxiao", "yincangguan_yinxiao", "xialou_yinxiao", "diren_duihua_zimu", "dongtai_dengguang", "dongtai_dengguang2" })
			wuti(mingzi, null);

		// 方块游戏
		GameObject fangkuaiyouxi_wuti = wuti("fangkuaiyouxi", null);
		fangkuaiyouxi_jiaoben fangkuaiyouxi = jiaoben<fangkuaiyouxi_jiaoben>(fangkuaiyouxi_wuti);
		fangkuaiyouxi.cam = xiangji("Camera", fangkuaiyouxi_wuti);
		wuti("fangkuai_miaoshu_diban", wuti("fangkai_miaoshu", fangkuaiyouxi_wuti));

		// 装备栏
		GameObject zhuangbei = wuti("zhuangbei", null);
		jiaoben<zhuangbei_jiaoben>(zhuangbei);
		Camera zhuangbei_xiangji = xiangji("zhuangbei_xiangji", zhuangbei);
		jiaoben<linshi>(wuti("fangkuai_kucun", wuti("fangkuai_kucun_tishi", zhuangbei_xiangji.gameObject)));
		foreach (string zu in new[] { "zhandouzhong_zhuangbei/zhuangbei_", "zhandouzhong_daoju/daoju_", "feizhandou_zhuangbei/zhuangbei_", "feizhandou_daoju/daoju_" })
		{
			// Each entry is "group/prefix": "zhandouzhong_daoju/daoju_" makes a group object
			// zhandouzhong_daoju holding the slots daoju_0 to daoju_8. Item groups get 9 slots and
			// gear groups 6, 30 slots in all. The battle gear slots are made with wuti and so have
			// no collider; all the others are made with anniu and tagged zhuangbei.
			GameObject zu_wuti = wuti(zu.Split('/')[0], zhuangbei);
			// 战斗中的装备格 show their gear, but in battle only the item slots answer the pointer
			for (int i = 0; i < (zu.Contains("daoju") ? 9 : 6); i++)
				jiaoben<zhuangbeifangkuai_jiaoben>(zu.StartsWith("zhandouzhong_zhuangbei") ? wuti(zu.Split('/')[1] + i, zu_wuti) : anniu(zu.Split('/')[1] + i, zu_wuti, "zhuangbei"));
		}
		// The bag gets one slot, beibao_0, under its own beibao object.
		jiaoben<zhuangbeifangkuai_jiaoben>(anniu("beibao_0", wuti("beibao", zhuangbei), "zhuangbei"));
		anniu("tuichu_guanka_anniu", zhuangbei, "zhuangbei_anniu");
		anniu("zanting_anniu", zhuangbei, "zhuangbei_anniu");
		GameObject anniu_caidan = wuti("anniu_caidan", zhuangbei);
		foreach (string mingzi in new[] { "goumai_yaoshui_anniu", "goumai_zhuangbei_anniu", "dakai_tianfu_anniu" })
			anniu(mingzi, anniu_caidan, "zhuangbei_anniu");
		// The tip box takes clicks but carries no tag.
		anniu("leiqu_tishikuang", zhuangbei, null);
		tupian(wuti("beibaoman_tankuangtishi", zhuangbei), "beibaoman_tankuangtishi");
		GameObject juese_caidan = wuti("juese_caidan", zhuangbei);
		GameObject zhandou_juese = wuti("zhandou_juese", zhuangbei);
		for (int i = 0; i < 4; i++)
		{
			// Object names run from juese_moxing1 to juese_moxing4, but dangqianjuese is set from
			// 0 to 3; the portraits touxiang0 to touxiang3 also use 0 to 3.
			juesecaidan_jiaoben caidan = jiaoben<juesecaidan_jiaoben>(wuti("juese_moxing" + (i + 1), juese_caidan));
			caidan.dangqianjuese = i;
			caidan.juese = wuti("moxing", caidan.gameObject);
			caidan.donghua = (Animation)caidan.juese.GetComponent(typeof(Animation));
			jiaoben<touxiang_jiaoben>(wuti("touxiang" + i, zhandou_juese)).dangqianjuese = i;
		}

		// 子弹、敌人、弹幕、特效和动态文字的模板与它们的池
		foreach (string mingzi in new[] { "zidan", "zidan2", "texiao", "diren", "danmu", "dongtaiwenzi" })
		{
			GameObject moban = wuti(mingzi, null);
			// Each template's tag is its own name, so an object tagged diren is the enemy template
			// or one of its copies.
			moban.tag = mingzi;
			moban.GetComponent(typeof(AudioSource));
		}
		GameObject.Find("diren").transform.FindChild("xuetiao");
		GameObject.Find("diren").transform.FindChild("diren_laba");
		// Of the templates, only dongtaiwenzi gets its script here.
		jiaoben<dongtaiwenzi_jiaoben>(GameObject.Find("dongtaiwenzi"));
		// Parents of the pools, one per template kind; liaojilei holds the helper units parked at
		// local x -100000.
		youxi.zidanlei = wuti("zidanlei", null).transform;
		youxi.zidan2lei = wuti("zidan2lei", null).transform;
		youxi.direnlei = wuti("direnlei", null).transform;
		youxi.texiaolei = wuti("texiaolei", null).transform;
		youxi.danmulei = wuti("danmulei", null).transform;
		youxi.dongtaiwenzilei = wuti("dongtaiwenzilei", null).transform;
		youxi.liaojilei = wuti("liaojilei", null).transform;

		// 开始菜单
		GameObject kaishi = wuti("kaishi_chuangkou", null);
		jiaoben<kaishi_chuangkou_jiaoben>(kaishi);
		Camera kaishi_shexiangji = xiangji("kaishi_shexiangji", kaishi);
		GameObject caidan_3d = wuti("caidan_3d", kaishi);
		// 带文字的按钮图片随语言换 (yuyantietu/<名字>_<语言>), 加减两个箭头没有文字
		foreach (string mingzi in new[] { "kaishiyouxi_anniu", "yinliang_jia", "yinliang_jian", "yuyan_anniu", "bgm_anniu", "guaiwuyuyin_anniu", "tuichuyouxi_anniu", "shanchu_cundang" })
		{
			GameObject w = anniu(mingzi, caidan_3d, "kaishi_jiemian");
			if (!mingzi.StartsWith("yinliang")) jiaoben<yuyantietu_jiaoben>(w);
		}
		// The volume display has no clickable parts; its child yinliang_1 sits under the picture
		// that changes with the language.
		GameObject yinliang_anniu = wuti("yinliang_anniu", caidan_3d);
		jiaoben<yuyantietu_jiaoben>(yinliang_anniu);
		wuti("yinliang_1", yinliang_anniu);
		jiaoben<bangzhu_jiaoben>(wuti("bangzhu", caidan_3d));

		// 战斗窗口和暂停窗口
		GameObject zhandou = wuti("zhandouchuangkou", null);
		jiaoben<zhandouchuangkou_jiaoben>(zhandou);
		Camera zhandou_xiangji = xiangji("zhandou_xiangji", zhandou);
		GameObject zanting_3d = wuti("zanting_3d", wuti("zhandou_zantingchuangkou", zhandou));
		foreach (string mingzi in new[] { "yinliang_jia", "yinliang_jian", "bgm_anniu", "guaiwuyuyin_anniu", "fanhuiyouxi_anniu", "tuichu_zhandou_anniu" })
			anniu(mingzi, zanting_3d, null);

		// 选关卡
		GameObject xuanguanka_wuti = wuti("xuanguanka_chuangkou", null);
		xuanguanka_chuangkou_jiaoben xuanguanka = jiaoben<xuanguanka_chuangkou_jiaoben>(xuanguanka_wuti);
		Camera xuanguanka_xiangji = xiangji("Camera", xuanguanka_wuti);
		GameObject zhucaidan = wuti("zhucaidan", xuanguanka_wuti);
		// 菜单按钮排成一列, 选中框随点中的按钮移动
		string[] caidan_anniu = { "guanka_caidan_anniu", "tiaozhan_caidan_anniu", "shangdian_caidan_anniu", "shoucangpin_anniu" };
		for (int i = 0; i < caidan_anniu.Length; i++)
			anniu(caidan_anniu[i], zhucaidan, null).transform.localPosition = new Vector3(0, -1.5f * i, 0);
		GameObject guanka_caidan = wuti("guanka_caidan", xuanguanka_wuti);
		// 关卡模板: only its icon (renamed to the stage's number) is clicked
		anniu("guanka_tubiao0", wuti("guanka0", wuti("guanka_liebiao_zu", guanka_caidan)), null);
		anniu("jinru_saolei_anniu", guanka_caidan, null);
		GameObject tiaozhan_caidan = wuti("tiaozhan_caidan", xuanguanka_wuti);
		foreach (string mingzi in new[] { "0", "1", "2", "99" })
			anniu("tiaozhan_anniu_" + mingzi, tiaozhan_caidan, null);
		GameObject shangdian_caidan = wuti("shangdian_caidan", xuanguanka_wuti);
		// There are five buttons, mainiudan_anniu_1 to mainiudan_anniu_5, and niudan_xuyao_jinbi
		// and jinru_xianzhi_dengji each hold five entries.
		for (int i = 1; i <= 5; i++) anniu("mainiudan_anniu_" + i, shangdian_caidan, null);
		anniu("teshu_daoju_0", wuti("teshu_daoju_zu", shangdian_caidan), null);
		foreach (string mingzi in new[] { "xinshou_tishi_anniu", "fanhui_kaishi_anniu", "jinru_tiaozhan_anniu" })
			anniu(mingzi, xuanguanka_wuti, null);
		xuanguanka.xinshou_bangzhu = tupian(wuti("xinshou_bangzhu", xuanguanka_wuti), "xinshou_bangzhu");
		// Nothing else fills these arrays, so the values set here are the ones the game uses: 1000
		// to 50000 coins, the level limits 0 to 15 and the four challenge levels 3 to 12.
		xuanguanka.niudan_xuyao_jinbi = new float[] { 1000, 3000, 8000, 20000, 50000 };
		xuanguanka.jinru_xianzhi_dengji = new int[] { 0, 3, 6, 10, 15 };
		xuanguanka.jinru_tiaozhan_dengji = new int[] { 3, 6, 9, 12 };

		// 天赋窗口
		GameObject xuantianfu_wuti = wuti("xuantianfu_chuangkou", null);
		xuantianfu_chuangkou_jiaoben xuantianfu = jiaoben<xuantianfu_chuangkou_jiaoben>(xuantianfu_wuti);
		Camera xuantianfu_xiangji = xiangji("Camera", xuantianfu_wuti);
		wuti("xuanfukuang_tishi", wuti("xuanfukuang", xuantianfu_wuti));
		anniu("fanhui_anniu_diban", xuantianfu_wuti, null);
		// The names follow the character order 0 to 3, the same order used for the battle
		// characters.
		string[] juese_mingzi = { "牛牛", "神儿", "女仆", "星见士" };
		for (int i = 0; i < 4; i++)
		{
			juese_tianfu_caidan_jiaoben caidan = jiaoben<juese_tianfu_caidan_jiaoben>(wuti("juese_tianfu_caidan" + i, xuantianfu_wuti));
			caidan.cam = xuantianfu_xiangji;
			caidan.xuantianfu_chuangkou = xuantianfu;
			caidan.dangqian_juese_id = i;
			caidan.juese_mingzi = juese_mingzi[i];
			// 升级、买天赋、天赋按钮和技能、被动天赋图标
			anniu("juese_shengji_anniu", caidan.gameObject, null);
			anniu("goumai_ewai_tianfu_anniu", caidan.gameObject, null);
			// One loop makes three talent upgrade buttons (j from 0 to 2), six skill icons (0 to
			// 5) and five passive talents (0 to 4).
			for (int j = 0; j < 6; j++)
			{
				if (j < 3) anniu("tianfu_shengji_anniu_" + j, caidan.gameObject, null);
				anniu("jineng_tubiao_" + j, caidan.gameObject, null);
				if (j < 5) anniu("beidong_tianfu_" + j, caidan.gameObject, null);
			}
		}

		// 扭蛋
		GameObject niudan = wuti("niudan_chuangkou", null);
		jiaoben<niudan_chuangkou_jiaoben>(niudan);
		Camera niudan_xiangji = xiangji("Camera", niudan);
		// Six root objects, niudan_donghua_0 to niudan_donghua_5, each with a child dizuo and no
		// script.
		for (int i = 0; i < 6; i++) wuti("dizuo", wuti("niudan_donghua_" + i, null));

		// 删除存档
		GameObject shanchu = wuti("shanchu_cundang_chuangkou", null);
		jiaoben<shanchu_cundang_chuangkou_jiaoben>(shanchu);
		Camera shanchu_xiangji = xiangji("Camera", shanchu);
		anniu("shanchu_cundang", shanchu, null);
		anniu("quxiao", shanchu, null);

		// The tools object is named kaifa_gongju, like the argument, and gets gm_jiaoben.
		if (kaifa_gongju) jiaoben<gm_jiaoben>(wuti("kaifa_gongju", null));

		// 检视器里的数值
		youxi.beijingse = new Color[] { new Color(0.1f, 0.1f, 0.2f), new Color(0.2f, 0.2f, 0.3f), new Color(0.05f, 0.05f, 0.1f) };
		youxi.bgm1 = (AudioClip)Resources.Load("yinyue/bgm1", typeof(AudioClip));
		youxi.bgm2 = (AudioClip)Resources.Load("yinyue/bgm2", typeof(AudioClip));
		youxi.qiehuan_chuangkou_yinxiao = "qiehuan_chuangkou";
		// The cameras go in this order: start menu, stage select, skill map, equipment, battle,
		// the level main camera under all, talents, gacha, delete save.
		youxi.xiangji1 = kaishi_shexiangji;
		youxi.xiangji2 = xuanguanka_xiangji;
		youxi.xiangji3 = jinengshu.cam;
		youxi.xiangji4 = zhuangbei_xiangji;
		youxi.xiangji5 = zhandou_xiangji;
		youxi.xiangji6 = shuiping;
		youxi.xiangji7 = xuantianfu_xiangji;
		youxi.xiangji8 = niudan_xiangji;
		youxi.xiangji9 = shanchu_xiangji;

		// 预制体
		GameObject yinxiao = new GameObject("yinxiao_ceshi");
		jiaoben<yinxiao_jiaoben>(yinxiao);
		yinxiao.GetComponent(typeof(AudioSource));
		Resources.Register("yinxiao/yinxiao_ceshi", yinxiao);
		// The two helper-unit prefabs are registered by their bare names.
		foreach (string mingzi in new[] { "liaoji_zhiliao", "liaoji_gongji" })
		{
			GameObject liaoji = new GameObject(mingzi);
			jiaoben<liaoji3_jiaoben>(liaoji);
			Resources.Register(mingzi, liaoji);
		}
		// The block prefab has a collider and the tag fangkuai, so a raycast can hit each pooled
		// block.
		GameObject fangkuai = anniu("fangkuai", null, "fangkuai");
		jiaoben<fangkuai_jiaoben>(fangkuai);
		Resources.Register("fangkuai", fangkuai);
		// The skill-map cell prefab is tagged ditu and carries two children: qi with the icon
		// picture and lv_tubiao.
		GameObject gezi = anniu("jineng_fangkuai_ceshi", null, "ditu");
		jiaoben<jinengfangkuai_jiaoben>(gezi);
		tupian(wuti("qi", gezi), "jinengtubiao/qi");
		wuti("lv_tubiao", gezi);
		Resources.Register("jineng_fangkuai_ceshi", gezi);
	}
}
