/*
 * Runs the capsule-draw window with six capsule models that spin together. Each frame, Update
 * advances shijian and calls niudan_yunxing. For shijian up to 160 that method speeds the spin up.
 * After that it slows the spin until the first capsule faces about 180 degrees, opens it, grows
 * the prize icon and, after a delay, returns to the stage-select window. huode_teshu_daoju picks
 * the prize from youxi.choujiang_cishu, and chushihua must run to start a new spin.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class niudan_chuangkou_jiaoben : MonoBehaviour
{
	public youxi_jiaoben youxi;

	public int shijian;

	public GameObject[] niuidan;

	public GameObject niudan_tubiao;

	public float sudu;

	public bool wancheng;
	
	/// <summary>
	/// The upper bound is inclusive: r(0, 5) can return 5.
	/// </summary>
	public virtual int r(int r1, int r2)
	{
		return UnityEngine.Random.Range(r1, r2 + 1);
	}

	public virtual void chushihua_diyici()
	{
		youxi = (youxi_jiaoben)GameObject.Find("youxi").GetComponent("youxi_jiaoben");
		// All six slots are found by global object name, and the rest of the class uses index 0 as
		// the capsule whose angle and animation drive the sequence.
		niuidan = new GameObject[6];
		niuidan[0] = GameObject.Find("niudan_donghua_0").gameObject;
		niuidan[1] = GameObject.Find("niudan_donghua_1").gameObject;
		niuidan[2] = GameObject.Find("niudan_donghua_2").gameObject;
		niuidan[3] = GameObject.Find("niudan_donghua_3").gameObject;
		niuidan[4] = GameObject.Find("niudan_donghua_4").gameObject;
		niuidan[5] = GameObject.Find("niudan_donghua_5").gameObject;
		niudan_tubiao = gameObject.transform.FindChild("Camera/niudan_tubiao").gameObject;
	}

	/// <summary>
	/// Starts the spin again from frame 0, with the prize icon shrunk away until the reveal.
	/// </summary>
	public virtual void chushihua()
	{
		// Setting shijian to 0 puts niudan_yunxing back into its spin-up phase.
		shijian = 0;
		sudu = 0;
		wancheng = false;
		var suofang = niudan_tubiao.transform.localScale;
		suofang.x = 0.001f;
		suofang.y = 0.001f;
		niudan_tubiao.transform.localScale = suofang;
	}

	/// <summary>
	/// Puts the prize's icon on the capsule window's icon, which grows in once the capsule opens.
	/// </summary>
	public virtual void xianshi_jiangpin(int bianhao)
	{
		((Renderer)niudan_tubiao.GetComponent(typeof(Renderer))).material.mainTexture = youxi.zhuangbei.wupin_tietu(bianhao);
	}

	/// <summary>
	/// Maps the draw count to a prize: 0 gives 200002 and 1 gives 200001. Counts 2–3, 4–5, 6–7 and
	/// 8–9 use suiji_teshu_daoju1 to 4, and counts 10 to 18 use suiji_teshu_daoju5. A negative
	/// count, or a count of 19 or more, gives 0.
	/// </summary>
	public virtual int huode_teshu_daoju()
	{
		int ri;

		switch (youxi.choujiang_cishu)
		{
		case 0:
			ri = 200002;
			break;
		
		case 1:
			ri = 200001;
			break;
		
		case 2:
			ri = youxi.suiji_teshu_daoju1();
			break;
		case 3:
			ri = youxi.suiji_teshu_daoju1();
			break;
		case 4:
			ri = youxi.suiji_teshu_daoju2();
			break;
		case 5:
			ri = youxi.suiji_teshu_daoju2();
			break;
		case 6:
			ri = youxi.suiji_teshu_daoju3();
			break;
		case 7:
			ri = youxi.suiji_teshu_daoju3();
			break;
		case 8:
			ri = youxi.suiji_teshu_daoju4();
			break;
		case 9:
			ri = youxi.suiji_teshu_daoju4();
			break;
		default:
		{
			// Only negative counts reach this branch below 10, because counts 0 to 9 have their
			// own cases.
			if (youxi.choujiang_cishu < 10)
				ri = 0;
			else
			{
				if (youxi.choujiang_cishu < 11)
					ri = youxi.suiji_teshu_daoju5();
				else
				{
					if (youxi.choujiang_cishu < 12)
						ri = youxi.suiji_teshu_daoju5();
					else
					{
						if (youxi.choujiang_cishu < 13)
							ri = youxi.suiji_teshu_daoju5();
						else
						{
							if (youxi.choujiang_cishu < 14)
								ri = youxi.suiji_teshu_daoju5();
							else
							{
								if (youxi.choujiang_cishu < 15)
									ri = youxi.suiji_teshu_daoju5();
								else
								{
									if (youxi.choujiang_cishu < 16)
										ri = youxi.suiji_teshu_daoju5();
									else
									{
										if (youxi.choujiang_cishu < 17)
											ri = youxi.suiji_teshu_daoju5();
										else
										{
											if (youxi.choujiang_cishu < 18)
												ri = youxi.suiji_teshu_daoju5();
											else
											{
												if (youxi.choujiang_cishu < 19)
													ri = youxi.suiji_teshu_daoju5();
												else
													ri = 0;
											}
										}
									}
								}
							}
						}
					}
				}
			}

			break;
		}
		}

		return ri;
	}

	public virtual void Update()
	{
		shijian++;
		niudan_yunxing();
	}

	public virtual void niudan_yunxing()
	{
		// The spin-up phase holds the open animation at frame 0 with speed 0 and adds 0.05 degrees
		// per frame to the speed. After 160 frames the spin reaches 8 degrees per frame.
		if (shijian <= 160)
		{
			((Animation)niuidan[0].GetComponent(typeof(Animation)))["donghua"].normalizedTime = 0;
			((Animation)niuidan[0].GetComponent(typeof(Animation))).Play("donghua");
			((Animation)niuidan[0].GetComponent(typeof(Animation)))["donghua"].speed = 0;
			sudu +=  0.05f;
			wancheng = false;
			if (shijian == 5)
			{
				youxi.tianjia_texiao2(null, "niudan_yan", niuidan[0].transform.FindChild("dizuo").gameObject, 0, 0, 0, Quaternion.Euler(0, 0, 0));
				youxi.tianjia_texiao2(null, "niudan_yan", niuidan[1].transform.FindChild("dizuo").gameObject, 0, 0, 0, Quaternion.Euler(0, 0, 0));
				youxi.tianjia_texiao2(null, "niudan_yan", niuidan[2].transform.FindChild("dizuo").gameObject, 0, 0, 0, Quaternion.Euler(0, 0, 0));
				youxi.tianjia_texiao2(null, "niudan_yan", niuidan[3].transform.FindChild("dizuo").gameObject, 0, 0, 0, Quaternion.Euler(0, 0, 0));
				youxi.tianjia_texiao2(null, "niudan_yan", niuidan[4].transform.FindChild("dizuo").gameObject, 0, 0, 0, Quaternion.Euler(0, 0, 0));
				youxi.tianjia_texiao2(null, "niudan_yan", niuidan[5].transform.FindChild("dizuo").gameObject, 0, 0, 0, Quaternion.Euler(0, 0, 0));
			}
		}
		else
		{
			// Above 3 the speed decays by 7% per frame, taking about 14 frames (8 × 0.93^14 ≈
			// 2.9). Once it drops below 3 it stays there until the stop window is reached. Every
			// step is less than the 10-degree window.
			if (sudu > 3)
				sudu *= 0.93f;
			if (niuidan[0].transform.localEulerAngles.y % 360 > 175)
			{
				if (niuidan[0].transform.localEulerAngles.y % 360 < 185)
				{
					// wancheng makes the stop happen once: the speed is set to zero, the open clip
					// plays from its start, and smoke appears on every base. shijian then jumps to
					// 1000, which starts a 120-frame count to the 1120 exit.
					if (!wancheng)
					{
						sudu = 0;
						wancheng = true;
						((Animation)niuidan[0].GetComponent(typeof(Animation))).Play("donghua");
						((Animation)niuidan[0].GetComponent(typeof(Animation)))["donghua"].normalizedTime = 0.001f;
						((Animation)niuidan[0].GetComponent(typeof(Animation)))["donghua"].speed = 1;
						youxi.tianjia_texiao2(null, "niudan_yan", niuidan[0].transform.FindChild("dizuo").gameObject, 0, 0, 0, Quaternion.Euler(0, 0, 0));
						youxi.tianjia_texiao2(null, "niudan_yan", niuidan[1].transform.FindChild("dizuo").gameObject, 0, 0, 0, Quaternion.Euler(0, 0, 0));
						youxi.tianjia_texiao2(null, "niudan_yan", niuidan[2].transform.FindChild("dizuo").gameObject, 0, 0, 0, Quaternion.Euler(0, 0, 0));
						youxi.tianjia_texiao2(null, "niudan_yan", niuidan[3].transform.FindChild("dizuo").gameObject, 0, 0, 0, Quaternion.Euler(0, 0, 0));
						youxi.tianjia_texiao2(null, "niudan_yan", niuidan[4].transform.FindChild("dizuo").gameObject, 0, 0, 0, Quaternion.Euler(0, 0, 0));
						youxi.tianjia_texiao2(null, "niudan_yan", niuidan[5].transform.FindChild("dizuo").gameObject, 0, 0, 0, Quaternion.Euler(0, 0, 0));
						shijian = 1000;
					}

					// The icon grows only while the clip's normalized time reads 0. It gains 0.08
					// per frame in x and y, so it goes from 0.001 to 3 or more in 38 frames.
					if ((((Animation)niuidan[0].GetComponent(typeof(Animation)))["donghua"].normalizedTime) == 0)
					{
						if (niudan_tubiao.transform.localScale.x < 3)
						{
							var suofang_x = niudan_tubiao.transform.localScale.x + 0.08f;
							var suofang = niudan_tubiao.transform.localScale;
							suofang.x = suofang_x;
							niudan_tubiao.transform.localScale = suofang;
							var suofang_y = niudan_tubiao.transform.localScale.y + 0.08f;
							suofang = niudan_tubiao.transform.localScale;
							suofang.y = suofang_y;
							niudan_tubiao.transform.localScale = suofang;
						}
					}

					if (shijian >= 1120)
						youxi.uigongneng.zhixing("xuanguanka_chuangkou");
				}
			}
		}

		// Every capsule turns by the same sudu, so all six stay in step with capsule 0.
		niuidan[0].transform.Rotate(new Vector3(0, sudu, 0));
		niuidan[1].transform.Rotate(new Vector3(0, sudu, 0));
		niuidan[2].transform.Rotate(new Vector3(0, sudu, 0));
		niuidan[3].transform.Rotate(new Vector3(0, sudu, 0));
		niuidan[4].transform.Rotate(new Vector3(0, sudu, 0));
		niuidan[5].transform.Rotate(new Vector3(0, sudu, 0));
	}

	public virtual void Main()
	{
		// shijian starts at 1000 and sudu at 0, so nothing spins until chushihua resets the
		// counter.
		shijian = 1000;
		chushihua_diyici();
		sudu = 0;
	}
}
