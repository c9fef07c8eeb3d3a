/*
 * Runs a victory results panel with four loot slots: a normal or boss roll fills diaoluo_bianhao
 * with packed ids, paints each slot's icon, then lays the slots out along x. Each frame Update
 * grows the panel in from near-zero scale, spawns explosions while the game's lording_cd is above
 * 100 and the selected skill has id 1000, then handles the mouse, ages the tooltip and rewrites
 * the reward text. Hovering a filled slot shows a tooltip, and clicking one changes progress and
 * difficulty or opens another window, then hands the id to shiqu. Main finds the child objects and
 * allocates the slot array, so it has to run before Update or any roll.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public partial class jiesuan_shengli_jiaoben :MonoBehaviour
{

	public youxi_jiaoben youxi;
	/// <summary>
	/// Shared by every raycast in shubiao_zhixing and read only right after the cast that fills it.
	/// </summary>
	public RaycastHit hit;
	public Camera cam;
	public GameObject xuanfu;
	public GameObject tupian;
	/// <summary>
	/// Four slots, matched by index to the children jiesuan_shengli_tubiao0..3 and to
	/// diaoluo_bianhao.
	/// </summary>
	public GameObject[] jiesuan_shengli_tubiao;
	/// <summary>
	/// Loot id per slot, where 0 means empty: clicks and hovers skip such a slot and shiqu ignores
	/// it.
	/// </summary>
	public long[] diaoluo_bianhao;
	/// <summary>
	/// Frames left before the tooltip starts shrinking; hovering a filled slot resets it to 10.
	/// </summary>
	public int xuanfu_jishi;
	public int jiangli_jinbi;
	public int jiangli_xingyu;
	public TextMesh jiangli_tishi_jinbi;
	public TextMesh jiangli_tishi_xingyu;
	/// <summary>
	/// Unity's integer Random.Range excludes its upper bound, so the +1 makes r inclusive: r(0,1)
	/// gives 0 or 1 and r(1,24) gives one of 24 values.
	/// </summary>
	public virtual int r(int r1,int r2)
	{
		return UnityEngine.Random.Range(r1,r2+ 1);
	}

	public virtual Texture huoqutietu(string tietumingzi)
	{
		// Resources.Load returns null when no Texture matches the path.
		return (Texture)Resources.Load(string.Empty + tietumingzi,typeof(Texture));
	}

	/// <summary>
	/// Slots 0 and 3 stay empty, slot 1 is a coin flip between an item and a weapon, and slot 2 a
	/// coin flip between an item and armor. Gear level runs from stage/3+1 to stage/1.2+1, so stage
	/// 9 gives 4 to 8.
	/// </summary>
	public virtual void shuachu_putong()
	{
		diaoluo_bianhao[0]= 0L;
		if (r(0,1)== 1)
		{
			diaoluo_bianhao[1]= diaoluo_daoju(youxi.dangqian_guanka_id);
		}else
		{
			diaoluo_bianhao[1]= diaoluo_wuqi(r(youxi.dangqian_guanka_id/ 3+ 1,(int)(youxi.dangqian_guanka_id/ 1.2f+ 1)));
		}
		if (r(0,1)== 1)
		{
			diaoluo_bianhao[2]= diaoluo_daoju(youxi.dangqian_guanka_id);
		}else
		{
			diaoluo_bianhao[2]= diaoluo_hujia(r(youxi.dangqian_guanka_id/ 3+ 1,(int)(youxi.dangqian_guanka_id/ 1.2f+ 1)));
		}
		diaoluo_bianhao[3]= 0L;
		// Icons are painted first and layout then moves only x.
		xianshi_tubiao();
		tubiao_weizhi("yiban");
	}

	public virtual void shuachu_boss()
	{
		// Every slot is filled, with levels from stage to stage+3, so stage 9 rolls 9 to 12.
		diaoluo_bianhao[0]= diaoluo_wuqi(r(youxi.dangqian_guanka_id,youxi.dangqian_guanka_id+ 3));
		diaoluo_bianhao[1]= diaoluo_wuqi(r(youxi.dangqian_guanka_id,youxi.dangqian_guanka_id+ 3));
		diaoluo_bianhao[2]= diaoluo_hujia(r(youxi.dangqian_guanka_id,youxi.dangqian_guanka_id+ 3));
		diaoluo_bianhao[3]= diaoluo_daoju(r(youxi.dangqian_guanka_id,youxi.dangqian_guanka_id+ 3));
		xianshi_tubiao();
		tubiao_weizhi("suiji");
	}

	/// <summary>
	/// Only x changes; y and z keep their current values, and an unknown mode does nothing.
	/// </summary>
	public virtual void tubiao_weizhi(string moshi)
	{
		if (moshi == "yiban")
		{
			Vector3 weizhi;
			weizhi= jiesuan_shengli_tubiao[0].transform.localPosition;
			weizhi.x = -1.8f;
			jiesuan_shengli_tubiao[0].transform.localPosition = weizhi;
			weizhi= jiesuan_shengli_tubiao[1].transform.localPosition;
			weizhi.x = -0.6f;
			jiesuan_shengli_tubiao[1].transform.localPosition = weizhi;
			weizhi= jiesuan_shengli_tubiao[2].transform.localPosition;
			weizhi.x = 0.6f;
			jiesuan_shengli_tubiao[2].transform.localPosition = weizhi;
			weizhi= jiesuan_shengli_tubiao[3].transform.localPosition;
			weizhi.x = 1.8f;
			jiesuan_shengli_tubiao[3].transform.localPosition = weizhi;
		}else if (moshi == "suiji")
		{
			int[] a;
			int b;
			a= new int[4];
			// b picks one of four fixed orders rather than a full shuffle; a[k] is the slot placed
			// at the k-th x position.
			b= r(0,3);
			if (b == 0)
			{
				a[0]= 0;
				a[1]= 1;
				a[2]= 2;
				a[3]= 3;
			}else if (b == 1)
			{
				a[0]= 3;
				a[1]= 2;
				a[2]= 1;
				a[3]= 0;
			}else if (b == 2)
			{
				a[0]= 2;
				a[1]= 0;
				a[2]= 1;
				a[3]= 3;
			}else if (b == 3)
			{
				a[0]= 1;
				a[1]= 3;
				a[2]= 0;
				a[3]= 2;
			}
			Vector3 weizhi;
			weizhi= jiesuan_shengli_tubiao[a[0]].transform.localPosition;
			weizhi.x = -1.8f;
			jiesuan_shengli_tubiao[a[0]].transform.localPosition = weizhi;
			weizhi= jiesuan_shengli_tubiao[a[1]].transform.localPosition;
			weizhi.x = -0.6f;
			jiesuan_shengli_tubiao[a[1]].transform.localPosition = weizhi;
			weizhi= jiesuan_shengli_tubiao[a[2]].transform.localPosition;
			weizhi.x = 0.6f;
			jiesuan_shengli_tubiao[a[2]].transform.localPosition = weizhi;
			weizhi= jiesuan_shengli_tubiao[a[3]].transform.localPosition;
			weizhi.x = 1.8f;
			jiesuan_shengli_tubiao[a[3]].transform.localPosition = weizhi;
		}else if (moshi == "yiban_2ge")
		{
			int c;
			c= 0;
			int d;
			// Packs filled slots leftward in steps of 1.2 and parks empty ones at x = 500. With
			// only slots 1 and 2 filled, they land at -1.8 and -0.6.
			for(d= 0;d < 4;d++)
			{
				if (diaoluo_bianhao[d]!= 0)
				{
					Vector3 weizhi;
					weizhi= jiesuan_shengli_tubiao[d].transform.localPosition;
					weizhi.x = -1.8f+ c* 1.2f;
					jiesuan_shengli_tubiao[d].transform.localPosition = weizhi;
					c++;
				}else
				{
					Vector3 weizhi;
					weizhi= jiesuan_shengli_tubiao[d].transform.localPosition;
					weizhi.x = 500;
					jiesuan_shengli_tubiao[d].transform.localPosition = weizhi;
				}
			}
		}else if (moshi == "yiban_1ge")
		{
			// Shows slot 0 at the left and parks the other three at x = 500.
			Vector3 weizhi;
			weizhi= jiesuan_shengli_tubiao[0].transform.localPosition;
			weizhi.x = -1.8f;
			jiesuan_shengli_tubiao[0].transform.localPosition = weizhi;
			weizhi= jiesuan_shengli_tubiao[1].transform.localPosition;
			weizhi.x = 500;
			jiesuan_shengli_tubiao[1].transform.localPosition = weizhi;
			weizhi= jiesuan_shengli_tubiao[2].transform.localPosition;
			weizhi.x = 500;
			jiesuan_shengli_tubiao[2].transform.localPosition = weizhi;
			weizhi= jiesuan_shengli_tubiao[3].transform.localPosition;
			weizhi.x = 500;
			jiesuan_shengli_tubiao[3].transform.localPosition = weizhi;
		}
	}

	public virtual void shubiao_zhixing()
	{
		// Casts up to 1000 units from the mouse and counts only colliders tagged jiesuan_wupin.
		// The slot is found by matching the collider name to jiesuan_shengli_tubiao plus its
		// index.
		if (Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition),out hit,1000)&& hit.collider.tag == "jiesuan_wupin")
		{
			if (Input.GetMouseButtonDown(0))
			{
				for(int a= 0;a < 4;a++)
				{
					if (hit.collider.name == RuntimeServices.op_Addition("jiesuan_shengli_tubiao",a))
					{
						// An empty slot matches no other name, so the loop runs out and the click
						// does nothing.
						if (diaoluo_bianhao[a]== 0)
						{
							continue;
						};
						// With skill 1000 selected, a first clear of this stage records it and
						// adds 150 difficulty. A replay lowers positive difficulty by 20 and
						// raises zero or negative difficulty by 20, and nandu_fanwei then runs on
						// the result.
						if (youxi.jinengshu.jineng_fangkuai_shuxing[youxi.jinengshu.dangqianxuanzhong].id == 1000)
						{
							if (youxi.wancheng_guanka_id < youxi.dangqian_guanka_id)
							{
								youxi.wancheng_guanka_id = youxi.dangqian_guanka_id;
								youxi.nandu = youxi.nandu+ 150;
							}else if (youxi.nandu > 0)
							{
								youxi.nandu = youxi.nandu- 20;
							}else
							{
								youxi.nandu = youxi.nandu+ 20;
							};youxi.nandu_fanwei();
							youxi.uigongneng.zhixing("xuanguanka_chuangkou");
							youxi.qiehuanbgm(1);
						}else
						{
							youxi.uigongneng.zhixing("xuantianfu_chuangkou");
							youxi.qiehuanbgm(1);
						};shiqu(diaoluo_bianhao[a]);
						return;
					}
				}
			}else
			{
				// Hovering calls xianshi_xuanfukuang on every frame the pointer stays on a filled
				// slot.
				for(int b= 0;b < 4;b++)
				{
					if (hit.collider.name == RuntimeServices.op_Addition("jiesuan_shengli_tubiao",b))
					{
						if (diaoluo_bianhao[b]== 0)
						{
							continue;
						};xianshi_xuanfukuang(diaoluo_bianhao[b]);
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Shrinks x and y to 0.001 so that Update grows the panel back. At +0.03 per frame it passes 1
	/// after 34 frames and ends near 1.021.
	/// </summary>
	public virtual void chushihua()
	{
		Vector3 suofang;
		suofang= this.transform.localScale;
		suofang.x = 0.001f;
		this.transform.localScale = suofang;
		suofang= this.transform.localScale;
		suofang.y = 0.001f;
		this.transform.localScale = suofang;
	}

	public virtual void Update()
	{
		// Only x is tested; y keeps pace because both are set and stepped by the same amounts.
		if (this.gameObject.transform.localScale.x < 1)
		{
			Vector3 suofang;
			suofang= this.gameObject.transform.localScale;
			suofang.x = this.gameObject.transform.localScale.x+ 0.03f;
			this.gameObject.transform.localScale = suofang;
			suofang= this.gameObject.transform.localScale;
			suofang.y = this.gameObject.transform.localScale.y+ 0.03f;
			this.gameObject.transform.localScale = suofang;
		};
		// Each frame spawns six explosion effects with random offsets and has a 1-in-10 chance of
		// an explosion sound. It also sets doudong to 5.
		if (youxi.lording_cd > 100)
		{
			if (youxi.jinengshu.jineng_fangkuai_shuxing[youxi.jinengshu.dangqianxuanzhong].id == 1000)
			{
				if (r(1,10)== 10)
				{
					youxi.tianjia_yinxiao("baozha",0.3f,r(9,15)/ 30f,null,this.gameObject,0,0,0);
				};youxi.tianjia_texiao(this.gameObject,"texiao2/baozha",youxi.gameObject,r(-500,1500),r(0,800),r(100,500),this.transform.rotation);
				youxi.tianjia_texiao(this.gameObject,"texiao2/baozha",youxi.gameObject,r(-500,1500),r(0,800),r(100,500),this.transform.rotation);
				youxi.tianjia_texiao(this.gameObject,"texiao2/baozha",youxi.gameObject,r(-500,1500),r(0,800),r(100,500),this.transform.rotation);
				youxi.tianjia_texiao(this.gameObject,"texiao2/baozha",youxi.gameObject,r(-500,1500),r(0,800),r(100,500),this.transform.rotation);
				youxi.tianjia_texiao(this.gameObject,"texiao2/baozha",youxi.gameObject,r(-500,1500),r(0,800),r(100,500),this.transform.rotation);
				youxi.tianjia_texiao(this.gameObject,"texiao2/baozha",youxi.gameObject,r(-500,1500),r(0,800),r(100,500),this.transform.rotation);
				youxi.doudong = 5;
			}
		};shubiao_zhixing();
		yincang_xuanfukuang();
		xianshi_jiangli_tishi();
	}

	/// <summary>
	/// Item ids from diaoluo_daoju all carry +100000, and weapon and armor ids start at 10^18, so
	/// this test passes every drop except an empty slot. The claim goes to the bag, then the skill
	/// grid, then jilu, in that order.
	/// </summary>
	public virtual void shiqu(long id)
	{
		if (id >= 100000)
		{
			youxi.zhuangbei.shiqu_jinbeibao(id);
			youxi.jinengshu.zhandouhou_xiugai_gezi(id);
			youxi.jilu.congyouxizhongduqu();
		}
	}

	/// <summary>
	/// Puts each slot's loot icon on it: gear by its icon number (the id's digits 2 to 4), items
	/// by id. An empty slot (0) shows nothing.
	/// </summary>
	public virtual void xianshi_tubiao()
	{
		for(int a= 0;a < 4;a++)
		{
			((Renderer)jiesuan_shengli_tubiao[a].GetComponent(typeof(Renderer))).material.mainTexture = youxi.zhuangbei.wupin_tietu(diaoluo_bianhao[a]);
		}
	}

	/// <summary>
	/// Shows the tooltip at full size with the picture of the item id, in the current language.
	/// Called every frame while hovering, so the timer only runs out once the pointer leaves.
	/// </summary>
	public virtual void xianshi_xuanfukuang(long id)
	{
		xuanfu_jishi= 10;
		Vector3 suofang;
		suofang= xuanfu.transform.localScale;
		suofang.x = 1;
		suofang.y = 1;
		xuanfu.transform.localScale = suofang;
		((Renderer)tupian.GetComponent(typeof(Renderer))).material.mainTexture = youxi.zhuangbei.xuanfu_tietu(id);
	}

	/// <summary>
	/// Counts down each frame, and once the count reaches 0 it halves the tooltip's size each frame
	/// while it is above 0.001. From 1 that takes 10 halvings (1/1024). The count keeps falling
	/// below zero.
	/// </summary>
	public virtual void yincang_xuanfukuang()
	{
		xuanfu_jishi--;
		if (xuanfu_jishi > 0)
		{
			return;
		};
		if (xuanfu.transform.localScale.x > 0.001f)
		{
			Vector3 suofang;
			suofang= xuanfu.transform.localScale;
			suofang.x = xuanfu.transform.localScale.x* 0.5f;
			xuanfu.transform.localScale = suofang;
			suofang= xuanfu.transform.localScale;
			suofang.y = xuanfu.transform.localScale.y* 0.5f;
			xuanfu.transform.localScale = suofang;
		}
	}

	/// <summary>
	/// Six stats share a budget of lv*12 through random weights of 30 to 99. Each stat is
	/// (int)(lv*12/sum*weight) and is capped at 99 so it fits its two digits. With lv 5 and all
	/// weights 50, the sum is 300 and each stat is 10.
	/// </summary>
	public virtual long diaoluo_wuqi(int lv)
	{
		if (lv < 1)
		{
			lv= 1;
		};int[] duoshu = null;
		duoshu = new int[6];
		int duoliang = 6;
		int fenmu;
		fenmu= 0;
		int idx;
		for(idx= 0;idx < duoliang; idx++)
		{
			duoshu[idx]= r(30,99);
			fenmu+= duoshu[idx];
		}
		for(idx= 0;idx < duoliang; idx++)
		{
			duoshu[idx]= (int)(lv* 12f/ fenmu* duoshu[idx]);
			if (duoshu[idx] > 99)
			{
				duoshu[idx]= 99;
			}
		}
		long id;
		// The leading 1 at 10^18 sits above all fields. Stat i fills digits 2i and 2i+1, so the
		// six stats take the low 12 digits.
		id= 1000000000000000000;
		for(idx= 0;idx < duoliang; idx++)
		{
			id+= (long)duoshu[idx]* (long)UnityEngine.Mathf.Pow(10,idx* 2);
		}
		float pinzhi;
		// Quality grows by 0.1 per level, is clamped to 1..3, and is truncated when added.
		pinzhi= lv* 0.1f+ 1;
		if (!(pinzhi >= 1))
		{
			pinzhi= 1;
		}
		if (!(pinzhi <= 3))
		{
			pinzhi= 3;
		}
		long item_id;
		// Type code 10..13 times 10 plus quality gives 101..133, stored in digits 15 to 17. With
		// lv 5 (quality 1.5) and a roll of 2, 121.5 truncates to 121.
		item_id= (long)((r(0,3)+ 10)* 10+ pinzhi);
		id+= item_id* 1000000000000000L;
		return id;
	}

	/// <summary>
	/// Three stats come from a budget of lv*3, each capped at 50 and given three digits (10^0,
	/// 10^3, 10^6). Type code 50..55 makes the upper field 501..553, and lv is not raised to 1
	/// here.
	/// </summary>
	public virtual long diaoluo_hujia(int lv)
	{
		int[] duoshu = null;
		duoshu = new int[3];
		int duoliang;
		duoliang= 3;
		int fenmu;
		fenmu= 0;
		int idx;
		for(idx= 0;idx < duoliang; idx++)
		{
			duoshu[idx]= r(30,99);
			fenmu+= duoshu[idx];
		}
		for(idx= 0;idx < duoliang; idx++)
		{
			// With lv 10 and weights 40, 60 and 50 (sum 150), the stats come out as 8, 12 and 10.
			duoshu[idx]= (int)(lv* 3f/ fenmu* duoshu[idx]);
			if (duoshu[idx] > 50)
			{
				duoshu[idx]= 50;
			}
		}
		long id;
		id= 1000000000000000000;
		for(idx= 0;idx < duoliang; idx++)
		{
			id+= (long)duoshu[idx]* (long)UnityEngine.Mathf.Pow(10,idx* 3);
		}
		float pinzhi;
		pinzhi= lv* 0.1f+ 1;
		if (!(pinzhi >= 1))
		{
			pinzhi= 1;
		}
		if (!(pinzhi <= 3))
		{
			pinzhi= 3;
		}
		long item_id;
		item_id= (long)((r(0,5)+ 50)* 10+ pinzhi);
		id+= item_id* 1000000000000000L;
		return id;
	}

	public virtual int diaoluo_daoju(int lv)
	{
		int id;
		id= 0;
		int daojubianhao;
		// The 24 outcomes map one to one, except that 160 and 210 each take two, so each of those
		// comes up 1 time in 12.
		daojubianhao= r(1,24);
		if (daojubianhao == 1)
		{
			id= 1;
		}else if (daojubianhao == 2)
		{
			id= 2;
		}else if (daojubianhao == 3)
		{
			id= 3;
		}else if (daojubianhao == 4)
		{
			id= 4;
		}else if (daojubianhao == 5)
		{
			id= 5;
		}else if (daojubianhao == 6)
		{
			id= 6;
		}else if (daojubianhao == 7)
		{
			id= 21;
		}else if (daojubianhao == 8)
		{
			id= 22;
		}else if (daojubianhao == 9)
		{
			id= 31;
		}else if (daojubianhao == 10)
		{
			id= 32;
		}else if (daojubianhao == 11)
		{
			id= 41;
		}else if (daojubianhao == 12)
		{
			id= 42;
		}else if (daojubianhao == 13)
		{
			id= 51;
		}else if (daojubianhao == 14)
		{
			id= 52;
		}else if (daojubianhao == 15)
		{
			id= 53;
		}else if (daojubianhao == 16)
		{
			id= 54;
		}else if (daojubianhao == 17)
		{
			id= 55;
		}else if (daojubianhao == 18)
		{
			id= 56;
		}else if (daojubianhao == 19)
		{
			id= 150;
		}else if (daojubianhao == 20)
		{
			id= 160;
		}else if (daojubianhao == 21)
		{
			id= 160;
		}else if (daojubianhao == 22)
		{
			id= 210;
		}else if (daojubianhao == 23)
		{
			id= 210;
		}else if (daojubianhao == 24)
		{
			id= 261;
		};if (id == 150)
		{
			id+= r(1,youxi.dangqian_guanka_id/ 15+ 1);
			if (id > 153)
			{
				id= 153;
			}
		}else if (id == 160)
		{
			id+= youxi.dangqian_guanka_id/ 5+ 1;
			if (id > 165)
			{
				id= 165;
			}
		}else if (id == 210)
		{
			id+= youxi.dangqian_guanka_id/ 5+ 1;
			if (id > 215)
			{
				id= 215;
			}
		};id+= 100000;
		return id;
	}

	public virtual void chushihua_jiangli_tishi()
	{
		jiangli_tishi_jinbi = (TextMesh) this.gameObject.transform.FindChild("jiangli_tishi_jinbi").gameObject.GetComponent(typeof(TextMesh));
		jiangli_tishi_xingyu = (TextMesh) this.gameObject.transform.FindChild("jiangli_tishi_xingyu").gameObject.GetComponent(typeof(TextMesh));
	}

	public virtual void huode_jiangli(int jinbi_shuliang,int xingyu_shuliang)
	{
		jiangli_jinbi= jinbi_shuliang;
		jiangli_xingyu= xingyu_shuliang;
	}

	/// <summary>
	/// The text is rewritten every frame, so amounts stored by huode_jiangli show on the next
	/// Update.
	/// </summary>
	public virtual void xianshi_jiangli_tishi()
	{
		jiangli_tishi_jinbi.text = (RuntimeServices.op_Addition("$  + ",jiangli_jinbi));
		jiangli_tishi_xingyu.text = (RuntimeServices.op_Addition("+ ",jiangli_xingyu));
	}

	public virtual void Main()
	{
		youxi = (youxi_jiaoben)GameObject.Find("youxi").GetComponent("youxi_jiaoben");
		cam = (Camera) this.transform.FindChild("Camera").gameObject.GetComponent(typeof(Camera));
		xuanfu = this.gameObject.transform.FindChild("xuanfu").gameObject;
		tupian = this.gameObject.transform.FindChild("xuanfu/tupian").gameObject;
		jiesuan_shengli_tubiao = new GameObject[4]{this.gameObject.transform.FindChild("jiesuan_shengli_tubiao0").gameObject,this.gameObject.transform.FindChild("jiesuan_shengli_tubiao1").gameObject,this.gameObject.transform.FindChild("jiesuan_shengli_tubiao2").gameObject,this.gameObject.transform.FindChild("jiesuan_shengli_tubiao3").gameObject};
		diaoluo_bianhao = new long[4]{0,0,0,0};
		// A zero timer makes the first yincang_xuanfukuang call start shrinking the tooltip at
		// once.
		xuanfu_jishi = 0;
		chushihua_jiangli_tishi();
	}

}
