/*
 * Drives a pop-up end-of-battle panel. The panel opens from a near-zero scale and grows each
 * frame. Update recomputes the revive cost from youxi.wujia, writes localized labels for the
 * revive and exit buttons, and handles left clicks by raycasting from the panel's own camera. The
 * exit button clears the battle and opens the level-select window. The revive button spends coins
 * to restore four characters at half health and return to the play screen. Main must run before
 * Update, because it sets cam and the button fields.
 */
using System;
using UnityEngine;

[Serializable]
public class jiesuan_jiaoben : MonoBehaviour
{
	#region Fields
	public youxi_jiaoben youxi;
	public UnityEngine.GameObject fuhuo_anniu;
	public UnityEngine.GameObject tuichu_guanka_anniu;
	public UnityEngine.RaycastHit hit;
	public UnityEngine.Camera cam;
	public float fuhuo_xuyao_jinbi;
	#endregion/Fields

	#region Methodss
	/// <summary>
	/// Returns its argument unchanged. Callers cast the float cost with (long) first, which
	/// truncates toward zero, so 1500.7 is shown as 1500.
	/// </summary>
	public virtual long to_long(long a)
	{
		return a;
	}

	public virtual int to_int(int a)
	{
		return a;
	}

	/// <summary>
	/// Each child is checked before its GameObject is taken. A panel without one of the buttons
	/// leaves that field null, and xianshi_anniu_tishi skips it.
	/// </summary>
	public virtual void chushihua_anniu()
	{
		if (gameObject.transform.FindChild("fuhuo_anniu") != null)
		{
			fuhuo_anniu = gameObject.transform.FindChild("fuhuo_anniu").gameObject;
		}
		if (gameObject.transform.FindChild("tuichu_guanka_anniu") != null)
		{
			tuichu_guanka_anniu = gameObject.transform.FindChild("tuichu_guanka_anniu").gameObject;
		}
	}

	/// <summary>
	/// The revive label embeds the current cost, so Update rebuilds it every frame to follow wujia
	/// and yuyanid. A yuyanid outside 0 to 4 leaves both labels untouched.
	/// </summary>
	public virtual void xianshi_anniu_tishi()
	{
		if (fuhuo_anniu != null)
		{
			if (youxi.yuyanid == 0)
			{
				((UnityEngine.TextMesh)fuhuo_anniu.GetComponent(typeof(UnityEngine.TextMesh))).text = "复活\n需要$ x " + to_long((long)fuhuo_xuyao_jinbi);
			}
			else
			{
				if (youxi.yuyanid == 1)
				{
					((UnityEngine.TextMesh)fuhuo_anniu.GetComponent(typeof(UnityEngine.TextMesh))).text = "Resurrect\nNeed $ x " + to_long((long)fuhuo_xuyao_jinbi);
				}
				else
				{
					if (youxi.yuyanid == 2)
					{
						((UnityEngine.TextMesh)fuhuo_anniu.GetComponent(typeof(UnityEngine.TextMesh))).text = ("復活\n$ x " + to_long((long)fuhuo_xuyao_jinbi)) + "必要";
					}
					else
					{
						if (youxi.yuyanid == 3)
						{
							((UnityEngine.TextMesh)fuhuo_anniu.GetComponent(typeof(UnityEngine.TextMesh))).text = "Воскресший\nНужны $ x " + to_long((long)fuhuo_xuyao_jinbi);
						}
						else
						{
							if (youxi.yuyanid == 4)
							{
								((UnityEngine.TextMesh)fuhuo_anniu.GetComponent(typeof(UnityEngine.TextMesh))).text = ("부활\n$ x " + to_long((long)fuhuo_xuyao_jinbi)) + "필요";
							}
						}
					}
				}
			}
		}
		if (tuichu_guanka_anniu != null)
		{
			if (youxi.yuyanid == 0)
			{
				((UnityEngine.TextMesh)tuichu_guanka_anniu.GetComponent(typeof(UnityEngine.TextMesh))).text = "退出战斗";
			}
			else
			{
				if (youxi.yuyanid == 1)
				{
					((UnityEngine.TextMesh)tuichu_guanka_anniu.GetComponent(typeof(UnityEngine.TextMesh))).text = "Exit battle";
				}
				else
				{
					if (youxi.yuyanid == 2)
					{
						((UnityEngine.TextMesh)tuichu_guanka_anniu.GetComponent(typeof(UnityEngine.TextMesh))).text = "バトル終了";
					}
					else
					{
						if (youxi.yuyanid == 3)
						{
							((UnityEngine.TextMesh)tuichu_guanka_anniu.GetComponent(typeof(UnityEngine.TextMesh))).text = "Выйти из битвы";
						}
						else
						{
							if (youxi.yuyanid == 4)
							{
								((UnityEngine.TextMesh)tuichu_guanka_anniu.GetComponent(typeof(UnityEngine.TextMesh))).text = "전투 종료";
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Shrinks x and y to 0.001 so the panel can open from nothing. Update then adds 0.03 per frame
	/// while x is below 1. That takes 34 frames and stops at about 1.021, a slight overshoot.
	/// </summary>
	public virtual void chushihua()
	{
		UnityEngine.Vector3 scale = transform.localScale;
		// localScale is returned as a struct copy, so each axis is read, edited and written back
		// in turn.
		scale.x = 0.001f;
		transform.localScale = scale;
		scale = transform.localScale;
		scale.y = 0.001f;
		transform.localScale = scale;
	}

	public virtual void shubiao_zhixing()
	{
		if (UnityEngine.Input.GetMouseButtonDown(0))
		{
			// The ray reaches 1000 units from cam, the child camera found in Main. Hits on
			// colliders not tagged jiesuan are ignored, so other scene objects under the cursor
			// cannot trigger the buttons.
			if (UnityEngine.Physics.Raycast(cam.ScreenPointToRay(UnityEngine.Input.mousePosition), out hit, 1000))
			{
				if (hit.collider.tag != "jiesuan")
				{
					return;
				}
				string colliderName = hit.collider.name;
				switch (colliderName)
				{
					case "tuichu_guanka_anniu":
					{
						// Battle objects are cleared before the level-select window opens, and the
						// challenge flag gk.tiaozhan is then turned off.
						youxi.qingkong();
						youxi.uigongneng.zhixing("xuanguanka_chuangkou");
						youxi.gk.tiaozhan = false;
						break;
					}
					case "fuhuo_anniu":
					{
						fuhuo();
						break;
					}
				}
			}
		}
	}

	public virtual void Update()
	{
		// Re-fetches youxi if it is still null, because every step below dereferences it.
		if (youxi == null)
		{
			youxi = ((youxi_jiaoben)UnityEngine.GameObject.Find("youxi").GetComponent("youxi_jiaoben"));
		}
		// Only x is tested, but y is grown by the same step, so both axes stay equal after
		// chushihua sets them together.
		if (gameObject.transform.localScale.x < 1)
		{
			float newX = gameObject.transform.localScale.x + 0.03f;
			UnityEngine.Vector3 scale = gameObject.transform.localScale;
			scale.x = newX;
			gameObject.transform.localScale = scale;
			float newY = gameObject.transform.localScale.y + 0.03f;
			scale = gameObject.transform.localScale;
			scale.y = newY;
			gameObject.transform.localScale = scale;
		}
		// The cost is computed first, so the label and the click handler in this same frame both
		// see the current cost.
		fuhuo_xuyao_jinbi_jisuan();
		xianshi_anniu_tishi();
		shubiao_zhixing();
	}

	public virtual void fuhuo_xuyao_jinbi_jisuan()
	{
		// Charges 1000 coins per unit of wujia, so a wujia of 2.5 gives 2500.
		fuhuo_xuyao_jinbi = 1000 * youxi.wujia;
	}

	public virtual void fuhuo()
	{
		fuhuo_xuyao_jinbi_jisuan();
		// With too few coins nothing changes, and the click has no visible effect.
		if (youxi.jinbi >= fuhuo_xuyao_jinbi)
		{
			youxi.qingkong();
			// Indices 0 to 3 are each reset, then given half their zuidahp, so a maximum of 400
			// gives 200. HP is assigned after juese_chongzhi1, so the half value replaces whatever
			// the reset left.
			youxi.p_shuxing[0].juese_chongzhi1();
			youxi.p_shuxing[0].hp = (youxi.p_shuxing[0].zuidahp * 0.5f);
			youxi.p_shuxing[1].juese_chongzhi1();
			youxi.p_shuxing[1].hp = (youxi.p_shuxing[1].zuidahp * 0.5f);
			youxi.p_shuxing[2].juese_chongzhi1();
			youxi.p_shuxing[2].hp = (youxi.p_shuxing[2].zuidahp * 0.5f);
			youxi.p_shuxing[3].juese_chongzhi1();
			youxi.p_shuxing[3].hp = (youxi.p_shuxing[3].zuidahp * 0.5f);
			youxi.uigongneng.zhixing("jinru_saoleijiemian");
			// The coins are deducted only inside this branch, after the screen switch, using the
			// cost computed just before the check.
			youxi.jinbi = (youxi.jinbi - fuhuo_xuyao_jinbi);
			youxi.qiehuanbgm(1);
		}
		fuhuo_xuyao_jinbi_jisuan();
	}

	public virtual void Main()
	{
		chushihua_anniu();
		// FindChild returns null if the panel has no child named Camera, and this line then
		// throws.
		cam = ((UnityEngine.Camera)transform.FindChild("Camera").GetComponent(typeof(UnityEngine.Camera)));
	}
	#endregion/Methodss
}
