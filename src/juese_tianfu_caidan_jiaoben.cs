/*
 * Runs a per-character upgrade menu in a Unity scene. Main looks up the shared youxi_jiaoben
 * object, the menu's child objects and one hover text mesh. After that, every Update does four
 * things: it rebuilds all labels in the language chosen by youxi.yuyanid, toggles flashing
 * highlights on buttons whose cost is met, marks unlocked skill and passive icons, and shifts two
 * icons by the digit count of their costs. Mouse clicks are found by raycasting from cam and
 * become calls on the record youxi.p_shuxing[dangqian_juese_id]; hovering forwards an id to
 * xuantianfu_chuangkou. All displayed values are read back from that record each frame, and only
 * object references are kept here.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public partial class juese_tianfu_caidan_jiaoben : MonoBehaviour
{
	/// <summary>
	/// Found by name in Main; every refresh and click reads yuyanid, xingyu, zhuangbei and the
	/// p_shuxing array through it, so it must be set before the first Update.
	/// </summary>
	public youxi_jiaoben youxi;

	/// <summary>
	/// Main does not look this up, so it must already reference the hover window component whenever
	/// the pointer rests on a skill or passive icon.
	/// </summary>
	public xuantianfu_chuangkou_jiaoben xuantianfu_chuangkou;

	/// <summary>
	/// Printed at the start of the stats label, ahead of "   Lv." and the level.
	/// </summary>
	public string juese_mingzi;

	/// <summary>
	/// Index into youxi.p_shuxing for every read and every click; hover ids add 100 per step of it,
	/// and the skill percentage labels only handle values 0 to 3.
	/// </summary>
	public int dangqian_juese_id;

	/// <summary>
	/// Set to 3 by chushihua_tianfu_liebiao; it sizes tianfu_shengji_anniu and bounds the highlight
	/// loop.
	/// </summary>
	public int tianfu_shuliang;

	/// <summary>
	/// Each upgrade button is both a click target (left raises, right undoes the same index) and
	/// the TextMesh that shows that entry's description.
	/// </summary>
	public GameObject[] tianfu_shengji_anniu;

	/// <summary>
	/// Set to 6; sizes both skill arrays and every loop over them.
	/// </summary>
	public int jineng_shuliang;

	/// <summary>
	/// Skill icons; the hit icon's index picks both the hover id and the level shown in the hint.
	/// </summary>
	public GameObject[] jineng_tubiao;

	/// <summary>
	/// One percentage label per skill icon, each found as a child of that icon.
	/// </summary>
	public TextMesh[] jineng_weili_tishi;

	public TextMesh juese_shuxing_tishi1;

	public TextMesh shengyu_tianfu_tishi;

	/// <summary>
	/// Turns the mouse position into a ray; Main does not set it, so it must be assigned on the
	/// component.
	/// </summary>
	public Camera cam;

	/// <summary>
	/// Left click calls dengji_shengji; its label shows xuyao_xingyu, and its highlight turns on
	/// when youxi.xingyu reaches that value.
	/// </summary>
	public GameObject juese_shengji_anniu;

	/// <summary>
	/// Left click calls goumai_ewai_tianfu; its label and highlight use ewai_tianfu_xuyao_xingyu
	/// instead.
	/// </summary>
	public GameObject ewai_tianfu_anniu;

	/// <summary>
	/// Filled by chushihua_beidong_tianfu, which Main calls separately from chushihua_diyici.
	/// </summary>
	public GameObject[] beidong_tianfu;

	public int beidong_tianfu_shuliang;

	/// <summary>
	/// Lives under the hover window, not under this menu; xianshi_tianfu_xuyao_dengji writes the
	/// required level into it.
	/// </summary>
	public TextMesh xuanfukuang_tishi;

	/// <summary>
	/// Slid left by jisuan_xingyu_weizhi as the upgrade cost gains digits.
	/// </summary>
	public GameObject shengji_xingyu_tubiao;

	public GameObject tianfu_xingyu_tubiao;

	public juese_tianfu_caidan_jiaoben()
	{
	}

	/// <summary>
	/// Passes the value through unchanged; the (long) cast at each call site is what drops the
	/// fraction, e.g. 1234.9 prints as 1234.
	/// </summary>
	public long to_long(long a)
	{
		return a;
	}

	/// <summary>
	/// Passes the value through; the (int) cast before it truncates, so 25.6 becomes 25.
	/// </summary>
	public int to_int(int a)
	{
		return a;
	}

	/// <summary>
	/// One-time lookups, all by child name: if a child is renamed, FindChild returns null and the
	/// .gameObject access throws.
	/// </summary>
	public virtual void chushihua_diyici()
	{
		// Fills the three upgrade buttons, the six skill icons and their percentage labels.
		chushihua_tianfu_liebiao();
		chushihua_juese_shuxing_tishi1();
		// Must run before Update, because the highlight and label methods dereference both buttons
		// every frame.
		chushihua_anniu();
		chushihua_xingyu_tubiao();
	}

	public virtual void chushihua()
	{
	}

	/// <summary>
	/// Looks up the fixed sets of upgrade buttons and skill icons under this object by indexed
	/// child name.
	/// </summary>
	public virtual void chushihua_tianfu_liebiao()
	{
		tianfu_shuliang = 3;
		tianfu_shengji_anniu = new GameObject[tianfu_shuliang];
		for (int i = 0; i < tianfu_shuliang; i++)
		{
			// Adding an int to the prefix yields the child name, e.g. i = 1 gives
			// "tianfu_shengji_anniu_1".
			tianfu_shengji_anniu[i] = gameObject.transform.FindChild(RuntimeServices.op_Addition("tianfu_shengji_anniu_", i)).gameObject;
		}
		jineng_shuliang = 6;
		jineng_tubiao = new GameObject[jineng_shuliang];
		jineng_weili_tishi = new TextMesh[jineng_shuliang];
		for (int j = 0; j < jineng_shuliang; j++)
		{
			// Children must be named jineng_tubiao_0 to jineng_tubiao_5.
			jineng_tubiao[j] = gameObject.transform.FindChild(RuntimeServices.op_Addition("jineng_tubiao_", j)).gameObject;
			// Each skill icon needs its own child named jineng_weili_tishi carrying a TextMesh;
			// the cast assumes that component is there.
			jineng_weili_tishi[j] = (TextMesh)jineng_tubiao[j].transform.FindChild("jineng_weili_tishi").GetComponent(typeof(TextMesh));
		}
	}

	/// <summary>
	/// Shows each skill's bonus from youxi.zhuangbei as a whole percent. A stored 0.256 becomes
	/// (int)25.6 = 25, written as "+25%".
	/// </summary>
	public virtual void xianshi_jineng_weili_tishi()
	{
		for (int i = 0; i < jineng_shuliang; i++)
		{
			// Id 0 reads niuniu_jineng, 1 shine_jineng, 2 nvpu_jineng and 3 xingjianshi_jineng;
			// each array needs at least six entries. Any other id leaves all six labels as they
			// were.
			if (dangqian_juese_id == 0)
			{
				jineng_weili_tishi[i].text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("+", to_int((int)(youxi.zhuangbei.niuniu_jineng[i] * 100f))), "%");
			}
			else if (dangqian_juese_id == 1)
			{
				jineng_weili_tishi[i].text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("+", to_int((int)(youxi.zhuangbei.shine_jineng[i] * 100f))), "%");
			}
			else if (dangqian_juese_id == 2)
			{
				jineng_weili_tishi[i].text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("+", to_int((int)(youxi.zhuangbei.nvpu_jineng[i] * 100f))), "%");
			}
			else if (dangqian_juese_id == 3)
			{
				jineng_weili_tishi[i].text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("+", to_int((int)(youxi.zhuangbei.xingjianshi_jineng[i] * 100f))), "%");
			}
		}
	}

	/// <summary>
	/// Rewrites the three upgrade-button labels from the current record, showing the bonus, the
	/// level tianfu[k] and the cost tianfu[k] / 2 + 1. The bonus is truncated to one decimal:
	/// 0.1234 * 1000 = 123.4, cast to 123, then / 10f gives 12.3. HP shows ewai_hp - 1, so a
	/// multiplier of 1.5 reads 50%. The division by 2 is on ints, so level 5 costs 5 / 2 + 1 = 3.
	/// </summary>
	public virtual void xianshi_tianfu_miaoshu()
	{
		// The five branches differ only in wording (Chinese, English, Japanese, Russian, Korean).
		// Any other yuyanid leaves the labels untouched. Button 0 reads only
		// tianfu_jineng_weili[0].
		if (youxi.yuyanid == 0)
		{
			((TextMesh)tianfu_shengji_anniu[0].GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("所有技能威力提高 + ", to_int((int)(youxi.p_shuxing[dangqian_juese_id].tianfu_jineng_weili[0] * 1000f)) / 10f), "%"), "\n当前等级: "), youxi.p_shuxing[dangqian_juese_id].tianfu[0]), "\n需要天赋: "), Mathf.Floor(youxi.p_shuxing[dangqian_juese_id].tianfu[0] / 2) + 1);
			((TextMesh)tianfu_shengji_anniu[1].GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("闪避提升 + ", to_int((int)(youxi.p_shuxing[dangqian_juese_id].shanbi * 1000f)) / 10f), "%"), "\n当前等级: "), youxi.p_shuxing[dangqian_juese_id].tianfu[1]), "\n需要天赋: "), Mathf.Floor(youxi.p_shuxing[dangqian_juese_id].tianfu[1] / 2) + 1);
			((TextMesh)tianfu_shengji_anniu[2].GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("HP提升 + ", to_int((int)((youxi.p_shuxing[dangqian_juese_id].ewai_hp - 1) * 1000f)) / 10f), "%"), "\n当前等级: "), youxi.p_shuxing[dangqian_juese_id].tianfu[2]), "\n需要天赋: "), Mathf.Floor(youxi.p_shuxing[dangqian_juese_id].tianfu[2] / 2) + 1);
		}
		else if (youxi.yuyanid == 1)
		{
			((TextMesh)tianfu_shengji_anniu[0].GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Increase all skills power + ", to_int((int)(youxi.p_shuxing[dangqian_juese_id].tianfu_jineng_weili[0] * 1000f)) / 10f), "%"), "\nCurrent Lv. "), youxi.p_shuxing[dangqian_juese_id].tianfu[0]), "\nNeed talent: "), Mathf.Floor(youxi.p_shuxing[dangqian_juese_id].tianfu[0] / 2) + 1);
			((TextMesh)tianfu_shengji_anniu[1].GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Increase dodge + ", to_int((int)(youxi.p_shuxing[dangqian_juese_id].shanbi * 1000f)) / 10f), "%"), "\nCurrent Lv. "), youxi.p_shuxing[dangqian_juese_id].tianfu[1]), "\nNeed talent: "), Mathf.Floor(youxi.p_shuxing[dangqian_juese_id].tianfu[1] / 2) + 1);
			((TextMesh)tianfu_shengji_anniu[2].GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Increase HP + ", to_int((int)((youxi.p_shuxing[dangqian_juese_id].ewai_hp - 1) * 1000f)) / 10f), "%"), "\nCurrent Lv. "), youxi.p_shuxing[dangqian_juese_id].tianfu[2]), "\nNeed talent: "), Mathf.Floor(youxi.p_shuxing[dangqian_juese_id].tianfu[2] / 2) + 1);
		}
		else if (youxi.yuyanid == 2)
		{
			((TextMesh)tianfu_shengji_anniu[0].GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("スキルの伤害を高める + ", to_int((int)(youxi.p_shuxing[dangqian_juese_id].tianfu_jineng_weili[0] * 1000f)) / 10f), "%"), "\n現在のレベル: "), youxi.p_shuxing[dangqian_juese_id].tianfu[0]), "\n天賦必要: "), Mathf.Floor(youxi.p_shuxing[dangqian_juese_id].tianfu[0] / 2) + 1);
			((TextMesh)tianfu_shengji_anniu[1].GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("かわす能力を高める + ", to_int((int)(youxi.p_shuxing[dangqian_juese_id].shanbi * 1000f)) / 10f), "%"), "\n現在のレベル: "), youxi.p_shuxing[dangqian_juese_id].tianfu[1]), "\n天賦必要: "), Mathf.Floor(youxi.p_shuxing[dangqian_juese_id].tianfu[1] / 2) + 1);
			((TextMesh)tianfu_shengji_anniu[2].GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("HPを高める + ", to_int((int)((youxi.p_shuxing[dangqian_juese_id].ewai_hp - 1) * 1000f)) / 10f), "%"), "\n現在のレベル: "), youxi.p_shuxing[dangqian_juese_id].tianfu[2]), "\n天賦必要: "), Mathf.Floor(youxi.p_shuxing[dangqian_juese_id].tianfu[2] / 2) + 1);
		}
		else if (youxi.yuyanid == 3)
		{
			((TextMesh)tianfu_shengji_anniu[0].GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Улучшить силу умений + ", to_int((int)(youxi.p_shuxing[dangqian_juese_id].tianfu_jineng_weili[0] * 1000f)) / 10f), "%"), "\nТекущий уровень: "), youxi.p_shuxing[dangqian_juese_id].tianfu[0]), "\nНужны талант: "), Mathf.Floor(youxi.p_shuxing[dangqian_juese_id].tianfu[0] / 2) + 1);
			((TextMesh)tianfu_shengji_anniu[1].GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Увеличение способности уклонения + ", to_int((int)(youxi.p_shuxing[dangqian_juese_id].shanbi * 1000f)) / 10f), "%"), "\nТекущий уровень: "), youxi.p_shuxing[dangqian_juese_id].tianfu[1]), "\nНужны талант: "), Mathf.Floor(youxi.p_shuxing[dangqian_juese_id].tianfu[1] / 2) + 1);
			((TextMesh)tianfu_shengji_anniu[2].GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Увеличение HP + ", to_int((int)((youxi.p_shuxing[dangqian_juese_id].ewai_hp - 1) * 1000f)) / 10f), "%"), "\nТекущий уровень: "), youxi.p_shuxing[dangqian_juese_id].tianfu[2]), "\nНужны талант: "), Mathf.Floor(youxi.p_shuxing[dangqian_juese_id].tianfu[2] / 2) + 1);
		}
		else if (youxi.yuyanid == 4)
		{
			((TextMesh)tianfu_shengji_anniu[0].GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("스킬 향상시키는 힘 + ", to_int((int)(youxi.p_shuxing[dangqian_juese_id].tianfu_jineng_weili[0] * 1000f)) / 10f), "%"), "\n현재 레벨: "), youxi.p_shuxing[dangqian_juese_id].tianfu[0]), "\n천부 필요: "), Mathf.Floor(youxi.p_shuxing[dangqian_juese_id].tianfu[0] / 2) + 1);
			((TextMesh)tianfu_shengji_anniu[1].GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("회피 능력 향상 + ", to_int((int)(youxi.p_shuxing[dangqian_juese_id].shanbi * 1000f)) / 10f), "%"), "\n현재 레벨: "), youxi.p_shuxing[dangqian_juese_id].tianfu[1]), "\n천부 필요: "), Mathf.Floor(youxi.p_shuxing[dangqian_juese_id].tianfu[1] / 2) + 1);
			((TextMesh)tianfu_shengji_anniu[2].GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("HP 향상 + ", to_int((int)((youxi.p_shuxing[dangqian_juese_id].ewai_hp - 1) * 1000f)) / 10f), "%"), "\n현재 레벨: "), youxi.p_shuxing[dangqian_juese_id].tianfu[2]), "\n천부 필요: "), Mathf.Floor(youxi.p_shuxing[dangqian_juese_id].tianfu[2] / 2) + 1);
		}
	}

	/// <summary>
	/// Both labels are children of this object; xianshi_juese_shuxing_tishi1 dereferences them
	/// every frame.
	/// </summary>
	public virtual void chushihua_juese_shuxing_tishi1()
	{
		GameObject shuxing_tishi_wuti = gameObject.transform.FindChild("juese_shuxing_tishi1").gameObject;
		GameObject tianfu_tishi_wuti = gameObject.transform.FindChild("shengyu_tianfu_tishi").gameObject;
		juese_shuxing_tishi1 = (TextMesh)shuxing_tishi_wuti.GetComponent(typeof(TextMesh));
		shengyu_tianfu_tishi = (TextMesh)tianfu_tishi_wuti.GetComponent(typeof(TextMesh));
	}

	/// <summary>
	/// Builds the name, level, max HP and talent-source block, plus the remaining-points line.
	/// zuidahp is cast to long so it prints without a fraction.
	/// </summary>
	public virtual void xianshi_juese_shuxing_tishi1()
	{
		// Same five language branches as the other label methods; an unknown yuyanid keeps the
		// previous text.
		if (youxi.yuyanid == 0)
		{
			juese_shuxing_tishi1.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(juese_mingzi, "   Lv."), youxi.p_shuxing[dangqian_juese_id].dengji), "\n最大HP: "), to_long((long)youxi.p_shuxing[dangqian_juese_id].zuidahp)), "\n\n关卡奖励天赋: "), youxi.p_shuxing[dangqian_juese_id].guanka_jiangli_tianfu), "\n等级奖励天赋: "), youxi.p_shuxing[dangqian_juese_id].shengji_jiangli_tianfu), "\n额外天赋: "), youxi.p_shuxing[dangqian_juese_id].ewai_tianfu), "\n总天赋: "), youxi.p_shuxing[dangqian_juese_id].zong_tianfu);
			// The second line points to right-click undo, which is the Input.GetMouseButtonDown(1)
			// branch of shubiao_zhixing.
			shengyu_tianfu_tishi.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("已拥有点数: ", youxi.p_shuxing[dangqian_juese_id].shengyu_tianfu), "\n(右键撤销)");
		}
		else if (youxi.yuyanid == 1)
		{
			juese_shuxing_tishi1.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(juese_mingzi, "   Lv."), youxi.p_shuxing[dangqian_juese_id].dengji), "\nMax HP: "), to_long((long)youxi.p_shuxing[dangqian_juese_id].zuidahp)), "\n\nStage reward talent: "), youxi.p_shuxing[dangqian_juese_id].guanka_jiangli_tianfu), "\nLv reward talent: "), youxi.p_shuxing[dangqian_juese_id].shengji_jiangli_tianfu), "\nExtra talent: "), youxi.p_shuxing[dangqian_juese_id].ewai_tianfu), "\nTotal talent: "), youxi.p_shuxing[dangqian_juese_id].zong_tianfu);
			shengyu_tianfu_tishi.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Owned points: ", youxi.p_shuxing[dangqian_juese_id].shengyu_tianfu), "\n(Right button to reduce talent points)");
		}
		else if (youxi.yuyanid == 2)
		{
			juese_shuxing_tishi1.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(juese_mingzi, "   Lv."), youxi.p_shuxing[dangqian_juese_id].dengji), "\nMax HP: "), to_long((long)youxi.p_shuxing[dangqian_juese_id].zuidahp)), "\n\nステージ報酬天賦: "), youxi.p_shuxing[dangqian_juese_id].guanka_jiangli_tianfu), "\nLv報酬天賦: "), youxi.p_shuxing[dangqian_juese_id].shengji_jiangli_tianfu), "\n買い得の天賦: "), youxi.p_shuxing[dangqian_juese_id].ewai_tianfu), "\n総天賦: "), youxi.p_shuxing[dangqian_juese_id].zong_tianfu);
			shengyu_tianfu_tishi.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("自分のポイント: ", youxi.p_shuxing[dangqian_juese_id].shengyu_tianfu), "\n(天賦ポイントを減らすための右ボタン)");
		}
		else if (youxi.yuyanid == 3)
		{
			juese_shuxing_tishi1.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(juese_mingzi, "   Lv."), youxi.p_shuxing[dangqian_juese_id].dengji), "\nMax HP: "), to_long((long)youxi.p_shuxing[dangqian_juese_id].zuidahp)), "\n\nсоревнование талант: "), youxi.p_shuxing[dangqian_juese_id].guanka_jiangli_tianfu), "\nТалант награды Lv: "), youxi.p_shuxing[dangqian_juese_id].shengji_jiangli_tianfu), "\nКупить талант: "), youxi.p_shuxing[dangqian_juese_id].ewai_tianfu), "\nОбщ талант: "), youxi.p_shuxing[dangqian_juese_id].zong_tianfu);
			shengyu_tianfu_tishi.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("иметь баллы: ", youxi.p_shuxing[dangqian_juese_id].shengyu_tianfu), "\n(Правая кнопка, чтобы уменьшить балл таланта)");
		}
		else if (youxi.yuyanid == 4)
		{
			juese_shuxing_tishi1.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(juese_mingzi, "   Lv."), youxi.p_shuxing[dangqian_juese_id].dengji), "\nMax HP: "), to_long((long)youxi.p_shuxing[dangqian_juese_id].zuidahp)), "\n\n단계 보상 천부: "), youxi.p_shuxing[dangqian_juese_id].guanka_jiangli_tianfu), "\nLV 보상 천부: "), youxi.p_shuxing[dangqian_juese_id].shengji_jiangli_tianfu), "\n추가 천부: "), youxi.p_shuxing[dangqian_juese_id].ewai_tianfu), "\n총 천부: "), youxi.p_shuxing[dangqian_juese_id].zong_tianfu);
			shengyu_tianfu_tishi.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("포인트가있다: ", youxi.p_shuxing[dangqian_juese_id].shengyu_tianfu), "\n(재능 포인트를 줄이기위한 오른쪽 버튼)");
		}
	}

	/// <summary>
	/// Handles one frame of mouse input, raycasting from cam up to 1000 units. A left press
	/// triggers an upgrade, a purchase or one of three raises; a right press undoes a raise; with
	/// no press, the hovered icon is reported. Only one branch runs per frame, so the hover text is
	/// not refreshed on a frame with a press.
	/// </summary>
	public virtual void shubiao_zhixing()
	{
		// True only on the frame the button goes down, so holding it does not repeat the action.
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hit = default(RaycastHit);
			if (Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit, 1000))
			{
				// Compares the hit collider's own GameObject, so the collider must sit on the
				// button object itself, not on a child of it.
				if (hit.collider.gameObject == juese_shengji_anniu)
				{
					youxi.p_shuxing[dangqian_juese_id].dengji_shengji();
				}
				else if (hit.collider.gameObject == ewai_tianfu_anniu)
				{
					youxi.p_shuxing[dangqian_juese_id].goumai_ewai_tianfu();
				}
				else if (hit.collider.gameObject == tianfu_shengji_anniu[0])
				{
					// The button index is the argument, and the right-click branch passes the same
					// index to chexiao_tianfu.
					youxi.p_shuxing[dangqian_juese_id].shengji_tianfu(0);
				}
				else if (hit.collider.gameObject == tianfu_shengji_anniu[1])
				{
					youxi.p_shuxing[dangqian_juese_id].shengji_tianfu(1);
				}
				else if (hit.collider.gameObject == tianfu_shengji_anniu[2])
				{
					youxi.p_shuxing[dangqian_juese_id].shengji_tianfu(2);
				}
			}
		}
		else if (Input.GetMouseButtonDown(1))
		{
			// Only the three upgrade buttons react to a right click; the upgrade and buy buttons
			// do nothing here.
			RaycastHit hit = default(RaycastHit);
			if (Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit, 1000))
			{
				if (hit.collider.gameObject == tianfu_shengji_anniu[0])
				{
					youxi.p_shuxing[dangqian_juese_id].chexiao_tianfu(0);
				}
				else if (hit.collider.gameObject == tianfu_shengji_anniu[1])
				{
					youxi.p_shuxing[dangqian_juese_id].chexiao_tianfu(1);
				}
				else if (hit.collider.gameObject == tianfu_shengji_anniu[2])
				{
					youxi.p_shuxing[dangqian_juese_id].chexiao_tianfu(2);
				}
			}
		}
		else
		{
			RaycastHit hit = default(RaycastHit);
			// With nothing under the pointer, the method returns, and nothing here clears the
			// hover window or xuanfukuang_tishi.
			if (!Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit, 1000))
			{
				return;
			}
			// Skill icon k sends 10100 + k + 100 * dangqian_juese_id as a string (icon 2 of
			// character 1 gives "10202"). The hint is placed 1.5 right and 0.75 below the icon's
			// world position. The level passed is 6 * k, so icon 0 passes 0, which clears the
			// level line.
			if (hit.collider.gameObject == jineng_tubiao[0])
			{
				xuantianfu_chuangkou.xianshi_tianfu_xuanfu_tishi(hit.collider.gameObject.transform.position.x + 1.5f, hit.collider.gameObject.transform.position.y - 0.75f, RuntimeServices.op_Addition(string.Empty, 10100 + dangqian_juese_id * 100));
				xianshi_tianfu_xuyao_dengji(0);
			}
			else if (hit.collider.gameObject == jineng_tubiao[1])
			{
				xuantianfu_chuangkou.xianshi_tianfu_xuanfu_tishi(hit.collider.gameObject.transform.position.x + 1.5f, hit.collider.gameObject.transform.position.y - 0.75f, RuntimeServices.op_Addition(string.Empty, 10101 + dangqian_juese_id * 100));
				xianshi_tianfu_xuyao_dengji(6);
			}
			else if (hit.collider.gameObject == jineng_tubiao[2])
			{
				xuantianfu_chuangkou.xianshi_tianfu_xuanfu_tishi(hit.collider.gameObject.transform.position.x + 1.5f, hit.collider.gameObject.transform.position.y - 0.75f, RuntimeServices.op_Addition(string.Empty, 10102 + dangqian_juese_id * 100));
				xianshi_tianfu_xuyao_dengji(12);
			}
			else if (hit.collider.gameObject == jineng_tubiao[3])
			{
				xuantianfu_chuangkou.xianshi_tianfu_xuanfu_tishi(hit.collider.gameObject.transform.position.x + 1.5f, hit.collider.gameObject.transform.position.y - 0.75f, RuntimeServices.op_Addition(string.Empty, 10103 + dangqian_juese_id * 100));
				xianshi_tianfu_xuyao_dengji(18);
			}
			else if (hit.collider.gameObject == jineng_tubiao[4])
			{
				xuantianfu_chuangkou.xianshi_tianfu_xuanfu_tishi(hit.collider.gameObject.transform.position.x + 1.5f, hit.collider.gameObject.transform.position.y - 0.75f, RuntimeServices.op_Addition(string.Empty, 10104 + dangqian_juese_id * 100));
				xianshi_tianfu_xuyao_dengji(24);
			}
			else if (hit.collider.gameObject == jineng_tubiao[5])
			{
				xuantianfu_chuangkou.xianshi_tianfu_xuanfu_tishi(hit.collider.gameObject.transform.position.x + 1.5f, hit.collider.gameObject.transform.position.y - 0.75f, RuntimeServices.op_Addition(string.Empty, 10105 + dangqian_juese_id * 100));
				xianshi_tianfu_xuyao_dengji(30);
			}
			// This is a separate if chain, so a skill-icon hit is tested again here. Passive k
			// sends 10131 + k + 100 * id (passive 0 of character 2 gives "10331") with level 36 +
			// 6 * k.
			if (hit.collider.gameObject == beidong_tianfu[0])
			{
				xuantianfu_chuangkou.xianshi_tianfu_xuanfu_tishi(hit.collider.gameObject.transform.position.x + 1.5f, hit.collider.gameObject.transform.position.y - 0.75f, RuntimeServices.op_Addition(string.Empty, 10131 + dangqian_juese_id * 100));
				xianshi_tianfu_xuyao_dengji(36);
			}
			else if (hit.collider.gameObject == beidong_tianfu[1])
			{
				xuantianfu_chuangkou.xianshi_tianfu_xuanfu_tishi(hit.collider.gameObject.transform.position.x + 1.5f, hit.collider.gameObject.transform.position.y - 0.75f, RuntimeServices.op_Addition(string.Empty, 10132 + dangqian_juese_id * 100));
				xianshi_tianfu_xuyao_dengji(42);
			}
			else if (hit.collider.gameObject == beidong_tianfu[2])
			{
				xuantianfu_chuangkou.xianshi_tianfu_xuanfu_tishi(hit.collider.gameObject.transform.position.x + 1.5f, hit.collider.gameObject.transform.position.y - 0.75f, RuntimeServices.op_Addition(string.Empty, 10133 + dangqian_juese_id * 100));
				xianshi_tianfu_xuyao_dengji(48);
			}
			else if (hit.collider.gameObject == beidong_tianfu[3])
			{
				xuantianfu_chuangkou.xianshi_tianfu_xuanfu_tishi(hit.collider.gameObject.transform.position.x + 1.5f, hit.collider.gameObject.transform.position.y - 0.75f, RuntimeServices.op_Addition(string.Empty, 10134 + dangqian_juese_id * 100));
				xianshi_tianfu_xuyao_dengji(54);
			}
			else if (hit.collider.gameObject == beidong_tianfu[4])
			{
				xuantianfu_chuangkou.xianshi_tianfu_xuanfu_tishi(hit.collider.gameObject.transform.position.x + 1.5f, hit.collider.gameObject.transform.position.y - 0.75f, RuntimeServices.op_Addition(string.Empty, 10135 + dangqian_juese_id * 100));
				xianshi_tianfu_xuyao_dengji(60);
			}
		}
	}

	/// <summary>
	/// The buy button's child is named goumai_ewai_tianfu_anniu, not ewai_tianfu_anniu like the
	/// field.
	/// </summary>
	public virtual void chushihua_anniu()
	{
		juese_shengji_anniu = gameObject.transform.FindChild("juese_shengji_anniu").gameObject;
		ewai_tianfu_anniu = gameObject.transform.FindChild("goumai_ewai_tianfu_anniu").gameObject;
	}

	/// <summary>
	/// Labels the buy and upgrade buttons with their costs, cast to long to drop the fraction;
	/// other yuyanid values keep the old labels.
	/// </summary>
	public virtual void xianshi_ewai_tianfu_anniu()
	{
		if (youxi.yuyanid == 0)
		{
			((TextMesh)ewai_tianfu_anniu.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition("为角色购买天赋\n ", to_long((long)youxi.p_shuxing[dangqian_juese_id].ewai_tianfu_xuyao_xingyu));
			((TextMesh)juese_shengji_anniu.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition("为角色升级\n ", to_long((long)youxi.p_shuxing[dangqian_juese_id].xuyao_xingyu));
		}
		else if (youxi.yuyanid == 1)
		{
			((TextMesh)ewai_tianfu_anniu.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition("Buy talent for character\n ", to_long((long)youxi.p_shuxing[dangqian_juese_id].ewai_tianfu_xuyao_xingyu));
			((TextMesh)juese_shengji_anniu.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition("Upgrade character\n ", to_long((long)youxi.p_shuxing[dangqian_juese_id].xuyao_xingyu));
		}
		else if (youxi.yuyanid == 2)
		{
			((TextMesh)ewai_tianfu_anniu.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition("キャラクターの天賦を買う\n ", to_long((long)youxi.p_shuxing[dangqian_juese_id].ewai_tianfu_xuyao_xingyu));
			((TextMesh)juese_shengji_anniu.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition("キャラクターをアップグレード\n ", to_long((long)youxi.p_shuxing[dangqian_juese_id].xuyao_xingyu));
		}
		else if (youxi.yuyanid == 3)
		{
			((TextMesh)ewai_tianfu_anniu.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition("Купить талант для персонажа\n ", to_long((long)youxi.p_shuxing[dangqian_juese_id].ewai_tianfu_xuyao_xingyu));
			((TextMesh)juese_shengji_anniu.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition("Обновить персонажа\n ", to_long((long)youxi.p_shuxing[dangqian_juese_id].xuyao_xingyu));
		}
		else if (youxi.yuyanid == 4)
		{
			((TextMesh)ewai_tianfu_anniu.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition("역할을위한 인재 구매\n ", to_long((long)youxi.p_shuxing[dangqian_juese_id].ewai_tianfu_xuyao_xingyu));
			((TextMesh)juese_shengji_anniu.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition("업그레이드 역할\n ", to_long((long)youxi.p_shuxing[dangqian_juese_id].xuyao_xingyu));
		}
	}

	/// <summary>
	/// Both the hover chain in shubiao_zhixing and xianshi_yijihuo_jineng index this array, so it
	/// must be filled before the first Update.
	/// </summary>
	public virtual void chushihua_beidong_tianfu()
	{
		beidong_tianfu_shuliang = 5;
		beidong_tianfu = new GameObject[beidong_tianfu_shuliang];
		// Child names run from beidong_tianfu_0 to _4.
		for (int i = 0; i < beidong_tianfu_shuliang; i++)
		{
			beidong_tianfu[i] = gameObject.transform.FindChild(RuntimeServices.op_Addition("beidong_tianfu_", i)).gameObject;
		}
	}

	/// <summary>
	/// Highlights run first, then the equipment recalculation, the stats and upgrade labels, and
	/// input. Because input comes after those labels, a click shows there and in the highlights one
	/// frame later. The cost labels, skill percentages and icon positions, which come after input,
	/// update the same frame.
	/// </summary>
	public virtual void Update()
	{
		anniu_shanshuo_tishi();
		// Runs before xianshi_jineng_weili_tishi reads zhuangbei's per-character skill arrays
		// later in this frame.
		youxi.zhuangbei.zhuangbei_shuxing_diejia();
		xianshi_juese_shuxing_tishi1();
		xianshi_tianfu_miaoshu();
		shubiao_zhixing();
		xianshi_yijihuo_jineng();
		xianshi_ewai_tianfu_anniu();
		xianshi_jineng_weili_tishi();
		jisuan_xingyu_weizhi();
	}

	/// <summary>
	/// Marks the unlocked skills and passives: icon i from level 6 * i, passive i from level
	/// 36 + 6 * i, the levels the hover hint names.
	/// </summary>
	public virtual void xianshi_yijihuo_jineng()
	{
		for (int i = 0; i < jineng_shuliang; i++)
		{
			// Each icon needs a child named yijihuo; SetActive takes the comparison result every
			// frame, so a lower level hides the marker again. Level exactly 6 * i counts.
			jineng_tubiao[i].transform.FindChild("yijihuo").gameObject.SetActive(youxi.p_shuxing[dangqian_juese_id].dengji >= i * 6);
		}
		for (int j = 0; j < beidong_tianfu_shuliang; j++)
		{
			// Passive 4 therefore lights at level 60; the same yijihuo child is required.
			beidong_tianfu[j].transform.FindChild("yijihuo").gameObject.SetActive(youxi.p_shuxing[dangqian_juese_id].dengji >= 36 + j * 6);
		}
	}

	/// <summary>
	/// Writes the required level into the hover text in the current language. A dengji of 0, which
	/// skill icon 0 passes, clears the text instead.
	/// </summary>
	public virtual void xianshi_tianfu_xuyao_dengji(int dengji)
	{
		if (dengji == 0)
		{
			xuanfukuang_tishi.text = string.Empty;
		}
		else if (youxi.yuyanid == 0)
		{
			xuanfukuang_tishi.text = RuntimeServices.op_Addition("需要角色Lv. ", dengji);
		}
		else if (youxi.yuyanid == 1)
		{
			xuanfukuang_tishi.text = RuntimeServices.op_Addition("Need Character Lv. ", dengji);
		}
		else if (youxi.yuyanid == 2)
		{
			xuanfukuang_tishi.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("キャラクターLv. ", dengji), "必要");
		}
		else if (youxi.yuyanid == 3)
		{
			xuanfukuang_tishi.text = RuntimeServices.op_Addition("Нужны Персонаж Lv.", dengji);
		}
		else if (youxi.yuyanid == 4)
		{
			xuanfukuang_tishi.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("캐릭터 Lv.", dengji), "필요");
		}
	}

	/// <summary>
	/// Turns each button's xuanzhong_shanshuo child on when its cost is met and off otherwise,
	/// re-evaluated every frame.
	/// </summary>
	public virtual void anniu_shanshuo_tishi()
	{
		// Uses >=, so holding exactly the cost counts as enough.
		if (youxi.xingyu >= youxi.p_shuxing[dangqian_juese_id].xuyao_xingyu)
		{
			juese_shengji_anniu.transform.FindChild("xuanzhong_shanshuo").gameObject.SetActive(true);
		}
		else
		{
			juese_shengji_anniu.transform.FindChild("xuanzhong_shanshuo").gameObject.SetActive(false);
		}
		if (youxi.xingyu >= youxi.p_shuxing[dangqian_juese_id].ewai_tianfu_xuyao_xingyu)
		{
			ewai_tianfu_anniu.transform.FindChild("xuanzhong_shanshuo").gameObject.SetActive(true);
		}
		else
		{
			ewai_tianfu_anniu.transform.FindChild("xuanzhong_shanshuo").gameObject.SetActive(false);
		}
		for (int i = 0; i < tianfu_shuliang; i++)
		{
			// Same cost rule as the label: at level 4 the cost is 4 / 2 + 1 = 3, so 3 remaining
			// points turn the highlight on.
			if (youxi.p_shuxing[dangqian_juese_id].shengyu_tianfu >= Mathf.Floor(youxi.p_shuxing[dangqian_juese_id].tianfu[i] / 2) + 1)
			{
				tianfu_shengji_anniu[i].transform.FindChild("xuanzhong_shanshuo").gameObject.SetActive(true);
			}
			else
			{
				tianfu_shengji_anniu[i].transform.FindChild("xuanzhong_shanshuo").gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Both icons must be children of this object; jisuan_xingyu_weizhi moves them every frame.
	/// </summary>
	public virtual void chushihua_xingyu_tubiao()
	{
		shengji_xingyu_tubiao = gameObject.transform.FindChild("shengji_xingyu_tubiao").gameObject;
		tianfu_xingyu_tubiao = gameObject.transform.FindChild("tianfu_xingyu_tubiao").gameObject;
	}

	/// <summary>
	/// Sets each cost icon's local x to 2.15 minus 0.05 per digit of its cost, keeping y and z. A
	/// cost of 2500 has 4 digits, giving 2.15 - 0.2 = 1.95.
	/// </summary>
	public virtual void jisuan_xingyu_weizhi()
	{
		float shengji_weizhi_x = 2.15f - shuzhi_weishu((int)youxi.p_shuxing[dangqian_juese_id].xuyao_xingyu) * 0.05f;
		// Vector3 is a struct, so the copy is edited and assigned back; changing the copy alone
		// would not move the icon.
		Vector3 shengji_weizhi = shengji_xingyu_tubiao.transform.localPosition;
		shengji_weizhi.x = shengji_weizhi_x;
		shengji_xingyu_tubiao.transform.localPosition = shengji_weizhi;
		float tianfu_weizhi_x = 2.15f - shuzhi_weishu((int)youxi.p_shuxing[dangqian_juese_id].ewai_tianfu_xuyao_xingyu) * 0.05f;
		Vector3 tianfu_weizhi = tianfu_xingyu_tubiao.transform.localPosition;
		tianfu_weizhi.x = tianfu_weizhi_x;
		tianfu_xingyu_tubiao.transform.localPosition = tianfu_weizhi;
	}

	/// <summary>
	/// Counts the characters of a's decimal text, so a minus sign counts: -45 gives 3, and 0 gives
	/// 1.
	/// </summary>
	public virtual int shuzhi_weishu(int a)
	{
		return RuntimeServices.op_Addition(string.Empty, a).Length;
	}

	/// <summary>
	/// youxi has to be set before chushihua_diyici, and every lookup here must finish before
	/// Update, which reads them all.
	/// </summary>
	public virtual void Main()
	{
		// Finds the object by the name "youxi" and takes its component by type name; if either is
		// missing, this chain throws.
		youxi = (youxi_jiaoben)GameObject.Find("youxi").GetComponent("youxi_jiaoben");
		chushihua_diyici();
		chushihua_beidong_tianfu();
		// Found by an absolute path through the hover window's hierarchy, outside this menu.
		xuanfukuang_tishi = (TextMesh)GameObject.Find("xuantianfu_chuangkou/xuanfukuang/xuanfukuang_tishi").gameObject.GetComponent(typeof(TextMesh));
	}
}
