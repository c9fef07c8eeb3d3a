/*
 * Runs a menu window with a back button, coin and xingyu counters and a hover tooltip. Main must
 * run first, because it finds youxi and the named children, and the other methods read those
 * fields. Each frame, Update handles clicks, rewrites the counters and relabels the back button
 * for the current language. LateUpdate then keeps the tooltip inside its box and shrinks it once
 * xianshi_tianfu_xuanfu_tishi stops being called. The tooltip object and the xuanfu_cd countdown
 * are shared between these two paths.
 */
using UnityEngine;

[System.Serializable]
public class xuantianfu_chuangkou_jiaoben : MonoBehaviour {
	public youxi_jiaoben youxi;
	public GameObject tianfu_xuanfu_tishi;
	public TextMesh fanhui_anniu;
	    /// <summary>
	    /// Frames left before the tooltip shrinks. Each show sets it to 10 and each LateUpdate
	    /// lowers it by one, so shrinking starts 10 frames after the last show.
	    /// </summary>
	    public int xuanfu_cd;
	    public Camera cam;
	    public TextMesh jinbi_tishi;
	    public TextMesh xingyu_shuliang_tishi;
		
	public virtual long to_long( long a )
	{
		return a;
	}
	
	public virtual int to_int( int a )
	{
		return a;
	}

	public virtual Texture huoqutietu( string tietumingzi )
	{
		return ((Texture)(Resources.Load(tietumingzi, typeof(Texture))));
	}

	public virtual void xianshi_fanhui_anniu_tishi(  )
	{
		// yuyanid 0 to 4 each get a label. Any other value leaves the previous text in place.
		if ( youxi.yuyanid == 0 )
		{
			fanhui_anniu.text = "返回上级菜单";
		}
		else if ( youxi.yuyanid == 1 )
		{
			fanhui_anniu.text = "Previous menu";
		}
		else if ( youxi.yuyanid == 2 )
		{
			fanhui_anniu.text = "前のメニュー";
		}
		else if ( youxi.yuyanid == 3 )
		{
			fanhui_anniu.text = "Предыдущее меню";
		}
		else if ( youxi.yuyanid == 4 )
		{
			fanhui_anniu.text = "이전 메뉴";
		}
	}

	public virtual void Update(  )
	{
		shubiao_zhixing();
		xianshi_tishi();
		xianshi_fanhui_anniu_tishi();
	}

	public virtual void LateUpdate(  )
	{
		// LateUpdate runs after every Update in the frame, so a position set while hovering is
		// clamped before rendering.
		tianfu_xuanfu_tishi_yunxing();
	}

	public virtual void tianfu_xuanfu_tishi_yunxing(  )
	{
		Vector3 you_weizhi;
		Vector3 zuo_weizhi;
		Vector3 shang_weizhi;
		Vector3 xia_weizhi;
		float suofang_x;
		Vector3 suofang;
		float suofang_y;
		// Each axis is clamped on its own, x to ±7.4 and y to ±3.45. For example, a local position
		// of (9, -5) becomes (7.4, -3.45).
		if ( (tianfu_xuanfu_tishi.transform.localPosition.x) > (7.4F) )
		{
			you_weizhi = tianfu_xuanfu_tishi.transform.localPosition;
			you_weizhi.x = 7.4F;
			tianfu_xuanfu_tishi.transform.localPosition = you_weizhi;
		}
		else if ( (tianfu_xuanfu_tishi.transform.localPosition.x) < (-7.4F) )
		{
			zuo_weizhi = tianfu_xuanfu_tishi.transform.localPosition;
			zuo_weizhi.x = -7.4F;
			tianfu_xuanfu_tishi.transform.localPosition = zuo_weizhi;
		}
		if ( (tianfu_xuanfu_tishi.transform.localPosition.y) > (3.45F) )
		{
			shang_weizhi = tianfu_xuanfu_tishi.transform.localPosition;
			shang_weizhi.y = 3.45F;
			tianfu_xuanfu_tishi.transform.localPosition = shang_weizhi;
		}
		else if ( (tianfu_xuanfu_tishi.transform.localPosition.y) < (-3.45F) )
		{
			xia_weizhi = tianfu_xuanfu_tishi.transform.localPosition;
			xia_weizhi.y = -3.45F;
			tianfu_xuanfu_tishi.transform.localPosition = xia_weizhi;
		}
		xuanfu_cd--;
		if ( xuanfu_cd <= 0 )
		{
		// Halves both axes each frame while x is above 0.001. Starting from 1, ten halvings give
		// about 0.00098, and the tooltip then stays that size until it is shown again.
		if ( (tianfu_xuanfu_tishi.transform.localScale.x) > (0.001F) )
		{
			suofang_x = (tianfu_xuanfu_tishi.transform.localScale.x) * 0.5F;
			suofang = tianfu_xuanfu_tishi.transform.localScale;
			suofang.x = suofang_x;
			tianfu_xuanfu_tishi.transform.localScale = suofang;
			suofang_y = (tianfu_xuanfu_tishi.transform.localScale.y) * 0.5F;
			suofang = tianfu_xuanfu_tishi.transform.localScale;
			suofang.y = suofang_y;
			tianfu_xuanfu_tishi.transform.localScale = suofang;
		}
		}
	}

	/// <summary>
	/// Puts the tooltip at x, y at full size with the picture named by tishi in the current
	/// language; LateUpdate keeps it in its box. Hovering calls this every frame.
	/// </summary>
	public virtual void xianshi_tianfu_xuanfu_tishi( float x, float y, string tishi )
	{
		Vector3 weizhi;
		Vector3 suofang;
		xuanfu_cd = 10;
		// x and y set the world position, but LateUpdate clamps the local position, so the box
		// limits apply in the parent's space.
		weizhi = tianfu_xuanfu_tishi.transform.position;
		weizhi.x = x;
		weizhi.y = y;
		tianfu_xuanfu_tishi.transform.position = weizhi;
		// The scale goes back to 1 before the texture is swapped. The path is
		// tianfu_xuanfu/<yuyanid>/<tishi>, so yuyanid 1 and tishi "a" load tianfu_xuanfu/1/a.
		suofang = tianfu_xuanfu_tishi.transform.localScale;
		suofang.x = 1F;
		suofang.y = 1F;
		tianfu_xuanfu_tishi.transform.localScale = suofang;
		((Renderer)(tianfu_xuanfu_tishi.GetComponent(typeof(Renderer)))).material.mainTexture = huoqutietu(("tianfu_xuanfu/") + (youxi.yuyanid) + ("/") + (tishi));
	}

	public virtual void chushihua(  )
	{
	}

	public virtual void shubiao_zhixing(  )
	{
		RaycastHit hit = new RaycastHit();
		if ( Input.GetMouseButtonDown(0) )
		{
			if ( (Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit, 1000)) && ((hit.collider.name) == ("fanhui_anniu_diban")) )
			{
				// In the xuanguan state the back button opens xuanguanka_chuangkou. In any other
				// state it runs jinru_saoleijiemian. The switch sound plays in both cases.
				if ( (youxi.zhuangbei.zhuangtai) == ("xuanguan") )
				{
					youxi.uigongneng.zhixing("xuanguanka_chuangkou");
				}
				else
				{
					youxi.uigongneng.zhixing("jinru_saoleijiemian");
				}
				youxi.tianjia_yinxiao((youxi.qiehuan_chuangkou_yinxiao), 1, 1, null, (gameObject), 0, 0, 0);
			}
		}
	}

	public virtual void xianshi_tishi(  )
	{
		jinbi_tishi.text = ("$ x") + (to_long((long)( youxi.jinbi )));
		xingyu_shuliang_tishi.text = ("x") + (to_long((long)( youxi.xingyu )));
	}

	public virtual void Main(  )
	{
		youxi = (youxi_jiaoben)(GameObject.Find("youxi").GetComponent("youxi_jiaoben"));
		tianfu_xuanfu_tishi = (((transform.FindChild("xuanfukuang"))).gameObject);
		fanhui_anniu = ((TextMesh)(((transform.FindChild("fanhui_anniu"))).gameObject.GetComponent(typeof(TextMesh))));
		cam = ((Camera)(((transform.FindChild("Camera")).GetComponent(typeof(Camera)))));
		jinbi_tishi = ((TextMesh)(((transform.FindChild("jinbi_tishi"))).gameObject.GetComponent(typeof(TextMesh))));
		xingyu_shuliang_tishi = ((TextMesh)(((transform.FindChild("xingyu_shuliang_tishi"))).gameObject.GetComponent(typeof(TextMesh))));
	}
}
