/*
 * Runs the challenge result window. Main wires the camera, tooltip, item icon and reward labels.
 * huode_jiangli then stores the coin and second-currency rewards and the won item's id. Each
 * frame, Update grows the window in from near zero and handles the pointer over the
 * "jiesuan_wupin" collider. Hovering shows the tooltip and a click leaves for stage select. Update
 * also fades the tooltip and rewrites the reward text in the current language.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public partial class tiaozhan_shengli_jiaoben : MonoBehaviour
{
	public youxi_jiaoben youxi;

	public RaycastHit hit;

	public Camera cam;

	public GameObject xuanfu;

	public GameObject tupian;
	
	public GameObject tiaozhan_daoju_tubiao;

	public long tiaozhan_daoju_bianhao;

	public int xuanfu_jishi;

	public int jiangli_jinbi;

	public int jiangli_xingyu;

	public TextMesh jiangli_tishi_jinbi;

	public TextMesh jiangli_tishi_xingyu;
	
	/// <summary>
	/// The upper bound is inclusive: r(2, 4) can return 4.
	/// </summary>
	public virtual int r(int r1, int r2)
	{
		return UnityEngine.Random.Range(r1, r2 + 1);
	}

	/// <summary>
	/// The resource path is the name prefixed with an empty string, so the name is used unchanged.
	/// </summary>
	public virtual Texture huoqutietu(string tietumingzi)
	{
		return (Texture)Resources.Load(RuntimeServices.op_Addition(string.Empty, tietumingzi), typeof(Texture));
	}

	public virtual long to_long(long a)
	{
		return a;
	}

	public virtual int to_int(int a)
	{
		return a;
	}

	public virtual void shubiao_zhixing()
	{
		// Only a collider tagged "jiesuan_wupin" under the pointer counts. A click clears the game
		// state, opens stage select, switches to music 1 and clears the challenge flag. Hovering
		// without a click keeps the tooltip open.
		if (Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit, 1000) &&
			hit.collider.tag == "jiesuan_wupin")
		{
			if (Input.GetMouseButtonDown(0))
			{
				youxi.qingkong();
				youxi.uigongneng.zhixing("xuanguanka_chuangkou");
				youxi.qiehuanbgm(1);
				youxi.gk.tiaozhan = false;
			}
			else
				xianshi_xuanfukuang(tiaozhan_daoju_bianhao);
		}
	}

	/// <summary>
	/// This shrinks the window in x and y only, to the size that Update grows it back from.
	/// </summary>
	public virtual void chushihua()
	{
		var suofang = transform.localScale;
		suofang.x = 0.001f;
		transform.localScale = suofang;
		suofang = transform.localScale;
		suofang.y = 0.001f;
		transform.localScale = suofang;
	}

	public virtual void Update()
	{
		// The window grows by 0.03 per frame, from 0.001 to 1 or more in 34 frames, and settles at
		// about 1.021.
		if (gameObject.transform.localScale.x < 1)
		{
			var suofang_x = gameObject.transform.localScale.x + 0.03f;
			var suofang = gameObject.transform.localScale;
			suofang.x = suofang_x;
			gameObject.transform.localScale = suofang;
			var suofang_y = gameObject.transform.localScale.y + 0.03f;
			suofang = gameObject.transform.localScale;
			suofang.y = suofang_y;
			gameObject.transform.localScale = suofang;
		}

		shubiao_zhixing();
		yincang_xuanfukuang();
		xianshi_jiangli_tishi();
	}

	public virtual void yincang_xuanfukuang()
	{
		// xianshi_xuanfukuang sets the timer to 10, and hovering refreshes it every frame. After
		// about 10 frames with no hover, the tooltip halves in size each frame, and 10 halvings
		// take it from 1 to about 0.00098.
		xuanfu_jishi--;
		if (xuanfu_jishi > 0)
			return;
		if (xuanfu.transform.localScale.x > 0.001f)
		{
			var suofang_x = xuanfu.transform.localScale.x * 0.5f;
			var suofang = xuanfu.transform.localScale;
			suofang.x = suofang_x;
			xuanfu.transform.localScale = suofang;
			var suofang_y = xuanfu.transform.localScale.y * 0.5f;
			suofang = xuanfu.transform.localScale;
			suofang.y = suofang_y;
			xuanfu.transform.localScale = suofang;
		}
	}

	/// <summary>
	/// Puts the won item's icon on the window: gear by its icon number (the id's digits 2 to 4),
	/// items by id; nothing for 0.
	/// </summary>
	public virtual void xianshi_tubiao()
	{
		((Renderer)tiaozhan_daoju_tubiao.GetComponent(typeof(Renderer))).material.mainTexture = youxi.zhuangbei.wupin_tietu(tiaozhan_daoju_bianhao);
	}

	/// <summary>
	/// Shows the tooltip at full size with the picture of the item id, in the current language.
	/// </summary>
	public virtual void xianshi_xuanfukuang(long id)
	{
		// Resetting the timer keeps the tooltip at full size while the pointer stays on the item.
		xuanfu_jishi = 10;
		var suofang = xuanfu.transform.localScale;
		suofang.x = 1;
		suofang.y = 1;
		xuanfu.transform.localScale = suofang;
		((Renderer)tupian.GetComponent(typeof(Renderer))).material.mainTexture = youxi.zhuangbei.xuanfu_tietu(id);
	}

	public virtual void chushihua_jiangli_tishi()
	{
		jiangli_tishi_jinbi =
			(TextMesh)
			gameObject.transform.FindChild("jiangli_tishi_jinbi").gameObject.GetComponent(
				typeof(TextMesh));
		jiangli_tishi_xingyu =
			(TextMesh)
			gameObject.transform.FindChild("jiangli_tishi_xingyu").gameObject.GetComponent(
				typeof(TextMesh));
	}

	/// <summary>
	/// The stored amounts are only shown by xianshi_jiangli_tishi on the next Update, but the icon
	/// changes at once.
	/// </summary>
	public virtual void huode_jiangli(int jinbi_shuliang, int xingyu_shuliang, long jiangli_daoju_bianhao)
	{
		jiangli_jinbi = jinbi_shuliang;
		jiangli_xingyu = xingyu_shuliang;
		tiaozhan_daoju_bianhao = jiangli_daoju_bianhao;
		xianshi_tubiao();
	}

	/// <summary>
	/// The text is rebuilt every frame. The score is cast to int and the wave is zhandou_id + 1.
	/// For example, in English with score 1234, zhandou_id 2 and 50 coins, it reads "Score:
	/// 1234\nCurrent wave: 3\n$  + 50".
	/// </summary>
	public virtual void xianshi_jiangli_tishi()
	{
		switch (RuntimeServices.EqualityOperator(youxi.yuyanid, Convert.ToInt64(0)))
		{
		case true:
			jiangli_tishi_jinbi.text = RuntimeServices.op_Addition("得分: ", (to_int((int)youxi.defen)));
			jiangli_tishi_jinbi.text = RuntimeServices.op_Addition(jiangli_tishi_jinbi.text, RuntimeServices.op_Addition("\n当前波数: ", youxi.gk.zhandou_id + 1));
			break;
		
		default:
		{
			if (youxi.yuyanid == 1L)
			{
				jiangli_tishi_jinbi.text = RuntimeServices.op_Addition("Score: ",
					(to_int((int)youxi.defen)));
				jiangli_tishi_jinbi.text = RuntimeServices.op_Addition(jiangli_tishi_jinbi.text,
					RuntimeServices.op_Addition("\nCurrent wave: ", youxi.gk.zhandou_id + 1));
			}
			else
			{
				if (youxi.yuyanid == 2L)
				{
					jiangli_tishi_jinbi.text = RuntimeServices.op_Addition("スコア: ",
						(to_int((int)youxi.defen)));
					jiangli_tishi_jinbi.text = RuntimeServices.op_Addition(jiangli_tishi_jinbi.text,
						RuntimeServices.op_Addition("\n現在の敵の波: ",
							youxi.gk.zhandou_id + 1));
				}
				else
				{
					if (youxi.yuyanid == 3L)
					{
						jiangli_tishi_jinbi.text = RuntimeServices.op_Addition("фракция: ",
							(to_int((int)youxi.defen)));
						jiangli_tishi_jinbi.text = RuntimeServices.op_Addition(jiangli_tishi_jinbi.text,
							RuntimeServices.op_Addition("\nТекущее количество волну: ",
								youxi.gk.zhandou_id + 1));
					}
					else
					{
						if (youxi.yuyanid == 4L)
						{
							jiangli_tishi_jinbi.text = RuntimeServices.op_Addition("점수: ",
								(to_int((int)youxi.defen)));
							jiangli_tishi_jinbi.text = RuntimeServices.op_Addition(jiangli_tishi_jinbi.text,
								RuntimeServices.op_Addition("\n파도의 현재 양: ",
									youxi.gk.zhandou_id + 1));
						}
					}
				}
			}
			break;
		}
		}

		// The coin line is added after whichever language header was written, and the second
		// reward has its own label.
		jiangli_tishi_jinbi.text = RuntimeServices.op_Addition(jiangli_tishi_jinbi.text,
			RuntimeServices.op_Addition("\n$  + ",
				jiangli_jinbi));
		jiangli_tishi_xingyu.text =RuntimeServices.op_Addition("+ ",
			jiangli_xingyu);
	}

	public virtual void Main()
	{
		youxi = (youxi_jiaoben)GameObject.Find("youxi").GetComponent("youxi_jiaoben");
		cam =
			(Camera)
			transform.FindChild("Camera").gameObject.GetComponent(
				typeof(Camera));
		xuanfu = gameObject.transform.FindChild("xuanfu").gameObject;
		tupian = gameObject.transform.FindChild("xuanfu/tupian").gameObject;
		tiaozhan_daoju_tubiao = gameObject.transform.FindChild("tiaozhan_daoju_tubiao").gameObject;
		// With the timer at 0, the tooltip starts shrinking on the first Update unless the item is
		// hovered.
		xuanfu_jishi = 0;
		chushihua_jiangli_tishi();
	}
}
