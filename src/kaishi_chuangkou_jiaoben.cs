/*
 * Runs the start menu: each frame Update raycasts a left click from the menu camera onto colliders
 * tagged "kaishi_jiemian" and acts on the collider's name. The buttons open windows through
 * youxi.uigongneng, step the volume, cycle the language, flip the music and monster-voice flags in
 * youxi.jilu, or quit. Update then redraws the volume number and the two on/off textures from that
 * shared state. Main must run before Update, because it fills the youxi, camera, label and button
 * references.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class kaishi_chuangkou_jiaoben : MonoBehaviour
{
	public youxi_jiaoben youxi;

	public GameObject kaishi_shexiangji;

	public TextMesh yinliang_1;

	public GameObject guaiwuyuyin_anniu_zhuangtai;

	public GameObject bgm_anniu_zhuangtai;

	public bool wancheng_chushihua;

	public int chushihua_cd;

	/// <summary>
	/// Filled by the raycast in shubiao_zhixing; the switch reads the hit collider's name from it.
	/// </summary>
	public RaycastHit hit;
	
	/// <summary>
	/// Random.Range on ints excludes its upper bound, so adding 1 makes r2 reachable: r(1, 3)
	/// returns 1, 2 or 3.
	/// </summary>
	public virtual int r(int r1, int r2)
	{
		return UnityEngine.Random.Range(r1, r2 + 1);
	}

	public virtual Texture huoqutietu(string tietumingzi)
	{
		return (Texture)Resources.Load(tietumingzi, typeof(Texture));
	}

	public virtual void shubiao_zhixing()
	{
		// Clicks are ignored while youxi.querenzhong is set, and while anniu_bukedian is 1.
		if (youxi.querenzhong)
			return;
		if (Input.GetMouseButtonDown(0))
		{
			if (youxi.anniu_bukedian == 1)
				return;
			if (Physics.Raycast(((Camera)kaishi_shexiangji.GetComponent(typeof(Camera))).ScreenPointToRay(Input.mousePosition), out hit, 1000))
			{
				if (hit.collider.tag != "kaishi_jiemian")
					return;
				var zichuan = hit.collider.name;
				switch (zichuan)
				{
				case "kaishiyouxi_anniu":
					youxi.uigongneng.zhixing("xuanguanka_chuangkou");
					youxi.tianjia_yinxiao(youxi.qiehuan_chuangkou_yinxiao, 1, 1, null, gameObject, 0, 0, 0);
					break;
				
				case "tiaozhan_anniu":
					MonoBehaviour.print(hit.collider.name);
					break;
				
				case "yinliang_jia":
					// Volume has nine steps, 0 to 8, and the listener gets a step of 0.125 each:
					// level 4 gives 0.5, and level 8 gives 1.0.
					youxi.yinliang = youxi.yinliang + 1;
					if (youxi.yinliang > 8)
						youxi.yinliang = 8;
					AudioListener.volume = youxi.yinliang * 0.125f;
					break;
				
				case "yinliang_jian":
					youxi.yinliang = youxi.yinliang - 1;
					if (youxi.yinliang < 0)
						youxi.yinliang = 0;
					AudioListener.volume = youxi.yinliang * 0.125f;
					break;
				
				case "yuyan_anniu":
					// The language id wraps around 0, 1, 2, 3, 4, 0.
					youxi.yuyanid = youxi.yuyanid + 1;
					if (youxi.yuyanid > 4)
						youxi.yuyanid = 0;
					break;
				
				case "bgm_anniu":
					// A flag of 1 means music is on, and Update then shows "anniu_kai". A value
					// other than 0 or 1 falls through both branches and stays unchanged.
					switch (RuntimeServices.EqualityOperator(youxi.jilu.jilu_bgm_guanbi, Convert.ToInt64(0)))
					{
					case true:
						youxi.beijingyinyue.enabled = true;
						youxi.beijingyinyue.Play();
						youxi.jilu.jilu_bgm_guanbi = 1;
						break;

					default:
						if (youxi.jilu.jilu_bgm_guanbi == 1L)
						{
							youxi.beijingyinyue.enabled = false;
							youxi.jilu.jilu_bgm_guanbi = 0;
						}

						break;
					}

					break;
				
				case "guaiwuyuyin_anniu":
					// This works like the music toggle, but it only flips the saved flag; other
					// code that reads the flag decides what it affects.
					switch (RuntimeServices.EqualityOperator(youxi.jilu.jilu_guaiwuyuyin_guanbi, Convert.ToInt64(0)))
					{
					case true:
						youxi.jilu.jilu_guaiwuyuyin_guanbi = 1;
						break;
					
					default:
						if (youxi.jilu.jilu_guaiwuyuyin_guanbi == 1L)
							youxi.jilu.jilu_guaiwuyuyin_guanbi = 0;
						break;
					}
					break;
				
				case "tuichuyouxi_anniu":
					Application.Quit();
					MonoBehaviour.print("退出游戏");
					break;
				
				case "shanchu_cundang":
					youxi.uigongneng.zhixing("shanchu_cundang_chuangkou");
					youxi.tianjia_yinxiao(youxi.qiehuan_chuangkou_yinxiao, 1, 1, null, gameObject, 0, 0, 0);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Answers the menu's clicks, then keeps the volume label and the on/off marks of music and
	/// monster voice in step with youxi and the save, as the pause window's chongzhi does.
	/// </summary>
	public virtual void Update()
	{
		shubiao_zhixing();
		yinliang_1.text = "" + youxi.yinliang;
		((Renderer)bgm_anniu_zhuangtai.GetComponent(typeof(Renderer))).material.mainTexture = huoqutietu(youxi.jilu.jilu_bgm_guanbi == 1L ? "anniu_kai" : "anniu_guan");
		((Renderer)guaiwuyuyin_anniu_zhuangtai.GetComponent(typeof(Renderer))).material.mainTexture = huoqutietu(youxi.jilu.jilu_guaiwuyuyin_guanbi == 1L ? "anniu_kai" : "anniu_guan");
	}

	public virtual void Main()
	{
		youxi = (youxi_jiaoben)GameObject.Find("youxi").GetComponent("youxi_jiaoben");
		// The menu camera is moved back to local z = -30, and it keeps its x and y.
		kaishi_shexiangji = transform.FindChild("kaishi_shexiangji").gameObject;
		var weizhi = kaishi_shexiangji.transform.localPosition;
		weizhi.z = -30;
		kaishi_shexiangji.transform.localPosition = weizhi;

		yinliang_1 = (TextMesh)transform.FindChild("caidan_3d/yinliang_anniu/yinliang_1").gameObject.GetComponent(typeof(TextMesh));
		guaiwuyuyin_anniu_zhuangtai = transform.FindChild("caidan_3d/guaiwuyuyin_anniu/guaiwuyuyin_anniu_zhuangtai").gameObject;
		bgm_anniu_zhuangtai = transform.FindChild("caidan_3d/bgm_anniu/bgm_anniu_zhuangtai").gameObject;
	}
}
