/*
 * Runs the battle loop for normal stages and challenge runs. jinruzhandou or jinrutiaozhan reset
 * the counters, pick a wave code and base stats through chanshen_guanka, lay out three scenery
 * segments and switch zhuangtai to "qiehuanchangjing". Update then calls guankayunxing on every
 * unpaused frame: it scrolls the scenery, spawns the wave through shuaguai and suijishuaguai, and
 * in "zhandouzhong" fires timed effects until youxi.diren_dangqianshuliang reaches 0. A cleared
 * wave leads either to settlement (tuichuzhandou, tuichu_tiaozhan) or, in a challenge, to the next
 * zhandou_id. All four p_shuxing states being "siwang" ends the run. zhuangtai, zhandou_id,
 * jichu_weili and jishu_hp are the state these steps share.
 */
using UnityEngine;

[System.Serializable]
public class guanka_jiaoben : MonoBehaviour {
	
	/// <summary>
	/// Main fills this reference by looking up the object named "youxi". Nearly every method reads
	/// or writes its pause flag, its currencies, its four p_shuxing entries or its UI helper, so it
	/// must be set before anything else here runs.
	/// </summary>
	public youxi_jiaoben youxi;
	public fangkuaiyouxi_jiaoben fangkuaiyouxi;
	/// <summary>
	/// On every exit path (death in a challenge, a finished challenge, a normal victory and a quit
	/// from pause), tuichu_zhandou is called on this reference.
	/// </summary>
	public guaiwuduihua_jiaoben guaiwu_duihua;
	public GameObject p1;
	
	public long wupin_id;
	/// <summary>
	/// This string state drives guankayunxing, which only acts on "zhandouzhong" and
	/// "qiehuanchangjing". "daiji" and "tiaozhan_siwang" leave the loop idle apart from
	/// diren_weizhi_gaibian. The comparisons are exact string matches, so any other spelling also
	/// idles the loop.
	/// </summary>
	public string zhuangtai;
	public float ls;
	/// <summary>
	/// Only index 0 is read, in guankayunxing through System.Convert.ToInt32. chanshen_guanka
	/// writes it with either a long from guankachouqian or an int literal, and the conversion
	/// accepts both.
	/// </summary>
	public UnityScript.Lang.Array guanka_liebiao = new UnityScript.Lang.Array();
	
	/////// 挑战模式
	public int zhandou_id;
	/// <summary>
	/// Main sets the number of scenery slots to 3. shachuchangjing and qingchuchangjing loop and
	/// wrap on this count, so it must match the length of changjingliebiao.
	/// </summary>
	public int changjingshuliang;
	public GameObject[] changjingliebiao;
	/// <summary>
	/// This index points to the next slot of changjingliebiao that shachuchangjing will overwrite.
	/// It wraps to 0 at changjingshuliang, so after three placements the oldest segment is replaced
	/// first.
	/// </summary>
	public int dangqianchangjing;
	public bool tiaozhan;
	/// <summary>
	/// This scroll progress counter starts at 0 when "qiehuanchangjing" begins and rises by 8 per
	/// frame. At 1000 or more the fight starts.
	/// </summary>
	public int qiehuanchangjing;
	/// <summary>
	/// This counts consecutive frames with youxi.diren_dangqianshuliang at 0. A frame with any
	/// count above 0 resets it, so the 120-frame wait must pass without interruption.
	/// </summary>
	public int qiehuanchangjingdengdai;
	/// <summary>
	/// chanshen_guanka sets jichu_weili and jishu_hp, and suijishuaguai reads them when each entry
	/// is spawned. The wave therefore has to be generated before shuaguai runs, which the
	/// "qiehuanchangjing" state guarantees by spawning only at counter 0 after an entry method or
	/// wave change has called chanshen_guanka.
	/// </summary>
	public float jichu_weili;
	public float jishu_hp;
	
	/// <summary>
	/// jiguangshuliang and daodanshuliang are frame counters: while a counter is positive, jiguang
	/// or daodan fires one shot per frame and lowers it by one. Entry and wave clear set both to 0.
	/// </summary>
	public int jiguangshuliang;
	public int daodanshuliang;
	
	/// <summary>
	/// Values 0, 1 and 2 select fixed-length challenges that finish through tuichu_tiaozhan. Value
	/// 99 selects the endless table, which ends only through tiaozhan_siwang_panduan.
	/// chanshen_guanka, the reward formulas and the tier choice branch on it.
	/// </summary>
	public int tiaozhan_id;
	/// <summary>
	/// baozha_shijian and fengbao_shijian are frame counters like the shot counters above. baozha
	/// and fengbao each emit one burst per frame while their counter is positive.
	/// </summary>
	public int baozha_shijian;
	public int fengbao_shijian;
/// <summary>
/// uu computes a*10000+b on untyped values through the Boo runtime operators, so the result type
/// follows the operands. For example, uu(3, 5) gives 3*10000+5 = 30005.
/// </summary>
public object uu(object a, object b) {return Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", a, 10000), b);}
/// <summary>
/// Random.Range with int arguments excludes the upper bound, so adding 1 makes r inclusive on both
/// ends: r(0, 2) returns 0, 1 or 2 with equal chance.
/// </summary>
public int r(int r1, int r2) {return Random.Range(r1,r2+1);}
/// <summary>
/// Reset comes first so that the scenery is cleared and the ids are zeroed before the state is set
/// to idle.
/// </summary>
public void kaishixinyouxi() {
	chushihua();
	zhuangtai = "daiji";
}
/// <summary>
/// qingchuchangjing destroys every scenery slot and rewinds dangqianchangjing. After that the ids
/// are zeroed, so the next entry starts from wave 0 with no item recorded.
/// </summary>
public void chushihua() {
	qingchuchangjing();//清除战斗场景
	wupin_id = 0;//物品id
	zhandou_id = 0;//当打斗id
}
		
		//////////////////////生产关卡
		//战役 o，困难 1
public void chanshen_guanka(int a, int b) {
if (b==0) {//战役
	// If a is outside 1 to 36, no case matches. guanka_liebiao[0], jishu_hp and jichu_weili then
	// keep their earlier values, and the scaling after the switch is applied to those values.
	switch(a) {
		case 1:
			// guankachouqian returns each of its ten arguments with equal chance. Here 5001 is
			// drawn 4 times in 10, and 5201 and 5101 3 times in 10 each. The pair of numbers set
			// in each case is the unscaled base.
			guanka_liebiao[0] = guankachouqian(5001, 5001, 5001, 5001, 5201, 5201, 5201, 5101, 5101, 5101);
			jishu_hp = 32000;//金属人血量 打不动
			jichu_weili = 60;//伤害
			break;
		case 2:
			guanka_liebiao[0] = guankachouqian(5002, 5002, 5002, 5002, 5202, 5202, 5202, 5102, 5102, 5102);
			jishu_hp = 27000;
			jichu_weili = 60;
			break;
		case 3:
			guanka_liebiao[0] = guankachouqian(5002, 5002, 5002, 5002, 5202, 5202, 5202, 5102, 5102, 5102);
			jishu_hp = 28400;
			jichu_weili = 60;
			break;
		case 4:
			guanka_liebiao[0] = guankachouqian(5003, 5003, 5003, 5003, 5203, 5203, 5203, 5103, 5103, 5103);
			jishu_hp = 26600;
			jichu_weili = 60;
			break;
		case 5:
			guanka_liebiao[0] = guankachouqian(5003, 5003, 5003, 5003, 5203, 5203, 5203, 5103, 5103, 5103);
			jishu_hp = 26600;
			jichu_weili = 60;
			break;
		case 6:
			guanka_liebiao[0] = guankachouqian(5004, 5004, 5004, 5004, 5204, 5204, 5204, 5104, 5104, 5104);
			jishu_hp = 26200;
			jichu_weili = 60;
			break;
		case 7:
			guanka_liebiao[0] = guankachouqian(5004, 5004, 5004, 5004, 5204, 5204, 5204, 5104, 5104, 5104);
			jishu_hp = 26200;
			jichu_weili = 60;
			break;
		case 8:
			guanka_liebiao[0] = guankachouqian(5005, 5005, 5005, 5005, 5205, 5205, 5205, 5105, 5105, 5105);
			jishu_hp = 24400;
			jichu_weili = 60;
			break;
		case 9:
			guanka_liebiao[0] = guankachouqian(5005, 5005, 5005, 5005, 5205, 5205, 5205, 5105, 5105, 5105);
			jishu_hp = 25600;
			jichu_weili = 60;
			break;
		case 10:
			guanka_liebiao[0] = guankachouqian(5006, 5006, 5006, 5006, 5206, 5206, 5206, 5106, 5106, 5106);
			jishu_hp = 25000;
			jichu_weili = 80;
			break;
		case 11:
			guanka_liebiao[0] = guankachouqian(5006, 5006, 5006, 5006, 5206, 5206, 5206, 5106, 5106, 5106);
			jishu_hp = 25000;
			jichu_weili = 83;
			break;
		case 12:
			guanka_liebiao[0] = guankachouqian(5007, 5007, 5007, 5007, 5207, 5207, 5207, 5107, 5107, 5107);
			jishu_hp = 24000;
			jichu_weili = 86;
			break;
		case 13:
			guanka_liebiao[0] = guankachouqian(5007, 5007, 5007, 5007, 5207, 5207, 5207, 5107, 5107, 5107);
			jishu_hp = 24000;
			jichu_weili = 89;
			break;
		case 14:
			guanka_liebiao[0] = guankachouqian(5008, 5008, 5008, 5008, 5208, 5208, 5208, 5108, 5108, 5108);
			jishu_hp = 24000;
			jichu_weili = 92;
			break;
		case 15:
			guanka_liebiao[0] = guankachouqian(5008, 5008, 5008, 5008, 5208, 5208, 5208, 5108, 5108, 5108);
			jishu_hp = 24000;
			jichu_weili = 95;
			break;
		case 16:
			guanka_liebiao[0] = guankachouqian(5009, 5009, 5009, 5009, 5209, 5209, 5209, 5109, 5109, 5109);
			jishu_hp = 24000;
			jichu_weili = 95;
			break;
		case 17:
			guanka_liebiao[0] = guankachouqian(5009, 5009, 5009, 5009, 5209, 5209, 5209, 5109, 5109, 5109);
			jishu_hp = 24000;
			jichu_weili = 103;
			break;
		case 18:
			guanka_liebiao[0] = guankachouqian(5010, 5010, 5010, 5010, 5210, 5210, 5210, 5110, 5110, 5110);
			jishu_hp = 25000;
			jichu_weili = 103;
			break;
		case 19:
			guanka_liebiao[0] = guankachouqian(5010, 5010, 5010, 5010, 5210, 5210, 5210, 5110, 5110, 5110);
			jishu_hp = 25000;
			jichu_weili = 103;
			break;
		case 20:
			guanka_liebiao[0] = guankachouqian(5011, 5011, 5011, 5011, 5211, 5211, 5211, 5111, 5111, 5111);
			jishu_hp = 23600;
			jichu_weili = 103;
			break;
		case 21:
			guanka_liebiao[0] = guankachouqian(5011, 5011, 5011, 5011, 5211, 5211, 5211, 5111, 5111, 5111);
			jishu_hp = 23600;
			jichu_weili = 117;
			break;
		case 22:
			guanka_liebiao[0] = guankachouqian(5012, 5012, 5012, 5012, 5212, 5212, 5212, 5112, 5112, 5112);
			jishu_hp = 23000;
			jichu_weili = 117;
			break;
		case 23:
			guanka_liebiao[0] = guankachouqian(5012, 5012, 5012, 5012, 5212, 5212, 5212, 5112, 5112, 5112);
			jishu_hp = 23000;
			jichu_weili = 117;
			break;
		case 24:
			guanka_liebiao[0] = guankachouqian(5013, 5013, 5013, 5013, 5213, 5213, 5213, 5113, 5113, 5113);
			jishu_hp = 29000;
			jichu_weili = 129;
			break;
		case 25:
			guanka_liebiao[0] = guankachouqian(5013, 5013, 5013, 5013, 5213, 5213, 5213, 5113, 5113, 5113);
			jishu_hp = 29000;
			jichu_weili = 129;
			break;
		case 26:
			guanka_liebiao[0] = guankachouqian(5014, 5014, 5014, 5014, 5214, 5214, 5214, 5114, 5114, 5114);
			jishu_hp = 29000;
			jichu_weili = 129;
			break;
		case 27:
			guanka_liebiao[0] = guankachouqian(5014, 5014, 5014, 5014, 5214, 5214, 5214, 5114, 5114, 5114);
			jishu_hp = 55200;
			jichu_weili = 172.8f;
			break;
		case 28:
			guanka_liebiao[0] = guankachouqian(5015, 5015, 5015, 5015, 5215, 5215, 5215, 5115, 5115, 5115);
			jishu_hp = 64400;
			jichu_weili = 201.6f;
			break;
		case 29:
			guanka_liebiao[0] = guankachouqian(5015, 5015, 5015, 5015, 5215, 5215, 5215, 5115, 5115, 5115);
			jishu_hp = 73600;
			jichu_weili = 230.4f;
			break;
		case 30:
			guanka_liebiao[0] = guankachouqian(5016, 5016, 5016, 5016, 5216, 5216, 5216, 5116, 5116, 5116);
			jishu_hp = 90000;
			jichu_weili = 286.2f;
			break;
		case 31:
			guanka_liebiao[0] = guankachouqian(5016, 5016, 5016, 5016, 5216, 5216, 5216, 5116, 5116, 5116);
			jishu_hp = 100000;
			jichu_weili = 318;
			break;
		case 32:
			guanka_liebiao[0] = guankachouqian(5016, 5016, 5016, 5016, 5216, 5216, 5216, 5116, 5116, 5116);
			jishu_hp = 100000;
			jichu_weili = 318;
			break;
		case 33:
			guanka_liebiao[0] = guankachouqian(5017, 5017, 5017, 5017, 5217, 5217, 5217, 5117, 5117, 5117);
			jishu_hp = 100000;
			jichu_weili = 318;
			break;
		case 34:
			guanka_liebiao[0] = guankachouqian(5017, 5017, 5017, 5017, 5217, 5217, 5217, 5117, 5117, 5117);
			jishu_hp = 100000;
			jichu_weili = 318;
			break;
		case 35:
			guanka_liebiao[0] = guankachouqian(5017, 5017, 5017, 5017, 5217, 5217, 5217, 5117, 5117, 5117);
			jishu_hp = 100000;
			jichu_weili = 318;
			break;
		case 36:
			guanka_liebiao[0] = guankachouqian(5018, 5018, 5018, 5018, 5218, 5218, 5218, 5118, 5118, 5118);
			jishu_hp = 100000;
			// 318*6 makes the last campaign stage's base jichu_weili 1908, six times the value of
			// cases 31 to 35.
			jichu_weili = 318*6;
			break;
		}
		// The stage id raises jishu_hp by 2% per step and jichu_weili by 1% per step, and
		// jichu_weili then gets a flat ×1.9. Case 1 with dangqian_guanka_id 10: hp 32000×1.2 =
		// 38400; weili 60×1.1×1.9 = 125.4.
		jishu_hp *= 1+youxi.dangqian_guanka_id*0.02f;
		jichu_weili *= 1+youxi.dangqian_guanka_id*0.01f;
		jichu_weili *= 1.9f;
		// nandu adds 1% to jishu_hp per 50 points and 1% to jichu_weili per 10 points. With nandu
		// 500, the 38400 from the example above becomes 42240 and 125.4 becomes 188.1. A negative
		// nandu shrinks both values instead.
		jishu_hp *= 1+youxi.nandu/5000f;
		jichu_weili *= 1+youxi.nandu/1000f;
	}
else if (b==1) {//困难
// This table mirrors the campaign table with 6xxx codes and the same base values, apart from case
// 36. The extra factors after the switch make the difference between the two tables.
switch(a) {
		case 1:
			guanka_liebiao[0] = guankachouqian(6001, 6001, 6001, 6001, 6201, 6201, 6201, 6101, 6101, 6101);
			jishu_hp = 32000;//金属人血量 打不动
			jichu_weili = 60;//伤害
			break;
		case 2:
			guanka_liebiao[0] = guankachouqian(6002, 6002, 6002, 6002, 6202, 6202, 6202, 6102, 6102, 6102);
			jishu_hp = 27000;
			jichu_weili = 60;
			break;
		case 3:
			guanka_liebiao[0] = guankachouqian(6002, 6002, 6002, 6002, 6202, 6202, 6202, 6102, 6102, 6102);
			jishu_hp = 28400;
			jichu_weili = 60;
			break;
		case 4:
			guanka_liebiao[0] = guankachouqian(6003, 6003, 6003, 6003, 6203, 6203, 6203, 6103, 6103, 6103);
			jishu_hp = 26600;
			jichu_weili = 60;
			break;
		case 5:
			guanka_liebiao[0] = guankachouqian(6003, 6003, 6003, 6003, 6203, 6203, 6203, 6103, 6103, 6103);
			jishu_hp = 26600;
			jichu_weili = 60;
			break;
		case 6:
			guanka_liebiao[0] = guankachouqian(6004, 6004, 6004, 6004, 6204, 6204, 6204, 6104, 6104, 6104);
			jishu_hp = 26200;
			jichu_weili = 60;
			break;
		case 7:
			guanka_liebiao[0] = guankachouqian(6004, 6004, 6004, 6004, 6204, 6204, 6204, 6104, 6104, 6104);
			jishu_hp = 26200;
			jichu_weili = 60;
			break;
		case 8:
			guanka_liebiao[0] = guankachouqian(6005, 6005, 6005, 6005, 6205, 6205, 6205, 6105, 6105, 6105);
			jishu_hp = 24400;
			jichu_weili = 60;
			break;
		case 9:
			guanka_liebiao[0] = guankachouqian(6005, 6005, 6005, 6005, 6205, 6205, 6205, 6105, 6105, 6105);
			jishu_hp = 25600;
			jichu_weili = 60;
			break;
		case 10:
			guanka_liebiao[0] = guankachouqian(6006, 6006, 6006, 6006, 6206, 6206, 6206, 6106, 6106, 6106);
			jishu_hp = 25000;
			jichu_weili = 80;
			break;
		case 11:
			guanka_liebiao[0] = guankachouqian(6006, 6006, 6006, 6006, 6206, 6206, 6206, 6106, 6106, 6106);
			jishu_hp = 25000;
			jichu_weili = 83;
			break;
		case 12:
			guanka_liebiao[0] = guankachouqian(6007, 6007, 6007, 6007, 6207, 6207, 6207, 6107, 6107, 6107);
			jishu_hp = 24000;
			jichu_weili = 86;
			break;
		case 13:
			guanka_liebiao[0] = guankachouqian(6007, 6007, 6007, 6007, 6207, 6207, 6207, 6107, 6107, 6107);
			jishu_hp = 24000;
			jichu_weili = 89;
			break;
		case 14:
			guanka_liebiao[0] = guankachouqian(6008, 6008, 6008, 6008, 6208, 6208, 6208, 6108, 6108, 6108);
			jishu_hp = 24000;
			jichu_weili = 92;
			break;
		case 15:
			guanka_liebiao[0] = guankachouqian(6008, 6008, 6008, 6008, 6208, 6208, 6208, 6108, 6108, 6108);
			jishu_hp = 24000;
			jichu_weili = 95;
			break;
		case 16:
			guanka_liebiao[0] = guankachouqian(6009, 6009, 6009, 6009, 6209, 6209, 6209, 6109, 6109, 6109);
			jishu_hp = 24000;
			jichu_weili = 95;
			break;
		case 17:
			guanka_liebiao[0] = guankachouqian(6009, 6009, 6009, 6009, 6209, 6209, 6209, 6109, 6109, 6109);
			jishu_hp = 24000;
			jichu_weili = 103;
			break;
		case 18:
			guanka_liebiao[0] = guankachouqian(6010, 6010, 6010, 6010, 6210, 6210, 6210, 6110, 6110, 6110);
			jishu_hp = 25000;
			jichu_weili = 103;
			break;
		case 19:
			guanka_liebiao[0] = guankachouqian(6010, 6010, 6010, 6010, 6210, 6210, 6210, 6110, 6110, 6110);
			jishu_hp = 25000;
			jichu_weili = 103;
			break;
		case 20:
			guanka_liebiao[0] = guankachouqian(6011, 6011, 6011, 6011, 6211, 6211, 6211, 6111, 6111, 6111);
			jishu_hp = 23600;
			jichu_weili = 103;
			break;
		case 21:
			guanka_liebiao[0] = guankachouqian(6011, 6011, 6011, 6011, 6211, 6211, 6211, 6111, 6111, 6111);
			jishu_hp = 23600;
			jichu_weili = 117;
			break;
		case 22:
			guanka_liebiao[0] = guankachouqian(6012, 6012, 6012, 6012, 6212, 6212, 6212, 6112, 6112, 6112);
			jishu_hp = 23000;
			jichu_weili = 117;
			break;
		case 23:
			guanka_liebiao[0] = guankachouqian(6012, 6012, 6012, 6012, 6212, 6212, 6212, 6112, 6112, 6112);
			jishu_hp = 23000;
			jichu_weili = 117;
			break;
		case 24:
			guanka_liebiao[0] = guankachouqian(6013, 6013, 6013, 6013, 6213, 6213, 6213, 6113, 6113, 6113);
			jishu_hp = 29000;
			jichu_weili = 129;
			break;
		case 25:
			guanka_liebiao[0] = guankachouqian(6013, 6013, 6013, 6013, 6213, 6213, 6213, 6113, 6113, 6113);
			jishu_hp = 29000;
			jichu_weili = 129;
			break;
		case 26:
			guanka_liebiao[0] = guankachouqian(6014, 6014, 6014, 6014, 6214, 6214, 6214, 6114, 6114, 6114);
			jishu_hp = 29000;
			jichu_weili = 129;
			break;
		case 27:
			guanka_liebiao[0] = guankachouqian(6014, 6014, 6014, 6014, 6214, 6214, 6214, 6114, 6114, 6114);
			jishu_hp = 55200;
			jichu_weili = 172.8f;
			break;
		case 28:
			guanka_liebiao[0] = guankachouqian(6015, 6015, 6015, 6015, 6215, 6215, 6215, 6115, 6115, 6115);
			jishu_hp = 64400;
			jichu_weili = 201.6f;
			break;
		case 29:
			guanka_liebiao[0] = guankachouqian(6015, 6015, 6015, 6015, 6215, 6215, 6215, 6115, 6115, 6115);
			jishu_hp = 73600;
			jichu_weili = 230.4f;
			break;
		case 30:
			guanka_liebiao[0] = guankachouqian(6016, 6016, 6016, 6016, 6216, 6216, 6216, 6116, 6116, 6116);
			jishu_hp = 90000;
			jichu_weili = 286.2f;
			break;
		case 31:
			guanka_liebiao[0] = guankachouqian(6016, 6016, 6016, 6016, 6216, 6216, 6216, 6116, 6116, 6116);
			jishu_hp = 100000;
			jichu_weili = 318;
			break;
		case 32:
			guanka_liebiao[0] = guankachouqian(6016, 6016, 6016, 6016, 6216, 6216, 6216, 6116, 6116, 6116);
			jishu_hp = 100000;
			jichu_weili = 318;
			break;
		case 33:
			guanka_liebiao[0] = guankachouqian(6017, 6017, 6017, 6017, 6217, 6217, 6217, 6117, 6117, 6117);
			jishu_hp = 100000;
			jichu_weili = 318;
			break;
		case 34:
			guanka_liebiao[0] = guankachouqian(6017, 6017, 6017, 6017, 6217, 6217, 6217, 6117, 6117, 6117);
			jishu_hp = 100000;
			jichu_weili = 318;
			break;
		case 35:
			guanka_liebiao[0] = guankachouqian(6017, 6017, 6017, 6017, 6217, 6217, 6217, 6117, 6117, 6117);
			jishu_hp = 100000;
			jichu_weili = 318;
			break;
		case 36:
			guanka_liebiao[0] = guankachouqian(6017, 6017, 6017, 6017, 6217, 6217, 6217, 6117, 6117, 6117);
			jishu_hp = 100000;
			jichu_weili = 318;
			break;
		}
		
		// Hard mode trades 40% of jishu_hp for 50% more jichu_weili before the shared scaling.
		// Case 1 with stage id 10 and nandu 0: hp 32000×0.6×1.2 = 23040; weili 60×1.5×1.1×1.9 =
		// 188.1.
		jishu_hp*=0.6f;
		jichu_weili*=1.5f;
		jishu_hp *= 1+youxi.dangqian_guanka_id*0.02f;
		jichu_weili *= 1+youxi.dangqian_guanka_id*0.01f;
		jichu_weili *= 1.9f;
		
		jishu_hp *= 1+youxi.nandu/5000f;
		jichu_weili *= 1+youxi.nandu/1000f;
	}
else  {		
		
	// Here a is zhandou_id+1, so each wave of a run takes the next fixed code. There is no random
	// draw. guankayunxing ends tiaozhan_id 0 after zhandou_id 4, so a goes up to 5 in this table.
	if (tiaozhan_id==0){//小试身手
switch(a) {
		case 1://第五章boss
			// An int literal is stored here, while the campaign tables store the long from
			// guankachouqian. guankayunxing converts either one with Convert.ToInt32 before
			// calling shuaguai.
			guanka_liebiao[0] = 7001;
			jishu_hp = 25000;
			jichu_weili = 160;//伤害
			break;
		case 2:
			guanka_liebiao[0] = 7002;
			jishu_hp = 25000;
			jichu_weili = 160;
			break;
		case 3:
			guanka_liebiao[0] = 7003;
			jishu_hp = 25000;
			jichu_weili = 160;
			break;
		case 4:
			guanka_liebiao[0] = 7004;
			jishu_hp = 25000;
			jichu_weili = 160;
			break;
		case 5:
			guanka_liebiao[0] = 7005;
			jishu_hp = 25000;
			jichu_weili = 160;
			break;
		case 6:
			print(0);
			break;
		}
		// Each wave adds 10% of the base to both stats before the shared factors after this
		// if-chain. For tiaozhan_id 0 and a 3 (zhandou_id 2): hp 25000×1.2×0.6 = 18000; weili
		// 160×1.2×1.5×1.9 = 547.2.
		jishu_hp *= 1+zhandou_id*0.1f;
		jichu_weili *= 1+zhandou_id*0.1f;
}else if (tiaozhan_id==1){//小试身手
switch(a) {
		case 1://第五章boss
			guanka_liebiao[0] = 7006;
			jishu_hp = 37500;
			jichu_weili = 240;//伤害
			break;
		case 2:
			guanka_liebiao[0] = 7007;
			jishu_hp = 37500;
			jichu_weili = 240;
			break;
		case 3:
			guanka_liebiao[0] = 7008;
			jishu_hp = 37500;
			jichu_weili = 240;
			break;
		case 4:
			guanka_liebiao[0] = 7009;
			jishu_hp = 37500;
			jichu_weili = 240;
			break;
		case 5:
			guanka_liebiao[0] = 7010;
			jishu_hp = 37500;
			jichu_weili = 240;
			break;
			
		case 6:
			guanka_liebiao[0] = 7011;
			jishu_hp = 37500;
			jichu_weili = 240;
			break;
		case 7:
			print(123123);
			break;
		}
		jishu_hp *= 1+zhandou_id*0.1f;
		jichu_weili *= 1+zhandou_id*0.1f;
}else if (tiaozhan_id==2){//小试身手
// tiaozhan_id 2 finishes after zhandou_id 7, so a runs from 1 to 8, drawing codes 7010 to 7017.
// The base values are 2.5 times those of tiaozhan_id 0.
switch(a) {
		case 1://第五章boss
			guanka_liebiao[0] = 7010;
			jishu_hp = 62500;
			jichu_weili = 400;//伤害
			break;
		case 2:
			guanka_liebiao[0] = 7011;
			jishu_hp = 62500;
			jichu_weili = 400;
			break;
		case 3:
			guanka_liebiao[0] = 7012;
			jishu_hp = 62500;
			jichu_weili = 400;
			break;
		case 4:
			guanka_liebiao[0] = 7013;
			jishu_hp = 62500;
			jichu_weili = 400;
			break;
		case 5:
			guanka_liebiao[0] = 7014;
			jishu_hp = 62500;
			jichu_weili = 400;
			break;
			
		case 6:
			guanka_liebiao[0] = 7015;
			jishu_hp = 62500;
			jichu_weili = 400;
			break;
			
		case 7:
			guanka_liebiao[0] = 7016;
			jishu_hp = 62500;
			jichu_weili = 400;
			break;
			
		case 8:
			guanka_liebiao[0] = 7017;
			jishu_hp = 62500;
			jichu_weili = 400;
			break;
		case 9:
			print(444444);
			break;
		}
		jishu_hp *= 1+zhandou_id*0.1f;
		jichu_weili *= 1+zhandou_id*0.1f;
}else if (tiaozhan_id==99){//无尽
// The endless table has no finishing wave. a from 1 to 9 maps to codes 7008 to 7016, and the
// default case holds every later wave on 7017.
switch(a) {
		case 1://第五章boss
			guanka_liebiao[0] = 7008;
			jishu_hp = 62500;
			jichu_weili = 400;//伤害
			break;
		case 2:
			guanka_liebiao[0] = 7009;
			jishu_hp = 62500;
			jichu_weili = 400;//伤害
			break;
		case 3:
			guanka_liebiao[0] = 7010;
			jishu_hp = 62500;
			jichu_weili = 400;//伤害
			break;
		case 4:
			guanka_liebiao[0] = 7011;
			jishu_hp = 62500;
			jichu_weili = 400;//伤害
			break;
		case 5:
			guanka_liebiao[0] = 7012;
			jishu_hp = 62500;
			jichu_weili = 400;//伤害
			break;
		case 6:
			guanka_liebiao[0] = 7013;
			jishu_hp = 62500;
			jichu_weili = 400;//伤害
			break;	
		case 7:
			guanka_liebiao[0] = 7014;
			jishu_hp = 62500;
			jichu_weili = 400;//伤害
			break;	
		case 8:
			guanka_liebiao[0] = 7015;
			jishu_hp = 62500;
			jichu_weili = 400;//伤害
			break;	
		case 9:
			guanka_liebiao[0] = 7016;
			jishu_hp = 62500;
			jichu_weili = 400;//伤害
			break;
			default:
			// a of 10 or more takes 7017. An a of 0 or below would match nothing and keep the
			// earlier values, but callers pass zhandou_id+1, which is at least 1.
			if (a >=10){
			guanka_liebiao[0] = 7017;
			jishu_hp = 62500;
			jichu_weili = 400;//伤害
			}
			break;
		}
		// Endless runs scale jichu_weili by 90% per wave against 15% for jishu_hp, so weili grows
		// much faster. At a 11 (zhandou_id 10): hp 62500×2.5×0.6 = 93750; weili 400×10×1.5×1.9 =
		// 11400.
		jishu_hp *= 1+zhandou_id*0.15f;
		jichu_weili *= 1+zhandou_id*0.9f;
}
		
		// Every challenge table shares these final factors: jishu_hp ×0.6 and jichu_weili
		// ×1.5×1.9, a combined ×2.85. Unlike the campaign branches, neither the stage id nor nandu
		// is applied here.
		jishu_hp *=0.6f;
		jichu_weili*=1.5f;
		jichu_weili *= 1.9f;
	}
}
/// <summary>
/// Returns one of ten candidate wave codes at random. Callers list a code several times to weight
/// it, so a code given four times out of ten has a 40% chance.
/// </summary>
public long guankachouqian(long a0, long a1, long a2, long a3, long a4, long a5, long a6, long a7, long a8, long a9) {
	
	// r(0, 9) is inclusive, so a is one of 0 to 9 and exactly one branch below returns.
	int a = r(0, 9);
	if (a==0) return a0;
	else if (a==1) return a1;
	else if (a==2) return a2;
	else if (a==3) return a3;
	else if (a==4) return a4;
	else if (a==5) return a5;
	else if (a==6) return a6;
	else if (a==7) return a7;
	else if (a==8) return a8;
	else if (a==9) return a9;
	return 0;
}
/// <summary>
/// This runs every frame of a normal fight. When the state of all four p_shuxing entries is
/// "siwang", it stops the fight, lowers nandu and opens the defeat window. Setting youxi.zanting
/// stops Update, so the block runs once per defeat.
/// </summary>
public void zhandou_siwang_panduan() {
	if (youxi.p0shuxing.zhuangtai=="siwang" && youxi.p1shuxing.zhuangtai=="siwang" && youxi.p2shuxing.zhuangtai=="siwang"
	&& youxi.p3shuxing.zhuangtai=="siwang"){
		zhuangtai = "daiji";
		youxi.zanting=true;
		// A loss on a stage beyond wancheng_guanka_id costs 150 nandu, and a loss on a stage
		// already completed costs 20. youxi.nandu_fanwei is then called on the new value.
		if (youxi.wancheng_guanka_id < youxi.dangqian_guanka_id) youxi.nandu = youxi.nandu-150;
		else youxi.nandu = youxi.nandu-20;
		youxi.nandu_fanwei();
		youxi.uigongneng.zhixing("xianshi_zhandousiwang_chuangkou");
	}
}
/// <summary>
/// This is the challenge counterpart: a full party wipe ends the run and still pays out for the
/// waves reached. For example, tiaozhan_id 1 with zhandou_id 5 pays 5000 jinbi and 5000 xingyu.
/// zhuangtai "tiaozhan_siwang" together with the pause keeps guankayunxing from running it again.
/// </summary>
public void tiaozhan_siwang_panduan() {
	if (youxi.p0shuxing.zhuangtai=="siwang" && youxi.p1shuxing.zhuangtai=="siwang" && youxi.p2shuxing.zhuangtai=="siwang"
	&& youxi.p3shuxing.zhuangtai=="siwang"){
		zhuangtai = "tiaozhan_siwang";
		youxi.zanting=true;
		// tuichu_zhandou and the window call come before the reward maths, so the window opens
		// first and is then filled through huode_jiangli at the end of the block.
		guaiwu_duihua.tuichu_zhandou();
		youxi.uigongneng.zhixing("xianshi_tiaozhansiwang_chuangkou");
	
	float a;
	float b;
	long c;
	a=0;
	b=0;
	c=0;
	// Both rewards are a per-wave rate times zhandou_id. Because the value is the number of waves
	// started before the wipe, dying in the first wave (zhandou_id 0) pays nothing.
	a = tiaozhan_jiangli_jinbi(zhandou_id );
	b = tiaozhan_jiangli_xingyu(zhandou_id );
	youxi.jinbi += a;
	youxi.xingyu += b;
	// The first three waves always give tier 0. After that, endless runs climb one tier per two
	// waves and the fixed challenges give a tier of tiaozhan_id+1. For endless at zhandou_id 9,
	// the tier is 9/2 = 4, which calls suiji_teshu_daoju5.
	if (zhandou_id<3)c = shengcheng_teshu_daoju_bianhao(0);
	else if (tiaozhan_id==99)c = shengcheng_teshu_daoju_bianhao(zhandou_id/2);
	else if (tiaozhan_id==0)c = shengcheng_teshu_daoju_bianhao(1);
	else if (tiaozhan_id==1)c = shengcheng_teshu_daoju_bianhao(2);
	else if (tiaozhan_id==2)c = shengcheng_teshu_daoju_bianhao(3);
	
	// In endless mode the best wave reached is kept in youxi.zuida_zhandou_id, and it is only ever
	// raised.
	if (tiaozhan_id==99 && youxi.zuida_zhandou_id < zhandou_id ) youxi.zuida_zhandou_id = zhandou_id;//zuida
	
	// The score is stored and shangchuan_defen is called only when the run beats the stored best,
	// so equal or lower scores are not sent.
	if (tiaozhan_id==99 &&  youxi.defen > youxi.zuida_defen) {
	youxi.zuida_defen = youxi.defen;
	youxi.shangchuan_defen();
	}
	
	// Item codes below 100000, including the 0 left when no tier branch matched, skip both the
	// pickup and the grid update.
	if (c>=100000){
		youxi.zhuangbei.shiqu_jinbeibao(c);
		youxi.jinengshu.zhandouhou_xiugai_gezi(c);
	}
	// This invokes huode_jiangli by name on the component called "tiaozhan_shengli_jiaoben"
	// through the UnityScript runtime, passing the boxed values a, b and c. The target's
	// parameters must accept two floats and a long in that order.
	UnityScript.Lang.UnityRuntimeServices.Invoke(youxi.uigongneng.tiaozhansiwang_chuangkou.GetComponent("tiaozhan_shengli_jiaoben"), "huode_jiangli", new object[]{a, b, c}, typeof(MonoBehaviour));
	}
}
/// <summary>
/// Ends a fixed challenge after its last wave. It uses the same sequence as the wipe handler, but
/// gives an item tier one higher and also records completion. zhuangtai becomes "tiaozhan_siwang"
/// even though guankayunxing has just set "qiehuanchangjing", so the loop goes idle.
/// </summary>
public void tuichu_tiaozhan() {
	
		zhuangtai = "tiaozhan_siwang";
		youxi.zanting=true;
		guaiwu_duihua.tuichu_zhandou();
		youxi.uigongneng.zhixing("xianshi_tiaozhansiwang_chuangkou");
	
	float a;
	float b;
	long c;
	a=0;
	b=0;
	c=0;
	// The three branches compute the same thing. For any other tiaozhan_id, including 99, a and b
	// stay 0.
	if (tiaozhan_id == 0) {
	a = tiaozhan_jiangli_jinbi(zhandou_id);
	b = tiaozhan_jiangli_xingyu(zhandou_id);
	}else if (tiaozhan_id == 1) {
	a = tiaozhan_jiangli_jinbi(zhandou_id);
	b = tiaozhan_jiangli_xingyu(zhandou_id);
	}else if (tiaozhan_id == 2) {
	a = tiaozhan_jiangli_jinbi(zhandou_id);
	b = tiaozhan_jiangli_xingyu(zhandou_id);
	}
	youxi.jinbi += a;
	youxi.xingyu += b;
	// These tiers are one step above those of the wipe path for the same challenge: 2, 3 and 4
	// instead of 1, 2 and 3. For any other tiaozhan_id, c stays 0 and the item step below is
	// skipped.
	if (tiaozhan_id == 0)c = shengcheng_teshu_daoju_bianhao(2);
	else if (tiaozhan_id == 1)c = shengcheng_teshu_daoju_bianhao(3);
	else if (tiaozhan_id == 2)c = shengcheng_teshu_daoju_bianhao(4);
	
	
	
	if (c>=100000){
		youxi.zhuangbei.shiqu_jinbeibao(c);
		youxi.jinengshu.zhandouhou_xiugai_gezi(c);
	}
	// Completion is recorded and a slot is unlocked before youxi.jilu.congyouxizhongduqu runs, so
	// that call sees the new state.
	jiesuo_daoju_shuliang();//解锁道具 数量 根据战斗id
	youxi.jilu.congyouxizhongduqu();//jilu
	UnityScript.Lang.UnityRuntimeServices.Invoke(youxi.uigongneng.tiaozhansiwang_chuangkou.GetComponent("tiaozhan_shengli_jiaoben"), "huode_jiangli", new object[]{a, b, c}, typeof(MonoBehaviour));

}
/// <summary>
/// For tiaozhan_id 0 to 2, this marks the entry in wancheng_tiaozhan and calls jiesuo_gezi. Because
/// the guard is only &lt; 3, tiaozhan_id 99 never writes into the array.
/// </summary>
public void jiesuo_daoju_shuliang() {
	if ( tiaozhan_id<3) {
		youxi.jilu.wancheng_tiaozhan[tiaozhan_id ]=1;
		youxi.zhuangbei.jiesuo_gezi();//道具格子
		}
}
/// <summary>
/// The rate per wave is 500, 1000, 1500 or 2000 for tiaozhan_id 0, 1, 2 or 99. For example,
/// tiaozhan_id 2 with a 4 gives 6000. An unmatched id leaves 0.
/// </summary>
public float tiaozhan_jiangli_jinbi(int a) {
float b=0;
if (tiaozhan_id == 0)b = 500*a;
else if (tiaozhan_id == 1)b=1000*a;
else if (tiaozhan_id == 2)b=1500*a;
else if (tiaozhan_id == 99)b=2000*a;
// Values below 1, such as a 0 wave count or a negative argument, come back as 0, so rewards never
// go negative.
if (b<1) b=0;
return b;
}
/// <summary>
/// This uses the same rates and the same clamp as tiaozhan_jiangli_jinbi, so the two rewards always
/// match for a given run.
/// </summary>
public float tiaozhan_jiangli_xingyu(int a) {
float b=0;
if (tiaozhan_id == 0)b = 500*a;
else if (tiaozhan_id == 1)b=1000*a;
else if (tiaozhan_id == 2)b=1500*a;
else if (tiaozhan_id == 99)b=2000*a;
if (b<1) b=0;
return b;
}

/// <summary>
/// Maps a tier to one of five youxi random-item calls. Tiers 5 and above reuse suiji_teshu_daoju5,
/// and a negative tier falls through to 0, which later callers treat as no item.
/// </summary>
public int shengcheng_teshu_daoju_bianhao(int a){
if (a==0) return youxi.suiji_teshu_daoju1();
else if (a==1) return youxi.suiji_teshu_daoju2();
else if (a==2) return youxi.suiji_teshu_daoju3();
else if (a==3) return youxi.suiji_teshu_daoju4();
else if (a==4) return youxi.suiji_teshu_daoju5();
else if (a>=5) return youxi.suiji_teshu_daoju5();
return 0;
}
/// <summary>
/// This is the per-frame step of the state machine. "zhandouzhong" runs the emitters and watches
/// for a cleared wave or a wipe. "qiehuanchangjing" spawns the wave and scrolls the scenery over
/// 125 frames. Every other state only adjusts direnlei.
/// </summary>
public void guankayunxing() {

	// This runs in every state, including idle, because it is called before the state check.
	diren_weizhi_gaibian();
	
	if (zhuangtai == "zhandouzhong") {//战斗中
		
		// Each emitter returns at once unless its own counter is positive, so calling all four
		// every frame costs little when none is active.
		jiguang();
		daodan();
		baozha();
		fengbao();
		if (tiaozhan) {
		tiaozhan_siwang_panduan();//保险起见 可以删了
		// The wave counts as cleared once youxi.diren_dangqianshuliang reads 0.
		if (youxi.diren_dangqianshuliang==0) {
			// The emitter counters are zeroed so that leftover shots or bursts do not carry into
			// the pause between waves or into the next wave.
			daodanshuliang =0;//雪球 崩溃
			jiguangshuliang =0;
			fengbao_shijian=0;
			baozha_shijian=0;
			qiehuanchangjingdengdai+=1;
			// The switch waits for 120 frames with nothing left and also for every p_shuxing
			// gongji_id to be 0. Either condition alone keeps the wave open.
			if (qiehuanchangjingdengdai >=120 && youxi.p_shuxing[0].gongji_id == 0 
			&& youxi.p_shuxing[1].gongji_id == 0 && youxi.p_shuxing[2].gongji_id == 0 && youxi.p_shuxing[3].gongji_id == 0) {
				// zhuangtai and the counter are set before the finish check, so the next wave
				// starts scrolling from 0. When tuichu_tiaozhan runs, it overwrites zhuangtai with
				// "tiaozhan_siwang" afterwards.
				zhuangtai = "qiehuanchangjing";
				qiehuanchangjing = 0;//切换场景
				var wancheng = false;
				// The finish thresholds give 8 waves for tiaozhan_id 2 (zhandou_id 0 to 7), 6
				// waves for id 1 and 5 waves for id 0. Endless (99) matches none of them and keeps
				// going.
				if (tiaozhan_id == 2) {
					if (zhandou_id>=7) {
						tuichu_tiaozhan();
						wancheng=true;
					}
				}else if (tiaozhan_id == 1) {
					if (zhandou_id>=5) {
						tuichu_tiaozhan();
						wancheng=true;
					}
				}else if (tiaozhan_id == 0) {
					if (zhandou_id>=4) {
						tuichu_tiaozhan();
						wancheng=true;
					}
				}
				if (wancheng==false) {
				// zhandou_id is raised before the generation call, so a = zhandou_id+1. Finishing
				// wave 0 therefore generates with a 2.
				zhandou_id+=1;//难度 战斗id 增加
				chanshen_guanka(zhandou_id+1,900);
				}
				// Each member regains 20% of zuidahp, capped at zuidahp. With zuidahp 1000, hp 900
				// becomes 1000 rather than 1100, and hp 300 becomes 500.
				youxi.p_shuxing[0].hp += youxi.p_shuxing[0].zuidahp*0.2f;
				if (youxi.p_shuxing[0].hp > youxi.p_shuxing[0].zuidahp) youxi.p_shuxing[0].hp = youxi.p_shuxing[0].zuidahp;
				youxi.p_shuxing[1].hp += youxi.p_shuxing[1].zuidahp*0.2f;
				if (youxi.p_shuxing[1].hp > youxi.p_shuxing[1].zuidahp) youxi.p_shuxing[1].hp = youxi.p_shuxing[1].zuidahp;
				youxi.p_shuxing[2].hp += youxi.p_shuxing[2].zuidahp*0.2f;
				if (youxi.p_shuxing[2].hp > youxi.p_shuxing[2].zuidahp) youxi.p_shuxing[2].hp = youxi.p_shuxing[2].zuidahp;
				youxi.p_shuxing[3].hp += youxi.p_shuxing[3].zuidahp*0.2f;
				if (youxi.p_shuxing[3].hp > youxi.p_shuxing[3].zuidahp) youxi.p_shuxing[3].hp = youxi.p_shuxing[3].zuidahp;
				
				
				}
			}else qiehuanchangjingdengdai = 0;
		}else {
		zhandou_siwang_panduan();//保险起见 可以删了
		// A normal fight has only one wave: zhandou_id stays 0, and clearing it leads directly to
		// tuichuzhandou.
		if (youxi.diren_dangqianshuliang==0) {
			daodanshuliang =0;//雪球 崩溃
			jiguangshuliang =0;
			fengbao_shijian=0;
			baozha_shijian=0;
			qiehuanchangjingdengdai+=1;
			if (qiehuanchangjingdengdai >=120 && youxi.p_shuxing[0].gongji_id == 0 
			&& youxi.p_shuxing[1].gongji_id == 0 && youxi.p_shuxing[2].gongji_id == 0 && youxi.p_shuxing[3].gongji_id == 0) {
				// "qiehuanchangjing" is set first, but tuichuzhandou replaces it with "daiji"
				// later in this block.
				zhuangtai = "qiehuanchangjing";
				qiehuanchangjing = 0;//切换场景
				// The heal is applied before tuichuzhandou, which calls juese_chongzhi2 on all
				// four p_shuxing entries.
				youxi.p_shuxing[0].hp += youxi.p_shuxing[0].zuidahp*0.2f;
				if (youxi.p_shuxing[0].hp > youxi.p_shuxing[0].zuidahp) youxi.p_shuxing[0].hp = youxi.p_shuxing[0].zuidahp;
				youxi.p_shuxing[1].hp += youxi.p_shuxing[1].zuidahp*0.2f;
				if (youxi.p_shuxing[1].hp > youxi.p_shuxing[1].zuidahp) youxi.p_shuxing[1].hp = youxi.p_shuxing[1].zuidahp;
				youxi.p_shuxing[2].hp += youxi.p_shuxing[2].zuidahp*0.2f;
				if (youxi.p_shuxing[2].hp > youxi.p_shuxing[2].zuidahp) youxi.p_shuxing[2].hp = youxi.p_shuxing[2].zuidahp;
				youxi.p_shuxing[3].hp += youxi.p_shuxing[3].zuidahp*0.2f;
				if (youxi.p_shuxing[3].hp > youxi.p_shuxing[3].zuidahp) youxi.p_shuxing[3].hp = youxi.p_shuxing[3].zuidahp;
				tuichuzhandou();
				}
			
			}else qiehuanchangjingdengdai = 0;
		}
	}else if (zhuangtai == "qiehuanchangjing") {//切换场景
		// The counter goes 0, 8, …, 992, which is 125 frames of scrolling. The fight begins on the
		// first frame it reaches 1000.
		if (qiehuanchangjing < 1000) {//切换场景
			
			// The spawn happens only on the counter's first frame, so each wave is spawned once.
			// It uses the code and stats that chanshen_guanka stored just before.
			if (qiehuanchangjing == 0) {
				shuaguai(System.Convert.ToInt32(guanka_liebiao[0]));//生怪
				// Odd waves add one scenery segment, placed weizhi×2000 units ahead of
				// chanjing_all. zhandou_id 1, 3 and 5 give weizhi 3, 4 and 5, so offsets of 6000,
				// 8000 and 10000.
				if (zhandou_id%2==1)shachuchangjing(zhandou_id/2+3);
			}
			// The container moves left 8 units per frame, 1000 units over the whole switch, so
			// each wave moves the scenery by half a segment spacing.
			qiehuanchangjing+=8;
			var changjing_x = GameObject.Find("chanjing_all").transform.position.x-8;
			var changjing_weizhi = GameObject.Find("chanjing_all").transform.position;
			changjing_weizhi.x=changjing_x;
			GameObject.Find("chanjing_all").transform.position = changjing_weizhi;
			
		}else {
			// After the scroll, the fight begins: the wait counter is reset, zhandou_juese is
			// activated, per-fight items are restored and fangkuai_kucun is set to 99.
			zhuangtai = "zhandouzhong";
			qiehuanchangjingdengdai = 0;//切换场景等待
			youxi.zhuangbei.zhandou_juese.SetActive(true);//子弹
			youxi.zhuangbei.huifu_zhandou_daoju();//回复每个角色每场战斗道具 如技能等
			youxi.fangkuaiyouxi.fangkuai_kucun = 99;//新添加的 保险起见
		}
	}
	
}
public void Update(){
	// While youxi.zanting is set, the whole loop is frozen, including scrolling, spawning and the
	// direnlei adjustment. The end-of-fight methods set the flag so that their blocks run only
	// once.
	if (youxi.zanting) return;
	guankayunxing();
}
/// <summary>
/// Expands a wave code into a list of suijishuaguai calls. Each call gives a placement value and
/// three candidate codes. The placement values need not be in order or unique, and a code with no
/// case here spawns nothing.
/// </summary>
public void shuaguai(int bianhao ) {
	switch(bianhao)	{
		
		// Four calls at placements 8 to 32. At 24 all three candidates are 20100, so that slot is
		// fixed while the others draw among equal candidates.
		case 5001:
			suijishuaguai(8, 10600, 10600, 10600);
			suijishuaguai(16, 10600, 10600, 10600);
			suijishuaguai(24, 20100, 20100, 20100);
			suijishuaguai(32, 10600, 10600, 10600);
			break;
			
		// The fifth call reuses placement 16, so two entries are placed from the same value.
		case 5002:
			suijishuaguai(8, 10600, 10600, 10100);
			suijishuaguai(16, 10800, 10800, 10300);
			suijishuaguai(24, 10400, 10400, 10400);
			suijishuaguai(32, 10600, 10100, 10100);
			suijishuaguai(16, 11800, 11900, 12000);
			break;
		case 5003:
			suijishuaguai(8, 10100, 10600, 11100);
			suijishuaguai(16, 10400, 10900, 11400);
			suijishuaguai(24, 10200, 10700, 11200);
			suijishuaguai(32, 10100, 10600, 11100);
			suijishuaguai(40, 10100, 10600, 11100);
			
			suijishuaguai(20, 11700, 11800, 11900);
			break;
		case 5004:
			suijishuaguai(8, 10100, 10600, 11100);
			suijishuaguai(16, 10200, 10700, 11200);
			suijishuaguai(24, 10500, 11000, 11500);
			suijishuaguai(32, 10100, 10600, 11100);
			suijishuaguai(40, 10100, 10600, 11100);
			
			suijishuaguai(18, 11800, 11900, 12000);
			suijishuaguai(24, 11700, 11800, 11900);
			break;
		case 5005:
			suijishuaguai(8, 10100, 10600, 11100);
			suijishuaguai(16, 10500, 11000, 11500);
			suijishuaguai(24, 10200, 10700, 11200);
			suijishuaguai(30, 10100, 10600, 11100);
			suijishuaguai(35, 10100, 10600, 11100);
			suijishuaguai(40, 10100, 10600, 11100);
			
			suijishuaguai(24, 11800, 11900, 12000);
			suijishuaguai(30, 11700, 11800, 11900);
			break;
		case 5006:
			suijishuaguai(6, 10200, 10700, 11200);
			suijishuaguai(14, 10200, 10700, 11200);
			suijishuaguai(24, 20500, 20600, 20700);
			suijishuaguai(34, 10200, 10700, 11200);
			suijishuaguai(42, 10200, 10700, 11200);
			
			suijishuaguai(18, 11800, 11900, 12000);
			suijishuaguai(24, 11700, 11800, 11900);
			suijishuaguai(30, 11700, 11800, 11900);
			break;
		case 5007:
			suijishuaguai(6, 10100, 10600, 11100);
			suijishuaguai(12, 10100, 10600, 11100);
			suijishuaguai(18, 10200, 10700, 11200);
			suijishuaguai(28, 20500, 20600, 20700);
			suijishuaguai(36, 10100, 10600, 11100);
			suijishuaguai(42, 10100, 10600, 11100);
			
			suijishuaguai(18, 11800, 11900, 12000);
			suijishuaguai(24, 11700, 11800, 11900);
			suijishuaguai(30, 11700, 11800, 11900);
			suijishuaguai(36, 11800, 11900, 12000);
			break;
		case 5008:
			suijishuaguai(6, 10200, 10700, 11200);
			suijishuaguai(14, 10200, 10700, 11200);
			suijishuaguai(24, 20800, 20900, 21000);
			suijishuaguai(34, 10200, 10700, 11200);
			suijishuaguai(42, 10200, 10700, 11200);
			
			suijishuaguai(6, 11800, 11900, 12000);
			suijishuaguai(12, 11800, 11900, 12000);	
			suijishuaguai(30, 11700, 11800, 11900);
			suijishuaguai(36, 11700, 11800, 11900);	
			break;
		case 5009:
			suijishuaguai(6, 10100, 10600, 11100);
			suijishuaguai(18, 20800, 20900, 21000);
			suijishuaguai(28, 20200, 20300, 20400);
			suijishuaguai(34, 10100, 10100, 11100);
			suijishuaguai(40, 10100, 10600, 11100);
			
			suijishuaguai(12, 11800, 11900, 12000);
			suijishuaguai(18, 11800, 11900, 12000);	
			suijishuaguai(24, 11700, 11800, 11900);
			suijishuaguai(30, 11700, 11800, 11900);
			suijishuaguai(36, 11700, 11800, 11900);	
			break;
		case 5010:
			suijishuaguai(4, 10100, 10600, 11100);
			suijishuaguai(16, 21100, 21200, 21300);
			suijishuaguai(24, 10100, 10600, 11100);
			suijishuaguai(34, 21100, 21200, 21300);
			suijishuaguai(42, 10100, 10600, 11100);
			
			suijishuaguai(18, 11800, 11900, 12000);	
			suijishuaguai(24, 11700, 11800, 11900);
			suijishuaguai(30, 11700, 11800, 11900);	
			break;
		case 5011:
			suijishuaguai(8, 21100, 21200, 21300);
			suijishuaguai(19, 20200, 20300, 20400);
			suijishuaguai(30, 20200, 20300, 20400);
			suijishuaguai(41, 20200, 20300, 20400);
			
			suijishuaguai(10, 11800, 11900, 12000);
			suijishuaguai(15, 11800, 11900, 12000);	
			suijishuaguai(20, 11700, 11800, 11900);
			suijishuaguai(25, 11700, 11800, 11900);	
			break;
		case 5012:
			suijishuaguai(2, 10100, 10600, 11100);
			suijishuaguai(12, 20800, 20900, 21000);
			suijishuaguai(24, 20800, 20900, 21000);
			suijishuaguai(36, 20800, 20900, 21000);
			
			suijishuaguai(5, 11800, 11900, 12000);
			suijishuaguai(10, 11800, 11900, 12000);	
			suijishuaguai(15, 11800, 11900, 12000);
			suijishuaguai(20, 11700, 11800, 11900);
			suijishuaguai(25, 11700, 11800, 11900);	
			break;
		case 5013:
			suijishuaguai(2, 10400, 10900, 11400);
			suijishuaguai(14, 20800, 20900, 21000);
			suijishuaguai(26, 20800, 20900, 21000);
			suijishuaguai(36, 10400, 10900, 11400);
			
			suijishuaguai(10, 11800, 11900, 12000);
			suijishuaguai(15, 11800, 11900, 12000);	
			suijishuaguai(20, 11700, 11800, 11900);
			suijishuaguai(25, 11700, 11800, 11900);	
			suijishuaguai(30, 11800, 11900, 12000);	
			break;
		case 5014:
			suijishuaguai(2, 10200, 10700, 11200);
			suijishuaguai(12, 20800, 20900, 21000);
			suijishuaguai(24, 20800, 20900, 21000);
			suijishuaguai(36, 20900, 20900, 21000);
			suijishuaguai(44, 10200, 10700, 11200);
			
			suijishuaguai(10, 11800, 11900, 12000);
			suijishuaguai(15, 11800, 11900, 12000);	
			suijishuaguai(20, 11700, 11800, 11900);
			suijishuaguai(25, 11700, 11800, 11900);	
			suijishuaguai(30, 11800, 11900, 12000);	
			break;
		case 5015:
			suijishuaguai(2, 10100, 10600, 11100);
			suijishuaguai(12, 20800, 20900, 21000);
			suijishuaguai(24, 21100, 21200, 21300);
			suijishuaguai(36, 20800, 20900, 21000);
			suijishuaguai(44, 10100, 10600, 11100);
			
			suijishuaguai(10, 11800, 11900, 12000);
			suijishuaguai(15, 11800, 11900, 12000);	
			suijishuaguai(20, 11700, 11800, 11900);
			suijishuaguai(25, 11700, 11800, 11900);	
			suijishuaguai(30, 11700, 11800, 11900);	
			break;
		case 5016:
			suijishuaguai(1, 20500, 20600, 20700);
			suijishuaguai(14, 21100, 21200, 21300);
			suijishuaguai(27, 21100, 21200, 21300);
			suijishuaguai(40, 20500, 20600, 20700);
			
			suijishuaguai(10, 11800, 11900, 12000);
			suijishuaguai(15, 11800, 11900, 12000);	
			suijishuaguai(20, 11700, 11800, 11900);
			suijishuaguai(25, 11700, 11800, 11900);	
			suijishuaguai(30, 11700, 11800, 11900);	
			break;
		case 5017:
			suijishuaguai(5, 20500, 20600, 20700);
			suijishuaguai(17, 21100, 21200, 21300);
			suijishuaguai(29, 21100, 21200, 21300);
			suijishuaguai(41, 20500, 20600, 20700);
			
			suijishuaguai(5, 11800, 11900, 12000);
			suijishuaguai(10, 11800, 11900, 12000);	
			suijishuaguai(15, 11800, 11900, 12000);
			suijishuaguai(20, 11700, 11800, 11900);
			suijishuaguai(25, 11700, 11800, 11900);	
			suijishuaguai(30, 11700, 11800, 11900);	
			break;
			//5101
			case 5101:
			suijishuaguai(8, 20100, 20100, 20100);
			suijishuaguai(16, 10600, 10600, 10600);
			suijishuaguai(24, 10600, 10600, 10600);
			suijishuaguai(32, 10600, 10600, 10600);
			break;
			
		case 5102:
			suijishuaguai(8, 10600, 10600, 10100);
			suijishuaguai(16, 10800, 10800, 10300);
			suijishuaguai(24, 10400, 10400, 10400);
			suijishuaguai(32, 10600, 10100, 10100);
			suijishuaguai(16, 11800, 11900, 12000);
			break;
		case 5103:
			suijishuaguai(8, 10400, 10900, 11400);
			suijishuaguai(16, 10200, 10700, 11200);
			suijishuaguai(24, 10100, 10600, 11100);
			suijishuaguai(32, 10100, 10600, 11100);
			suijishuaguai(40, 10100, 10600, 11100);
			
			suijishuaguai(20, 11700, 11800, 11900);
			break;
		case 5104:
			suijishuaguai(8, 10100, 10600, 11100);
			suijishuaguai(16, 10500, 11000, 11500);
			suijishuaguai(24, 10200, 10700, 11200);
			suijishuaguai(32, 10100, 10600, 11100);
			suijishuaguai(40, 10100, 10600, 11100);
			
			suijishuaguai(15, 11800, 11900, 12000);
			suijishuaguai(21, 11700, 11800, 11900);
			break;
		case 5105:
			suijishuaguai(6, 10100, 10600, 11100);
			suijishuaguai(12, 10100, 10600, 11100);
			suijishuaguai(18, 10200, 10700, 11200);
			suijishuaguai(27, 10500, 11000, 11500);
			suijishuaguai(35, 10100, 10600, 11100);
			suijishuaguai(40, 10100, 10600, 11100);
			
			suijishuaguai(14, 11800, 11900, 12000);
			suijishuaguai(20, 11700, 11800, 11900);
			break;
		case 5106:
			suijishuaguai(6, 10200, 10700, 11200);
			suijishuaguai(17, 20500, 20600, 20700);
			suijishuaguai(26, 10200, 10700, 11200);
			suijishuaguai(34, 10200, 10700, 11200);
			suijishuaguai(42, 10200, 10700, 11200);
			
			suijishuaguai(16, 11800, 11900, 12000);
			suijishuaguai(22, 11700, 11800, 11900);
			suijishuaguai(28, 11700, 11800, 11900);
			break;
		case 5107:
			suijishuaguai(7, 20500, 20600, 20700);
			suijishuaguai(16, 10100, 10600, 11100);
			suijishuaguai(23, 10200, 10700, 11200);
			suijishuaguai(29, 10100, 10600, 11100);
			suijishuaguai(36, 10100, 10600, 11100);
			suijishuaguai(42, 10100, 10600, 11100);
			
			suijishuaguai(16, 11800, 11900, 12000);
			suijishuaguai(22, 11700, 11800, 11900);
			suijishuaguai(28, 11700, 11800, 11900);
			suijishuaguai(34, 11800, 11900, 12000);
			break;
		case 5108:
			suijishuaguai(6, 10200, 10700, 11200);
			suijishuaguai(18, 20800, 20900, 21000);
			suijishuaguai(27, 10200, 10700, 11200);
			suijishuaguai(35, 10200, 10700, 11200);
			suijishuaguai(42, 10200, 10700, 11200);
			
			suijishuaguai(10, 11800, 11900, 12000);
			suijishuaguai(16, 11800, 11900, 12000);	
			suijishuaguai(30, 11700, 11800, 11900);
			suijishuaguai(36, 11700, 11800, 11900);	
			break;
		case 5109:
			suijishuaguai(9, 20800, 20900, 21000);
			suijishuaguai(20, 20200, 20300, 20400);
			suijishuaguai(26, 10100, 10600, 11100);
			suijishuaguai(34, 10100, 10100, 11100);
			suijishuaguai(40, 10100, 10600, 11100);
			
			suijishuaguai(12, 11800, 11900, 12000);
			suijishuaguai(18, 11800, 11900, 12000);	
			suijishuaguai(24, 11700, 11800, 11900);
			suijishuaguai(30, 11700, 11800, 11900);
			suijishuaguai(36, 11700, 11800, 11900);	
			break;
		case 5110:
			suijishuaguai(8, 21100, 21200, 21300);
			suijishuaguai(22, 21100, 21200, 21300);
			suijishuaguai(30, 10200, 10700, 11200);
			suijishuaguai(36, 10200, 10700, 11200);
			suijishuaguai(42, 10200, 10700, 11200);
			
			suijishuaguai(15, 11800, 11900, 12000);	
			suijishuaguai(20, 11700, 11800, 11900);
			suijishuaguai(26, 11700, 11800, 11900);	
			break;
		case 5111:
			suijishuaguai(6, 20200, 20300, 20400);
			suijishuaguai(17, 20200, 20300, 20400);
			suijishuaguai(26, 20200, 20300, 20400);
			suijishuaguai(37, 21100, 21200, 21300);
			
			suijishuaguai(10, 11800, 11900, 12000);
			suijishuaguai(15, 11800, 11900, 12000);	
			suijishuaguai(20, 11700, 11800, 11900);
			suijishuaguai(25, 11700, 11800, 11900);	
			break;
		case 5112:
			suijishuaguai(2, 10100, 10600, 11100);
			suijishuaguai(12, 20800, 20900, 21000);
			suijishuaguai(24, 20800, 20900, 21000);
			suijishuaguai(36, 20800, 20900, 21000);
			
			suijishuaguai(5, 11800, 11900, 12000);
			suijishuaguai(10, 11800, 11900, 12000);	
			suijishuaguai(15, 11800, 11900, 12000);
			suijishuaguai(20, 11700, 11800, 11900);
			suijishuaguai(25, 11700, 11800, 11900);	
			break;
		case 5113:
			suijishuaguai(8, 10400, 10900, 11400);
			suijishuaguai(20, 20800, 20900, 21000);
			suijishuaguai(32, 20800, 20900, 21000);
			suijishuaguai(42, 10400, 10900, 11400);
			
			suijishuaguai(8, 11800, 11900, 12000);
			suijishuaguai(16, 11800, 11900, 12000);	
			suijishuaguai(24, 11700, 11800, 11900);
			suijishuaguai(32, 11700, 11800, 11900);	
			suijishuaguai(40, 11800, 11900, 12000);
			break;
		case 5114:
			suijishuaguai(2, 10200, 10700, 11200);
			suijishuaguai(12, 20800, 20900, 21000);
			suijishuaguai(24, 20800, 20900, 21000);
			suijishuaguai(36, 20800, 20900, 21000);
			suijishuaguai(44, 10200, 10700, 11200);
			
			suijishuaguai(8, 11800, 11900, 12000);
			suijishuaguai(16, 11800, 11900, 12000);	
			suijishuaguai(24, 11700, 11800, 11900);
			suijishuaguai(32, 11700, 11800, 11900);	
			suijishuaguai(40, 11800, 11900, 12000);
			break;
		case 5115:
			suijishuaguai(2, 10100, 10600, 11100);
			suijishuaguai(12, 20800, 20900, 21000);
			suijishuaguai(24, 21100, 21200, 21300);
			suijishuaguai(36, 20800, 20900, 21000);
			suijishuaguai(44, 10100, 10600, 11100);
			
			suijishuaguai(2, 11800, 11900, 12000);
			suijishuaguai(10, 11800, 11900, 12000);	
			suijishuaguai(18, 11800, 11900, 12000);
			suijishuaguai(26, 11700, 11800, 11900);	
			suijishuaguai(34, 11700, 11800, 11900);
			suijishuaguai(42, 11700, 11800, 11900);	
			break;
		case 5116:
			suijishuaguai(2, 21100, 21200, 21300);
			suijishuaguai(15, 20500, 20600, 20700);
			suijishuaguai(28, 21100, 21200, 21300);
			suijishuaguai(41, 20500, 20600, 20700);
			
			suijishuaguai(10, 11800, 11900, 12000);
			suijishuaguai(15, 11800, 11900, 12000);	
			suijishuaguai(20, 11700, 11800, 11900);
			suijishuaguai(25, 11700, 11800, 11900);	
			suijishuaguai(30, 11700, 11800, 11900);

			break;
		case 5117:
			suijishuaguai(5, 21100, 21200, 21300);
			suijishuaguai(17, 20500, 20600, 20700);
			suijishuaguai(29, 21100, 21200, 21300);
			suijishuaguai(41, 20500, 20600, 20700);
			
			suijishuaguai(5, 11800, 11900, 12000);
			suijishuaguai(10, 11800, 11900, 12000);	
			suijishuaguai(15, 11800, 11900, 12000);
			suijishuaguai(20, 11700, 11800, 11900);
			suijishuaguai(25, 11700, 11800, 11900);	
			suijishuaguai(30, 11700, 11800, 11900);	
			break;
			//5201
			case 5201:
				suijishuaguai(8, 10600, 10600, 10600);
				suijishuaguai(16, 20100, 20100, 20100);
				suijishuaguai(24, 10600, 10600, 10600);
				suijishuaguai(32, 10600, 10600, 10600);
				break;
				
			case 5202:
				suijishuaguai(8, 10600, 10600, 10100);
				suijishuaguai(16, 10900, 10900, 10400);
				suijishuaguai(24, 10600, 10600, 10100);
				suijishuaguai(32, 10600, 10100, 10100);
				suijishuaguai(40, 10600, 10100, 10100);
				break;
			case 5203:
				suijishuaguai(8, 10200, 10700, 11200);
				suijishuaguai(16, 10300, 10800, 11300);
				suijishuaguai(24, 10400, 10900, 11400);
				suijishuaguai(32, 10100, 10600, 11100);
				
				suijishuaguai(20, 11700, 11800, 11900);
				break;
			case 5204:
				suijishuaguai(8, 10300, 10800, 11300);
				suijishuaguai(16, 10500, 11000, 11500);
				suijishuaguai(24, 10300, 10800, 11300);
				suijishuaguai(32, 10200, 10700, 11200);
				
				suijishuaguai(18, 11800, 11900, 12000);
				suijishuaguai(24, 11700, 11800, 11900);
				break;
			case 5205:
				suijishuaguai(6, 10200, 10700, 11200);
				suijishuaguai(14, 10200, 10700, 11200);
				suijishuaguai(24, 10500, 11000, 11500);
				suijishuaguai(32, 10200, 10700, 11200);
				suijishuaguai(40, 10200, 10700, 11200);
				
				suijishuaguai(10, 11800, 11900, 12000);	
				suijishuaguai(30, 11700, 11800, 11900);
				break;
			case 5206:
				suijishuaguai(18, 10200, 10700, 11200);
				suijishuaguai(8, 20500, 20600, 20700);
				suijishuaguai(26, 10200, 10700, 11200);
				suijishuaguai(34, 10200, 10700, 11200);
				suijishuaguai(42, 10200, 10700, 11200);
				
				suijishuaguai(16, 11800, 11900, 12000);
				suijishuaguai(22, 11700, 11800, 11900);
				suijishuaguai(28, 11700, 11800, 11900);
				break;
			case 5207:
				suijishuaguai(6, 10200, 10700, 11200);
				suijishuaguai(16, 20500, 20600, 20700);
				suijishuaguai(26, 10300, 10800, 11300);
				suijishuaguai(32, 10200, 10700, 11200);
				suijishuaguai(40, 10100, 10600, 11100);
				
				suijishuaguai(18, 11800, 11900, 12000);
				suijishuaguai(24, 11700, 11800, 11900);
				suijishuaguai(30, 11700, 11800, 11900);
				suijishuaguai(36, 11800, 11900, 12000);
				break;
			case 5208:
				suijishuaguai(6, 10200, 10700, 11200);
				suijishuaguai(18, 20800, 20900, 21000);
				suijishuaguai(26, 10200, 10700, 11200);
				suijishuaguai(32, 10200, 10700, 11200);
				suijishuaguai(38, 10100, 10600, 11100);
				suijishuaguai(44, 10100, 10600, 11100);
				
				suijishuaguai(6, 11800, 11900, 12000);
				suijishuaguai(12, 11800, 11900, 12000);	
				suijishuaguai(30, 11700, 11800, 11900);
				break;
			case 5209:
				suijishuaguai(4, 10100, 10600, 11100);
				suijishuaguai(12, 20200, 20300, 20400);
				suijishuaguai(24, 20800, 20900, 21000);
				suijishuaguai(34, 10200, 10700, 11200);
				suijishuaguai(40, 10100, 10600, 11100);
				
				suijishuaguai(12, 11800, 11900, 12000);
				suijishuaguai(18, 11800, 11900, 12000);	
				suijishuaguai(24, 11700, 11800, 11900);
				suijishuaguai(30, 11700, 11800, 11900);	
				break;
			case 5210:
				suijishuaguai(4, 10200, 10700, 11200);
				suijishuaguai(14, 21100, 21200, 21300);
				suijishuaguai(26, 21100, 21200, 21300);
				suijishuaguai(36, 10200, 10700, 11200);
				suijishuaguai(42, 10200, 10700, 11200);
				
				suijishuaguai(12, 11800, 11900, 12000);
				suijishuaguai(18, 11800, 11900, 12000);	
				suijishuaguai(24, 11700, 11800, 11900);
				suijishuaguai(30, 11700, 11800, 11900);
				break;
			case 5211:
				suijishuaguai(4, 20200, 20300, 20400);
				suijishuaguai(17, 21100, 21200, 21300);
				suijishuaguai(30, 20200, 20300, 20400);
				suijishuaguai(42, 20200, 20300, 20400);
				
				suijishuaguai(15, 11800, 11900, 12000);
				suijishuaguai(20, 11700, 11800, 11900);
				suijishuaguai(25, 11700, 11800, 11900);	
				suijishuaguai(30, 11700, 11800, 11900);	
				break;
			case 5212:
				suijishuaguai(2, 10100, 10600, 11100);
				suijishuaguai(12, 20800, 20900, 21000);
				suijishuaguai(24, 20800, 20900, 21000);
				suijishuaguai(36, 20800, 20900, 21000);
				suijishuaguai(44, 10100, 10600, 11100);
				
				suijishuaguai(15, 11800, 11900, 12000);
				suijishuaguai(20, 11700, 11800, 11900);
				suijishuaguai(25, 11700, 11800, 11900);	
				break;
			case 5213:
				suijishuaguai(4, 10300, 10800, 11300);
				suijishuaguai(15, 20800, 20900, 21000);
				suijishuaguai(26, 20800, 20900, 21000);
				suijishuaguai(36, 10300, 10800, 11300);
				suijishuaguai(42, 10100, 10600, 11100);
				
				suijishuaguai(15, 11800, 11900, 12000);
				suijishuaguai(20, 11700, 11800, 11900);
				suijishuaguai(25, 11700, 11800, 11900);	
				suijishuaguai(30, 11800, 11900, 12000);	
				suijishuaguai(35, 11700, 11800, 11900);	
				break;
			case 5214:
				suijishuaguai(2, 10200, 10700, 11200);
				suijishuaguai(12, 20800, 20900, 21000);
				suijishuaguai(24, 20800, 20900, 21000);
				suijishuaguai(36, 20800, 20900, 21000);
				suijishuaguai(5, 11800, 11900, 12000);
				suijishuaguai(10, 11800, 11900, 12000);	
				suijishuaguai(15, 11800, 11900, 12000);
				suijishuaguai(20, 11700, 11800, 11900);
				suijishuaguai(25, 11700, 11800, 11900);
				suijishuaguai(30, 11800, 11900, 12000);	
				suijishuaguai(35, 11700, 11800, 11900);	
				break;
			case 5215:
				suijishuaguai(4, 10300, 10800, 11300);
				suijishuaguai(14, 20800, 20900, 21000);
				suijishuaguai(26, 20800, 20900, 21000);
				suijishuaguai(34, 10300, 10800, 11300);
				suijishuaguai(40, 10300, 10800, 11300);
				
				suijishuaguai(15, 11800, 11900, 12000);
				suijishuaguai(20, 11700, 11800, 11900);
				suijishuaguai(25, 11700, 11800, 11900);	
				suijishuaguai(30, 11800, 11900, 12000);	
				suijishuaguai(35, 11700, 11800, 11900);	
				break;
			case 5216:
				suijishuaguai(2, 21100, 21200, 21300);
				suijishuaguai(15, 20500, 20600, 20700);
				suijishuaguai(28, 21100, 21200, 21300);
				suijishuaguai(41, 20500, 20600, 20700);
				
				suijishuaguai(10, 11800, 11900, 12000);
				suijishuaguai(15, 11800, 11900, 12000);
				suijishuaguai(20, 11700, 11800, 11900);
				suijishuaguai(25, 11700, 11800, 11900);	
				suijishuaguai(30, 11700, 11800, 11900);		
				break;
			case 5217:
				suijishuaguai(5, 21100, 21200, 21300);
				suijishuaguai(19, 21100, 21200, 21300);
				suijishuaguai(29, 21100, 21200, 21300);
				suijishuaguai(41, 20500, 20600, 20700);
				
				suijishuaguai(5, 11800, 11900, 12000);
				suijishuaguai(10, 11800, 11900, 12000);
				suijishuaguai(15, 11800, 11900, 12000);
				suijishuaguai(20, 11700, 11800, 11900);
				suijishuaguai(25, 11700, 11800, 11900);	
				suijishuaguai(30, 11700, 11800, 11900);	
				break;
			// 5018 and its companions 5118 and 5218 are drawn only by campaign case 36. They place
			// eight codes from the 118xx to 120xx range instead of five or six.
			case 5018:
				suijishuaguai(5, 21100, 21200, 21300);
				suijishuaguai(17, 20800, 20900, 21000);
				suijishuaguai(29, 20800, 20900, 21000);
				suijishuaguai(41, 21100, 21200, 21300);
				
				suijishuaguai(5, 11800, 11900, 12000);
				suijishuaguai(10, 11800, 11900, 12000);
				suijishuaguai(15, 11800, 11900, 12000);
				suijishuaguai(20, 11700, 11800, 11900);
				suijishuaguai(25, 11700, 11800, 11900);	
				suijishuaguai(30, 11700, 11800, 11900);	
				suijishuaguai(35, 11800, 11900, 12000);
				suijishuaguai(40, 11800, 11900, 12000);	
				break;
			case 5118:
				suijishuaguai(5, 20800, 20900, 21000);
				suijishuaguai(17, 21100, 21200, 21300);
				suijishuaguai(29, 20800, 20900, 21000);
				suijishuaguai(41, 21100, 21200, 21300);
				
				suijishuaguai(5, 11800, 11900, 12000);
				suijishuaguai(10, 11800, 11900, 12000);
				suijishuaguai(15, 11800, 11900, 12000);
				suijishuaguai(20, 11700, 11800, 11900);
				suijishuaguai(25, 11700, 11800, 11900);	
				suijishuaguai(30, 11700, 11800, 11900);	
				suijishuaguai(35, 11800, 11900, 12000);
				suijishuaguai(40, 11800, 11900, 12000);	
				break;
			//5218
			case 5218:
				suijishuaguai(5, 20800, 20900, 21000);
				suijishuaguai(17, 21100, 21200, 21300);
				suijishuaguai(29, 21100, 21200, 21300);
				suijishuaguai(41, 20800, 20900, 21000);
				
				suijishuaguai(5, 11800, 11900, 12000);
				suijishuaguai(10, 11800, 11900, 12000);
				suijishuaguai(15, 11800, 11900, 12000);
				suijishuaguai(20, 11700, 11800, 11900);
				suijishuaguai(25, 11700, 11800, 11900);	
				suijishuaguai(30, 11700, 11800, 11900);	
				suijishuaguai(35, 11800, 11900, 12000);
				suijishuaguai(40, 11800, 11900, 12000);	
				break;
		// The 6xxx hard codes draw only from the 101xx to 120xx range; none of them uses a 2xxxx
		// code.
		case 6001:
			suijishuaguai(8, 10600, 10600, 10600);
			suijishuaguai(16, 10600, 10600, 10600);
			suijishuaguai(24, 10600, 10600, 10600);
			suijishuaguai(32, 10600, 10600, 10600);
			break;
			
		case 6002:
			suijishuaguai(8, 10600, 10600, 10100);
			suijishuaguai(16, 10700, 10700, 10200);
			suijishuaguai(24, 10700, 10700, 10200);
			suijishuaguai(32, 10600, 10100, 10100);
			break;
		case 6003:
			suijishuaguai(8, 10100, 10600, 11100);
			suijishuaguai(16, 10100, 10600, 11100);
			suijishuaguai(24, 10100, 10600, 11100);
			suijishuaguai(32, 10100, 10600, 11100);
			suijishuaguai(40, 10100, 10600, 11100);
			
			suijishuaguai(20, 11700, 11800, 11900);
			break;
		case 6004:
			suijishuaguai(8, 10200, 10700, 11200);
			suijishuaguai(16, 10200, 10700, 11200);
			suijishuaguai(24, 10200, 10700, 11200);
			suijishuaguai(32, 10100, 10600, 11100);
			
			suijishuaguai(18, 11800, 11900, 12000);
			suijishuaguai(24, 11700, 11800, 11900);
			break;
		case 6005:
			suijishuaguai(8, 10100, 10600, 11100);
			suijishuaguai(16, 10200, 10700, 11200);
			suijishuaguai(24, 10200, 10700, 11200);
			suijishuaguai(30, 10100, 10600, 11100);
			suijishuaguai(35, 10100, 10600, 11100);
			suijishuaguai(40, 10100, 10600, 11100);
			
			suijishuaguai(18, 11800, 11900, 12000);
			suijishuaguai(24, 11800, 11900, 12000);
			suijishuaguai(30, 11700, 11800, 11900);
			break;
		case 6006:
			suijishuaguai(8, 10100, 10600, 11100);
			suijishuaguai(16, 10200, 10700, 11200);
			suijishuaguai(24, 10200, 10700, 11200);
			suijishuaguai(32, 10200, 10700, 11200);
			suijishuaguai(40, 10100, 10600, 11100);
			
			suijishuaguai(18, 11800, 11900, 12000);
			suijishuaguai(24, 11700, 11800, 11900);
			suijishuaguai(30, 11700, 11800, 11900);
			break;
		case 6007:
			suijishuaguai(6, 10100, 10600, 11100);
			suijishuaguai(12, 10200, 10700, 11200);
			suijishuaguai(18, 10200, 10700, 11200);
			suijishuaguai(24, 10200, 10700, 11200);
			suijishuaguai(30, 10100, 10600, 11100);
			suijishuaguai(36, 10100, 10600, 11100);
			
			suijishuaguai(18, 11800, 11900, 12000);
			suijishuaguai(24, 11700, 11800, 11900);
			suijishuaguai(30, 11700, 11800, 11900);
			suijishuaguai(36, 11800, 11900, 12000);
			break;
		case 6008:
			suijishuaguai(8, 10200, 10700, 11200);
			suijishuaguai(16, 10200, 10700, 11200);
			suijishuaguai(24, 10200, 10700, 11200);
			suijishuaguai(32, 10200, 10700, 11200);
			suijishuaguai(40, 10200, 10700, 11200);
			suijishuaguai(18, 11800, 11900, 12000);
			suijishuaguai(24, 11700, 11800, 11900);
			suijishuaguai(30, 11700, 11800, 11900);
			break;
		case 6009:
			suijishuaguai(8, 10200, 10700, 11200);
			suijishuaguai(16, 10200, 10700, 11200);
			suijishuaguai(24, 10300, 10800, 11300);
			suijishuaguai(32, 10200, 10700, 11200);
			suijishuaguai(40, 10100, 10600, 11100);
			suijishuaguai(12, 11800, 11900, 12000);
			suijishuaguai(18, 11800, 11900, 12000);
			suijishuaguai(24, 11700, 11800, 11900);
			suijishuaguai(30, 11700, 11800, 11900);
			break;
		case 6010:
			suijishuaguai(8, 10200, 10700, 11200);
			suijishuaguai(16, 10300, 10800, 11300);
			suijishuaguai(24, 10200, 10700, 11200);
			suijishuaguai(32, 10300, 10800, 11300);
			suijishuaguai(40, 10200, 10700, 11200);
			suijishuaguai(18, 11800, 11900, 12000);
			suijishuaguai(24, 11700, 11800, 11900);
			suijishuaguai(30, 11700, 11800, 11900);
			break;
		case 6011:
			suijishuaguai(8, 10300, 10800, 11300);
			suijishuaguai(16, 10300, 10800, 11300);
			suijishuaguai(24, 10300, 10800, 11300);
			suijishuaguai(32, 10300, 10800, 11300);
			suijishuaguai(10, 11800, 11900, 12000);
			suijishuaguai(15, 11800, 11900, 12000);
			suijishuaguai(20, 11700, 11800, 11900);
			suijishuaguai(25, 11700, 11800, 11900);
			suijishuaguai(30, 11700, 11800, 11900);
			suijishuaguai(35, 11800, 11900, 12000);
			break;
		case 6012:
			suijishuaguai(8, 10100, 10600, 11100);
			suijishuaguai(16, 10300, 10800, 11300);
			suijishuaguai(24, 10300, 10800, 11300);
			suijishuaguai(32, 10300, 10800, 11300);
			suijishuaguai(40, 10100, 10600, 11100);
			suijishuaguai(8, 11800, 11900, 12000);
			suijishuaguai(13, 11800, 11900, 12000);
			suijishuaguai(18, 11800, 11900, 12000);
			suijishuaguai(23, 11700, 11800, 11900);
			suijishuaguai(28, 11700, 11800, 11900);
			suijishuaguai(33, 11700, 11800, 11900);
			break;
		case 6013:
			suijishuaguai(8, 10300, 10800, 11300);
			suijishuaguai(16, 10400, 10900, 11400);
			suijishuaguai(24, 10400, 10900, 11400);
			suijishuaguai(32, 10300, 10800, 11300);
			suijishuaguai(13, 11800, 11900, 12000);
			suijishuaguai(18, 11800, 11900, 12000);
			suijishuaguai(23, 11700, 11800, 11900);
			suijishuaguai(28, 11700, 11800, 11900);
			suijishuaguai(33, 11700, 11800, 11900);
			break;
		case 6014:
			suijishuaguai(8, 10200, 10700, 11200);
			suijishuaguai(16, 10400, 10900, 11400);
			suijishuaguai(24, 10400, 10900, 11400);
			suijishuaguai(32, 10400, 10900, 11400);
			suijishuaguai(40, 10200, 10700, 11200);
			suijishuaguai(18, 11800, 11900, 12000);
			suijishuaguai(23, 11700, 11800, 11900);
			suijishuaguai(28, 11700, 11800, 11900);
			break;
		case 6015:
			suijishuaguai(8, 10200, 10700, 11200);
			suijishuaguai(16, 10300, 10800, 11300);
			suijishuaguai(24, 10500, 11000, 11500);
			suijishuaguai(32, 10300, 10800, 11300);
			suijishuaguai(40, 10100, 10600, 11100);
			suijishuaguai(13, 11800, 11900, 12000);
			suijishuaguai(18, 11800, 11900, 12000);
			suijishuaguai(23, 11700, 11800, 11900);
			suijishuaguai(28, 11700, 11800, 11900);
			suijishuaguai(33, 11700, 11800, 11900);
			break;
		case 6016:
			suijishuaguai(8, 10400, 10900, 11400);
			suijishuaguai(16, 10500, 11000, 11500);
			suijishuaguai(24, 10500, 11000, 11500);
			suijishuaguai(32, 10400, 10900, 11400);
			suijishuaguai(13, 11800, 11900, 12000);
			suijishuaguai(18, 11800, 11900, 12000);
			suijishuaguai(23, 11700, 11800, 11900);
			suijishuaguai(28, 11700, 11800, 11900);
			break;
		case 6017:
			suijishuaguai(8, 10300, 10800, 11300);
			suijishuaguai(16, 10500, 11000, 11500);
			suijishuaguai(24, 10500, 11000, 11500);
			suijishuaguai(32, 10300, 10800, 11300);
			suijishuaguai(40, 10100, 10600, 11100);
			suijishuaguai(13, 11800, 11900, 12000);
			suijishuaguai(18, 11800, 11900, 12000);
			suijishuaguai(23, 11700, 11800, 11900);
			suijishuaguai(28, 11700, 11800, 11900);
			suijishuaguai(33, 11700, 11800, 11900);
			break;
			//6101
			case 6101:
			suijishuaguai(16, 10600, 10600, 10600);
			suijishuaguai(24, 10600, 10600, 10600);
			suijishuaguai(32, 10600, 10600, 10600);
			suijishuaguai(40, 10600, 10600, 10600);
			break;
			
		case 6102:
			suijishuaguai(8, 10700, 10700, 10200);
			suijishuaguai(16, 10600, 10100, 10100);
			suijishuaguai(24, 10700, 10700, 10200);
			suijishuaguai(32, 10600, 10100, 10100);
			break;
		case 6103:
			suijishuaguai(8, 10200, 10700, 11200);
			suijishuaguai(16, 10200, 10700, 11200);
			suijishuaguai(24, 10200, 10700, 11200);
			suijishuaguai(32, 10100, 10600, 11100);
			
			suijishuaguai(16, 11700, 11800, 11900);
			break;
		case 6104:
			suijishuaguai(8, 10200, 10700, 11200);
			suijishuaguai(16, 10300, 10800, 11200);
			suijishuaguai(24, 10200, 10700, 11200);
			suijishuaguai(32, 10100, 10600, 11100);
			
			suijishuaguai(20, 11800, 11900, 12000);
			suijishuaguai(26, 11700, 11800, 11900);
			break;
		case 6105:
			suijishuaguai(8, 10200, 10700, 11200);
			suijishuaguai(16, 10300, 10800, 11300);
			suijishuaguai(24, 10200, 10700, 11200);
			suijishuaguai(32, 10200, 10700, 11200);
			suijishuaguai(40, 10200, 10700, 11200);
			
			suijishuaguai(18, 11800, 11900, 12000);
			suijishuaguai(24, 11800, 11900, 12000);
			suijishuaguai(30, 11700, 11800, 11900);
			break;
		case 6106:
			suijishuaguai(8, 10100, 10600, 11100);
			suijishuaguai(16, 10200, 10700, 11200);
			suijishuaguai(24, 10300, 10800, 11300);
			suijishuaguai(32, 10100, 10600, 11100);
			suijishuaguai(40, 10100, 10600, 11100);			
			
			suijishuaguai(18, 11800, 11900, 12000);
			suijishuaguai(24, 11700, 11800, 11900);
			suijishuaguai(30, 11700, 11800, 11900);
			break;
		case 6107:
			suijishuaguai(6, 10100, 10600, 11100);
			suijishuaguai(16, 10200, 10700, 11200);
			suijishuaguai(24, 10300, 10800, 11300);
			suijishuaguai(32, 10200, 10700, 11200);
			suijishuaguai(40, 10100, 10600, 11100);			
			
			suijishuaguai(16, 11700, 11800, 11900);
			suijishuaguai(22, 11700, 11800, 11900);
			suijishuaguai(28, 11800, 11900, 12000);
			break;
		case 6108:
			suijishuaguai(8, 10100, 10600, 11100);
			suijishuaguai(16, 10400, 10900, 11400);
			suijishuaguai(24, 10100, 10600, 11100);
			suijishuaguai(32, 10200, 10700, 11200);
			suijishuaguai(40, 10100, 10600, 11100);			
			
			suijishuaguai(10, 11800, 11900, 12000);
			suijishuaguai(16, 11800, 11900, 12000);
			suijishuaguai(22, 11700, 11800, 11900);
			suijishuaguai(28, 11700, 11800, 11900);
			break;
		case 6109:
			suijishuaguai(8, 10400, 10900, 11400);
			suijishuaguai(16, 10300, 10800, 11300);
			suijishuaguai(24, 10300, 10800, 11300);
			suijishuaguai(32, 10100, 10600, 11100);
			suijishuaguai(40, 10100, 10600, 11100);			
			
			suijishuaguai(12, 11800, 11900, 12000);
			suijishuaguai(18, 11800, 11900, 12000);
			suijishuaguai(24, 11700, 11800, 11900);
			break;
		case 6110:
			suijishuaguai(8, 10200, 10700, 11200);
			suijishuaguai(16, 10300, 10800, 11300);
			suijishuaguai(24, 10300, 10800, 11300);
			suijishuaguai(32, 10300, 10800, 11300);
			suijishuaguai(40, 10200, 10700, 11200);			
			
			suijishuaguai(12, 11800, 11900, 12000);
			suijishuaguai(18, 11800, 11900, 12000);
			suijishuaguai(24, 11700, 11800, 11900);
			suijishuaguai(30, 11700, 11800, 11900);
			break;
		case 6111:
			suijishuaguai(8, 10200, 10700, 11200);
			suijishuaguai(16, 10200, 10700, 11200);
			suijishuaguai(24, 10200, 10700, 11200);
			suijishuaguai(32, 10200, 10700, 11200);
			suijishuaguai(40, 10200, 10700, 11200);			
			
			suijishuaguai(10, 11800, 11900, 12000);
			suijishuaguai(15, 11800, 11900, 12000);
			suijishuaguai(20, 11700, 11800, 11900);
			suijishuaguai(25, 11700, 11800, 11900);
			suijishuaguai(30, 11700, 11800, 11900);
			suijishuaguai(35, 11800, 11900, 12000);
			break;
		case 6112:
			suijishuaguai(16, 10100, 10600, 11100);
			suijishuaguai(8, 10300, 10800, 11300);
			suijishuaguai(32, 10300, 10800, 11300);
			suijishuaguai(24, 10300, 10800, 11300);
			suijishuaguai(40, 10100, 10600, 11100);			
			
			suijishuaguai(12, 11800, 11900, 12000);
			suijishuaguai(17, 11800, 11900, 12000);
			suijishuaguai(22, 11800, 11900, 12000);
			suijishuaguai(32, 11700, 11800, 11900);
			suijishuaguai(27, 11700, 11800, 11900);
			suijishuaguai(37, 11700, 11800, 11900);
			break;
		case 6113:
			suijishuaguai(10, 10300, 10800, 11300);
			suijishuaguai(20, 10400, 10900, 11400);
			suijishuaguai(30, 10400, 10900, 11400);
			suijishuaguai(40, 10300, 10800, 11300);
			
			suijishuaguai(8, 11800, 11900, 12000);
			suijishuaguai(16, 11800, 11900, 12000);
			suijishuaguai(24, 11700, 11800, 11900);
			suijishuaguai(32, 11700, 11800, 11900);
			suijishuaguai(40, 11700, 11800, 11900);
			break;
		case 6114:
			suijishuaguai(16, 10200, 10700, 11200);
			suijishuaguai(8, 10400, 10900, 11400);
			suijishuaguai(24, 10400, 10900, 11400);
			suijishuaguai(32, 10400, 10900, 11400);
			suijishuaguai(40, 10200, 10700, 11200);
			
			suijishuaguai(9, 11800, 11900, 12000);
			suijishuaguai(24, 11700, 11800, 11900);
			suijishuaguai(39, 11700, 11800, 11900);
			break;
		case 6115:
			suijishuaguai(40, 10200, 10700, 11200);
			suijishuaguai(16, 10300, 10800, 11300);
			suijishuaguai(24, 10500, 11000, 11500);
			suijishuaguai(32, 10300, 10800, 11300);
			suijishuaguai(8, 10100, 10600, 11100);
			
			suijishuaguai(8, 11800, 11900, 12000);
			suijishuaguai(16, 11800, 11900, 12000);
			suijishuaguai(24, 11700, 11800, 11900);
			suijishuaguai(32, 11700, 11800, 11900);
			suijishuaguai(40, 11700, 11800, 11900);
			break;
		case 6116:
			suijishuaguai(40, 10400, 10900, 11400);
			suijishuaguai(10, 10500, 11000, 11500);
			suijishuaguai(20, 10500, 11000, 11500);
			suijishuaguai(30, 10400, 10900, 11400);
			
			suijishuaguai(10, 11800, 11900, 12000);
			suijishuaguai(20, 11800, 11900, 12000);
			suijishuaguai(30, 11700, 11800, 11900);
			suijishuaguai(40, 11700, 11800, 11900);
			break;
		case 6117:
			suijishuaguai(8, 10300, 10800, 11300);
			suijishuaguai(40, 10500, 11000, 11500);
			suijishuaguai(24, 10500, 11000, 11500);
			suijishuaguai(32, 10300, 10800, 11300);
			suijishuaguai(15, 10100, 10600, 11100);
			suijishuaguai(8, 11800, 11900, 12000);
			suijishuaguai(16, 11800, 11900, 12000);
			suijishuaguai(24, 11700, 11800, 11900);
			suijishuaguai(32, 11700, 11800, 11900);
			suijishuaguai(40, 11700, 11800, 11900);
			break;
			//6201
		case 6201:
			suijishuaguai(8, 10600, 10600, 10600);
			suijishuaguai(16, 10700, 10700, 10700);
			suijishuaguai(24, 10700, 10700, 10700);
			break;
			
		case 6202:
			suijishuaguai(8, 10700, 10700, 10200);
			suijishuaguai(24, 10600, 10100, 10100);
			suijishuaguai(16, 10700, 10700, 10200);
			suijishuaguai(32, 10600, 10100, 10100);
			break;
		case 6203:
			suijishuaguai(8, 10200, 10700, 11200);
			suijishuaguai(24, 10200, 10700, 11200);
			suijishuaguai(32, 10200, 10700, 11200);
			suijishuaguai(16, 10100, 10600, 11100);
			suijishuaguai(8, 11700, 11800, 11900);
			break;
		case 6204:
			suijishuaguai(24, 10200, 10700, 11200);
			suijishuaguai(32, 10300, 10800, 11200);
			suijishuaguai(8, 10200, 10700, 11200);
			suijishuaguai(16, 10100, 10600, 11100);
			suijishuaguai(24, 11800, 11900, 12000);
			suijishuaguai(16, 11700, 11800, 11900);
			break;
		case 6205:
			suijishuaguai(8, 10200, 10700, 11200);
			suijishuaguai(40, 10300, 10800, 11300);
			suijishuaguai(24, 10200, 10700, 11200);
			suijishuaguai(16, 10200, 10700, 11200);
			suijishuaguai(32, 10200, 10700, 11200);
			suijishuaguai(12, 11800, 11900, 12000);
			suijishuaguai(26, 11800, 11900, 12000);
			suijishuaguai(38, 11700, 11800, 11900);
			break;
		case 6206:
			suijishuaguai(8, 10100, 10600, 11100);
			suijishuaguai(24, 10200, 10700, 11200);
			suijishuaguai(16, 10300, 10800, 11300);
			suijishuaguai(32, 10100, 10600, 11100);
			suijishuaguai(40, 10100, 10600, 11100);
			suijishuaguai(26, 11800, 11900, 12000);
			suijishuaguai(12, 11700, 11800, 11900);
			suijishuaguai(38, 11700, 11800, 11900);
			break;
		case 6207:
			suijishuaguai(6, 10100, 10600, 11100);
			suijishuaguai(16, 10200, 10700, 11200);
			suijishuaguai(32, 10300, 10800, 11300);
			suijishuaguai(24, 10200, 10700, 11200);
			suijishuaguai(40, 10100, 10600, 11100);
			suijishuaguai(26, 11700, 11800, 11900);
			suijishuaguai(12, 11700, 11800, 11900);
			suijishuaguai(38, 11800, 11900, 12000);
			break;
		case 6208:
			suijishuaguai(8, 10100, 10600, 11100);
			suijishuaguai(16, 10400, 10900, 11400);
			suijishuaguai(24, 10100, 10600, 11100);
			suijishuaguai(32, 10200, 10700, 11200);
			suijishuaguai(40, 10100, 10600, 11100);
			suijishuaguai(10, 11800, 11900, 12000);
			suijishuaguai(20, 11800, 11900, 12000);
			suijishuaguai(30, 11700, 11800, 11900);
			suijishuaguai(40, 11700, 11800, 11900);
			break;
		case 6209:
			suijishuaguai(24, 10400, 10900, 11400);
			suijishuaguai(8, 10300, 10800, 11300);
			suijishuaguai(40, 10300, 10800, 11300);
			suijishuaguai(32, 10100, 10600, 11100);
			suijishuaguai(16, 10100, 10600, 11100);
			suijishuaguai(12, 11800, 11900, 12000);
			suijishuaguai(26, 11800, 11900, 12000);
			suijishuaguai(38, 11700, 11800, 11900);
			break;
		case 6210:
			suijishuaguai(8, 10300, 10800, 11300);
			suijishuaguai(32, 10300, 10800, 11300);
			suijishuaguai(24, 10300, 10800, 11300);
			suijishuaguai(16, 10200, 10700, 11200);
			suijishuaguai(40, 10200, 10700, 11200);
			
			suijishuaguai(20, 11800, 11900, 12000);
			suijishuaguai(40, 11800, 11900, 12000);
			suijishuaguai(10, 11700, 11800, 11900);
			suijishuaguai(30, 11700, 11800, 11900);
			break;
		case 6211:
			suijishuaguai(8, 10200, 10700, 11200);
			suijishuaguai(16, 10200, 10700, 11200);
			suijishuaguai(24, 10200, 10700, 11200);
			suijishuaguai(32, 10200, 10700, 11200);
			suijishuaguai(40, 10200, 10700, 11200);
			suijishuaguai(12, 11800, 11900, 12000);
			suijishuaguai(17, 11800, 11900, 12000);
			suijishuaguai(22, 11700, 11800, 11900);
			suijishuaguai(27, 11700, 11800, 11900);
			suijishuaguai(32, 11700, 11800, 11900);
			suijishuaguai(37, 11800, 11900, 12000);
			break;
		case 6212:
			suijishuaguai(40, 10100, 10600, 11100);
			suijishuaguai(8, 10300, 10800, 11300);
			suijishuaguai(32, 10300, 10800, 11300);
			suijishuaguai(24, 10300, 10800, 11300);
			suijishuaguai(16, 10100, 10600, 11100);
			suijishuaguai(27, 11800, 11900, 12000);
			suijishuaguai(37, 11800, 11900, 12000);
			suijishuaguai(22, 11800, 11900, 12000);
			suijishuaguai(32, 11700, 11800, 11900);
			suijishuaguai(12, 11700, 11800, 11900);
			suijishuaguai(17, 11700, 11800, 11900);
			break;
		case 6213:
			suijishuaguai(20, 10300, 10800, 11300);
			suijishuaguai(10, 10400, 10900, 11400);
			suijishuaguai(40, 10400, 10900, 11400);
			suijishuaguai(30, 10300, 10800, 11300);
			suijishuaguai(24, 11800, 11900, 12000);
			suijishuaguai(40, 11800, 11900, 12000);
			suijishuaguai(8, 11700, 11800, 11900);
			suijishuaguai(32, 11700, 11800, 11900);
			suijishuaguai(16, 11700, 11800, 11900);
			break;
		case 6214:
			suijishuaguai(32, 10200, 10700, 11200);
			suijishuaguai(8, 10400, 10900, 11400);
			suijishuaguai(40, 10400, 10900, 11400);
			suijishuaguai(16, 10400, 10900, 11400);
			suijishuaguai(24, 10200, 10700, 11200);
			suijishuaguai(24, 11800, 11900, 12000);
			suijishuaguai(9, 11700, 11800, 11900);
			suijishuaguai(39, 11700, 11800, 11900);
			break;
		case 6215:
			suijishuaguai(32, 10200, 10700, 11200);
			suijishuaguai(8, 10300, 10800, 11300);
			suijishuaguai(24, 10500, 11000, 11500);
			suijishuaguai(40, 10300, 10800, 11300);
			suijishuaguai(16, 10100, 10600, 11100);
			
			suijishuaguai(40, 11800, 11900, 12000);
			suijishuaguai(32, 11800, 11900, 12000);
			suijishuaguai(24, 11700, 11800, 11900);
			suijishuaguai(16, 11700, 11800, 11900);
			suijishuaguai(8, 11700, 11800, 11900);
			break;
		case 6216:
			suijishuaguai(30, 10400, 10900, 11400);
			suijishuaguai(10, 10500, 11000, 11500);
			suijishuaguai(40, 10500, 11000, 11500);
			suijishuaguai(20, 10400, 10900, 11400);
			
			suijishuaguai(40, 11800, 11900, 12000);
			suijishuaguai(30, 11800, 11900, 12000);
			suijishuaguai(20, 11700, 11800, 11900);
			suijishuaguai(10, 11700, 11800, 11900);
			break;
		case 6217:
			suijishuaguai(24, 10300, 10800, 11300);
			suijishuaguai(32, 10500, 11000, 11500);
			suijishuaguai(8, 10500, 11000, 11500);
			suijishuaguai(40, 10300, 10800, 11300);
			suijishuaguai(15, 10100, 10600, 11100);
			
			suijishuaguai(40, 11800, 11900, 12000);
			suijishuaguai(32, 11800, 11900, 12000);
			suijishuaguai(24, 11700, 11800, 11900);
			suijishuaguai(16, 11700, 11800, 11900);
			suijishuaguai(8, 11700, 11800, 11900);
			break;
		// These are the challenge codes. They are the only ones here that use the 3xxxx
		// candidates.
		case 7001:
			suijishuaguai(8, 10600, 10600, 10600);
			suijishuaguai(16, 10600, 10600, 10600);
			suijishuaguai(24, 30100, 30100, 30100);
			suijishuaguai(32, 10600, 10600, 10600);
			break;
		
		case 7002:
			suijishuaguai(8, 10600, 10600, 10100);
			suijishuaguai(16, 30200, 30200, 30300);
			suijishuaguai(24, 10800, 10800, 10800);
			suijishuaguai(32, 10600, 10100, 10100);
			suijishuaguai(16, 11800, 11900, 12000);
			break;
		case 7003:
			suijishuaguai(8, 10100, 10600, 11100);
			suijishuaguai(16, 30200, 30300, 30400);
			suijishuaguai(24, 10200, 10700, 11200);
			suijishuaguai(32, 10100, 10600, 11100);
			suijishuaguai(40, 10100, 10600, 11100);
			
			suijishuaguai(20, 11700, 11800, 11900);
			break;
		case 7004:
			suijishuaguai(8, 10100, 10600, 11100);
			suijishuaguai(16, 10200, 10700, 11200);
			suijishuaguai(24, 30500, 30600, 30700);
			suijishuaguai(32, 10100, 10600, 11100);
			suijishuaguai(40, 10100, 10600, 11100);
			
			suijishuaguai(18, 11800, 11900, 12000);
			suijishuaguai(24, 11700, 11800, 11900);
			break;
		case 7005:
			suijishuaguai(8, 10100, 10600, 11100);
			suijishuaguai(16, 30500, 30600, 30700);
			suijishuaguai(24, 10200, 10700, 11200);
			suijishuaguai(30, 10100, 10600, 11100);
			suijishuaguai(35, 10100, 10600, 11100);
			suijishuaguai(40, 10100, 10600, 11100);
			
			suijishuaguai(24, 11800, 11900, 12000);
			suijishuaguai(30, 11700, 11800, 11900);
			break;
		case 7006:
			suijishuaguai(6, 10200, 10700, 11200);
			suijishuaguai(14, 10200, 10700, 11200);
			suijishuaguai(24, 30500, 30600, 30700);
			suijishuaguai(34, 10200, 10700, 11200);
			suijishuaguai(42, 10200, 10700, 11200);
			
			suijishuaguai(18, 11800, 11900, 12000);
			suijishuaguai(24, 11700, 11800, 11900);
			suijishuaguai(30, 11700, 11800, 11900);
			break;
		case 7007:
			suijishuaguai(6, 10100, 10600, 11100);
			suijishuaguai(12, 10100, 10600, 11100);
			suijishuaguai(18, 10200, 10700, 11200);
			suijishuaguai(28, 30500, 30600, 30700);
			suijishuaguai(36, 10100, 10600, 11100);
			suijishuaguai(42, 10100, 10600, 11100);
			
			suijishuaguai(18, 11800, 11900, 12000);
			suijishuaguai(24, 11700, 11800, 11900);
			suijishuaguai(30, 11700, 11800, 11900);
			suijishuaguai(36, 11800, 11900, 12000);
			break;
		case 7008:
			suijishuaguai(6, 10200, 10700, 11200);
			suijishuaguai(14, 10200, 10700, 11200);
			suijishuaguai(24, 30800, 30900, 31000);
			suijishuaguai(34, 10200, 10700, 11200);
			suijishuaguai(42, 10200, 10700, 11200);
			
			suijishuaguai(6, 11800, 11900, 12000);
			suijishuaguai(12, 11800, 11900, 12000);	
			suijishuaguai(30, 11700, 11800, 11900);
			suijishuaguai(36, 11700, 11800, 11900);	
			break;
		case 7009:
			suijishuaguai(6, 10100, 10600, 11100);
			suijishuaguai(18, 30800, 30900, 31000);
			suijishuaguai(28, 30200, 30300, 30400);
			suijishuaguai(34, 10100, 10600, 11100);
			suijishuaguai(40, 10100, 10600, 11100);
			
			suijishuaguai(12, 11800, 11900, 12000);
			suijishuaguai(18, 11800, 11900, 12000);	
			suijishuaguai(24, 11700, 11800, 11900);
			suijishuaguai(30, 11700, 11800, 11900);
			suijishuaguai(36, 11700, 11800, 11900);	
			break;
		case 7010:
			suijishuaguai(4, 10100, 10600, 11100);
			suijishuaguai(16, 31100, 31200, 31300);
			suijishuaguai(24, 10100, 10600, 11100);
			suijishuaguai(34, 31100, 31200, 31300);
			suijishuaguai(42, 10100, 10600, 11100);
			
			suijishuaguai(18, 11800, 11900, 12000);	
			suijishuaguai(24, 11700, 11800, 11900);
			suijishuaguai(30, 11700, 11800, 11900);	
			break;
		case 7011:
			suijishuaguai(6, 30200, 30300, 30400);
			suijishuaguai(17, 30200, 30300, 30400);
			suijishuaguai(26, 30200, 30300, 30400);
			suijishuaguai(37, 30800, 30900, 31000);
			
			suijishuaguai(10, 11800, 11900, 12000);
			suijishuaguai(15, 11800, 11900, 12000);	
			suijishuaguai(20, 11700, 11800, 11900);
			suijishuaguai(25, 11700, 11800, 11900);	
			break;
		case 7012:
			suijishuaguai(2, 10100, 10600, 11100);
			suijishuaguai(12, 30800, 30900, 31000);
			suijishuaguai(24, 30800, 30900, 31000);
			suijishuaguai(36, 30800, 30900, 31000);
			
			suijishuaguai(5, 11800, 11900, 12000);
			suijishuaguai(10, 11800, 11900, 12000);	
			suijishuaguai(15, 11800, 11900, 12000);
			suijishuaguai(20, 11700, 11800, 11900);
			suijishuaguai(25, 11700, 11800, 11900);	
			break;
		case 7013:
			suijishuaguai(2, 10400, 10900, 11400);
			suijishuaguai(14, 30800, 30900, 31000);
			suijishuaguai(26, 30800, 30900, 31000);
			suijishuaguai(36, 10400, 10900, 11400);
			
			suijishuaguai(10, 11800, 11900, 12000);
			suijishuaguai(15, 11800, 11900, 12000);	
			suijishuaguai(20, 11700, 11800, 11900);
			suijishuaguai(25, 11700, 11800, 11900);	
			suijishuaguai(30, 11800, 11900, 12000);	
			break;
		case 7014:
			suijishuaguai(2, 10200, 10700, 11200);
			suijishuaguai(12, 30800, 30900, 31000);
			suijishuaguai(24, 30800, 30900, 31000);
			suijishuaguai(36, 30900, 30900, 31000);
			suijishuaguai(44, 10200, 10700, 11200);
			
			suijishuaguai(10, 11800, 11900, 12000);
			suijishuaguai(15, 11800, 11900, 12000);	
			suijishuaguai(20, 11700, 11800, 11900);
			suijishuaguai(25, 11700, 11800, 11900);	
			suijishuaguai(30, 11800, 11900, 12000);	
			break;
		case 7015:
			suijishuaguai(2, 10100, 10600, 11100);
			suijishuaguai(12, 30800, 30900, 31000);
			suijishuaguai(24, 31100, 31200, 31300);
			suijishuaguai(36, 30800, 30900, 31000);
			suijishuaguai(44, 10100, 10600, 11100);
			
			suijishuaguai(10, 11800, 11900, 12000);
			suijishuaguai(15, 11800, 11900, 12000);	
			suijishuaguai(20, 11700, 11800, 11900);
			suijishuaguai(25, 11700, 11800, 11900);	
			suijishuaguai(30, 11700, 11800, 11900);	
			break;
		case 7016:
			suijishuaguai(1, 30500, 30600, 30700);
			suijishuaguai(14, 31100, 31200, 31300);
			suijishuaguai(27, 31100, 31200, 31300);
			suijishuaguai(40, 30500, 30600, 30700);
			
			suijishuaguai(10, 11800, 11900, 12000);
			suijishuaguai(15, 11800, 11900, 12000);	
			suijishuaguai(20, 11700, 11800, 11900);
			suijishuaguai(25, 11700, 11800, 11900);	
			suijishuaguai(30, 11700, 11800, 11900);
			break;
		case 7017:
			suijishuaguai(5, 30500, 30600, 30700);
			suijishuaguai(17, 31400, 31500, 31600);
			suijishuaguai(29, 31400, 31500, 31600);
			suijishuaguai(41, 30500, 30600, 30700);
			
			suijishuaguai(5, 11800, 11900, 12000);
			suijishuaguai(10, 11800, 11900, 12000);	
			suijishuaguai(15, 11800, 11900, 12000);
			suijishuaguai(20, 11700, 11800, 11900);
			suijishuaguai(25, 11700, 11800, 11900);	
			suijishuaguai(30, 11700, 11800, 11900);
			break;
		}
}
/// <summary>
/// Picks one of three codes at random and, for the chosen code, calls youxi.fashezidan with the
/// damage and hp values taken from jichu_weili and jishu_hp, plus values derived from
/// shuaguaiweizhi. A code with no case here does nothing.
/// </summary>
public void suijishuaguai(int shuaguaiweizhi, int a0, int a1, int a2) {
	int a = 0;
	int b;
	// r(0, 2) is uniform, so each candidate has a one-in-three chance. A code listed twice, as in
	// (10600, 10600, 10100), has a two-in-three chance.
	b = r(0, 2);
	if (b==0) a= a0;
	else if (b==1) a= a1;
	else if (b==2) a= a2;
	// Across the cases, jishu_hp is multiplied by 0.5, 2, 2.8, 3.6, 4.4, 5.2, 6, 6.8 or 7.6. The
	// damage uses the same factor divided by 1, 2, 4 or 5, and the cast to int truncates it.
	switch(a)	{
		case 10600:
			// Example with jichu_weili 125.4, jishu_hp 38400 and shuaguaiweizhi 8: damage
			// (int)(125.4*2/2) = 125; hp 76800; the placement values are 8*20+1500 = 1660,
			// -8*4+150 = 118 and 8*20+300 = 460.
			youxi.fashezidan((int)(jichu_weili*2/2), "diren", "sanxiao_zabing9", 0, 109, jishu_hp*2, shuaguaiweizhi*20+1500, 90,-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 90, 1, 0, 0, 0,109, 0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 11100:
			// Dividing by 4 before the int cast truncates the result: 125.4*2/4 = 62.7 becomes
			// damage 62.
			youxi.fashezidan((int)(jichu_weili*2/4), "diren", "sanxiao_zabing13", 0, 113, jishu_hp*2, shuaguaiweizhi*20+1500, 90,-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 90, 1, 0, 0, 0, 113,  0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 10100:
			youxi.fashezidan((int)(jichu_weili*2), "diren", "sanxiao_zabing1", 0, 101, jishu_hp*2, shuaguaiweizhi*20+1500, 90,-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 90, 1, 0, 0, 0, 101,  0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 10700:
			youxi.fashezidan((int)(jichu_weili*2.8f/2), "diren", "sanxiao_zabing10", 0, 110, jishu_hp*2.8f, shuaguaiweizhi*20+1500, 110, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 110, 1, 0, 0, 0, 110, 0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 10200:
			youxi.fashezidan((int)(jichu_weili*2.8f), "diren", "sanxiao_zabing2", 0, 102, jishu_hp*2.8f, shuaguaiweizhi*20+1500, 110, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 110, 1, 0, 0, 0, 102,  0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 11200:
			youxi.fashezidan((int)(jichu_weili*2.8f/5), "diren", "sanxiao_zabing14", 0, 114, jishu_hp*2.8f, shuaguaiweizhi*20+1500, 110, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 110, 1, 0, 0, 0, 114,  0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 10800:
			youxi.fashezidan((int)(jichu_weili*3.6f/2), "diren", "sanxiao_zabing11", 0, 111, jishu_hp*3.6f, shuaguaiweizhi*20+1500, 130, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 130, 1, 0, 0, 0, 111, 0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 10300:
			youxi.fashezidan((int)(jichu_weili*3.6f/2), "diren", "sanxiao_zabing3", 0, 103, jishu_hp*3.6f, shuaguaiweizhi*20+1500, 130, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 130, 1, 0, 0, 0, 103,  0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 11300:
			youxi.fashezidan((int)(jichu_weili*3.6f/4), "diren", "sanxiao_zabing15", 0, 115, jishu_hp*3.6f, shuaguaiweizhi*20+1500, 120, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 120, 1, 0, 0, 0, 115,  0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 10900:
			youxi.fashezidan((int)(jichu_weili*4.4f/2), "diren", "sanxiao_zabing10", 0, 110, jishu_hp*4.4f, shuaguaiweizhi*20+1500, 150, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 150, 1, 0, 0, 0, 110, 0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 10400:
			youxi.fashezidan((int)(jichu_weili*4.4f), "diren", "sanxiao_zabing4", 0, 104, jishu_hp*4.4f, shuaguaiweizhi*20+1500, 150, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 150, 1, 0, 0, 0, 104, 0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 11400:
			youxi.fashezidan((int)(jichu_weili*4.4f/5), "diren", "sanxiao_zabing14", 0, 114, jishu_hp*4.4f, shuaguaiweizhi*20+1500, 150, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 150, 1, 0, 0, 0, 114,  0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 11000:
			youxi.fashezidan((int)(jichu_weili*5.2f/2), "diren", "sanxiao_zabing9", 0, 109, jishu_hp*5.2f, shuaguaiweizhi*20+1500, 170, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 170, 1, 0, 0, 0, 109,  0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 10500:
			youxi.fashezidan((int)(jichu_weili*5.2f/2), "diren", "sanxiao_zabing5", 0, 105, jishu_hp*5.2f, shuaguaiweizhi*20+1500, 180, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 180, 1, 0, 0, 0, 105,  0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 11500:
			youxi.fashezidan((int)(jichu_weili*5.2f/4), "diren", "sanxiao_boss11", 0, 211, jishu_hp*5.2f, shuaguaiweizhi*20+1500, 180, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 180, 1, 0, 0, 0, 211,  0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 11900:
			// The 119xx, 120xx, 117xx and 118xx codes all take only half of jishu_hp and the plain
			// jichu_weili as damage. This makes them the lightest entries in any wave.
			youxi.fashezidan((int)(jichu_weili*2/2), "diren", "sanxiao_zabing12", 0, 112, jishu_hp*0.5f, shuaguaiweizhi*20+1500, 300,
			 -shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 75, 1, 0, 0, 0, 112, 0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 12000:
			youxi.fashezidan((int)(jichu_weili*2/2), "diren", "sanxiao_zabing12", 0, 112, jishu_hp*0.5f, shuaguaiweizhi*20+1500, 300, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 75, 1, 0, 0, 0, 112, 0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 11700:
			youxi.fashezidan((int)(jichu_weili*2/2), "diren", "sanxiao_zabing7", 0, 107, jishu_hp*0.5f, shuaguaiweizhi*20+1500, 300,
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 75, 1, 0, 0, 0, 106,  0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 11800:
			youxi.fashezidan((int)(jichu_weili*2/2), "diren", "sanxiao_zabing8", 0, 108, jishu_hp*0.5f, shuaguaiweizhi*20+1500, 300, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 75, 1, 0, 0, 0, 106, 0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		// The 201xx to 213xx codes use the same multiplier steps as the 10xxx codes, but always
		// divide damage by 4.
		case 20100:
			youxi.fashezidan((int)(jichu_weili*3.6f/4), "diren", "sanxiao_boss12", 0, 212, jishu_hp*3.6f, shuaguaiweizhi*20+1500, 150, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 150, 1, 0, 0, 0, 212, 0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 20200:
			youxi.fashezidan((int)(jichu_weili*4.4f/4), "diren", "sanxiao_boss7", 0, 207, jishu_hp*4.4f, shuaguaiweizhi*20+1500, 160, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 160, 1, 0, 0, 0, 207, 0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 20300:
			youxi.fashezidan((int)(jichu_weili*4.4f/4), "diren", "sanxiao_boss1", 0, 201, jishu_hp*4.4f, shuaguaiweizhi*20+1500, 170, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 170, 1, 0, 0, 0, 201, 0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 20400:
			youxi.fashezidan((int)(jichu_weili*4.4f/4), "diren", "sanxiao_boss4", 0, 204, jishu_hp*4.4f, shuaguaiweizhi*20+1500, 160, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 160, 1, 0, 0, 0, 204,  0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 20500:
			youxi.fashezidan((int)(jichu_weili*5.2f/4), "diren", "sanxiao_boss8", 0, 208, jishu_hp*5.2f, shuaguaiweizhi*20+1500, 180,
			 -shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 180, 1, 0, 0, 0, 208, 0, 0, 0, 0, 0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 20600:
			youxi.fashezidan((int)(jichu_weili*5.2f/4), "diren", "sanxiao_boss2", 0, 202, jishu_hp*5.2f, shuaguaiweizhi*20+1500, 190,
			 -shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 190, 1, 0, 0, 0, 202,  0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 20700:
			youxi.fashezidan((int)(jichu_weili*5.2f/4), "diren", "sanxiao_boss9", 0, 209, jishu_hp*5.2f, shuaguaiweizhi*20+1500, 180, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 180, 1, 0, 0, 0, 209,  0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 20800:
			youxi.fashezidan((int)(jichu_weili*6/4), "diren", "sanxiao_boss14", 0, 214, jishu_hp*6, shuaguaiweizhi*20+1500, 200, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 200, 1, 0, 0, 0, 214, 0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 20900:
			youxi.fashezidan((int)(jichu_weili*6/4), "diren", "sanxiao_boss10", 0, 210, jishu_hp*6, shuaguaiweizhi*20+1500, 210, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0, 0,210, 1, 0, 0, 0, 210, 0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 21000:
			youxi.fashezidan((int)(jichu_weili*6/4), "diren", "sanxiao_boss11", 0, 211, jishu_hp*6, shuaguaiweizhi*20+1500, 210, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0, 0,210, 1, 0, 0, 0, 211, 0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 21100:
			youxi.fashezidan((int)(jichu_weili*6.8f/4), "diren", "sanxiao_boss15", 0, 215, jishu_hp*6.8f, shuaguaiweizhi*20+1500, 220, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 220, 1, 0, 0, 0, 215, 0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 21200:
			youxi.fashezidan((int)(jichu_weili*6.8f/4), "diren", "sanxiao_boss5", 0, 205, jishu_hp*6.8f, shuaguaiweizhi*20+1500, 230,
			 -shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 230, 1, 0, 0, 0, 205, 0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 21300:
			youxi.fashezidan((int)(jichu_weili*6.8f/4), "diren", "sanxiao_boss13", 0, 213, jishu_hp*6.8f, shuaguaiweizhi*20+1500, 220, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 220, 1, 0, 0, 0, 213,  0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		// The 3xxxx codes repeat the 2xxxx multipliers, and 314xx to 316xx add the highest factor
		// of 7.6.
		case 30100:
			youxi.fashezidan((int)(jichu_weili*3.6f/4), "diren", "sanxiao_boss6", 0, 206, jishu_hp*3.6f, shuaguaiweizhi*20+1500, 150, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0, 0,150, 1, 0, 0, 0, 206, 0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 30200:
			youxi.fashezidan((int)(jichu_weili*4.4f/4), "diren", "sanxiao_boss16", 0, 216, jishu_hp*4.4f, shuaguaiweizhi*20+1500, 160, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 160, 1, 0, 0, 0, 216, 0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 30300:
			youxi.fashezidan((int)(jichu_weili*4.4f/4), "diren", "sanxiao_boss6", 0, 206, jishu_hp*4.4f, shuaguaiweizhi*20+1500, 170, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 170, 1, 0, 0, 0, 206,  0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 30400:
			youxi.fashezidan((int)(jichu_weili*4.4f/4), "diren", "sanxiao_boss3", 0, 203, jishu_hp*4.4f, shuaguaiweizhi*20+1500, 160, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 160, 1, 0, 0, 0, 203,  0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 30500:
			youxi.fashezidan((int)(jichu_weili*5.2f/4), "diren", "sanxiao_boss16", 0, 216, jishu_hp*5.2f, shuaguaiweizhi*20+1500, 180, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0, 0,180, 1, 0, 0, 0, 216, 0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 30600:
			youxi.fashezidan((int)(jichu_weili*5.2f/4), "diren", "sanxiao_boss6", 0, 206, jishu_hp*5.2f, shuaguaiweizhi*20+1500, 190, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 190, 1, 0, 0, 0, 206, 0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 30700:
			youxi.fashezidan((int)(jichu_weili*5.2f/4), "diren", "sanxiao_boss3", 0, 203, jishu_hp*5.2f, shuaguaiweizhi*20+1500, 180, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 180, 1, 0, 0, 0, 203, 0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 30800:
			youxi.fashezidan((int)(jichu_weili*6/4), "diren", "sanxiao_boss16", 0, 216, jishu_hp*6, shuaguaiweizhi*20+1500, 200, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 200, 1, 0, 0, 0, 216, 0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 30900:
			youxi.fashezidan((int)(jichu_weili*6/4), "diren", "sanxiao_boss6", 0, 206, jishu_hp*6, shuaguaiweizhi*20+1500, 210, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 210, 1, 0, 0, 0, 206, 0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 31000:
			youxi.fashezidan((int)(jichu_weili*6/4), "diren", "sanxiao_boss3", 0, 203, jishu_hp*6, shuaguaiweizhi*20+1500, 200, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 200, 1, 0, 0, 0, 203, 0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 31100:
			youxi.fashezidan((int)(jichu_weili*6.8f/4), "diren", "sanxiao_boss16", 0, 216, jishu_hp*6.8f, shuaguaiweizhi*20+1500, 220, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 220, 1, 0, 0, 0, 216, 0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 31200:
			youxi.fashezidan((int)(jichu_weili*6.8f/4), "diren", "sanxiao_boss6", 0, 206, jishu_hp*6.8f, shuaguaiweizhi*20+1500, 
			230, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 230, 1, 0, 0, 0, 206, 0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 31300:
			youxi.fashezidan((int)(jichu_weili*6.8f/4), "diren", "sanxiao_boss3", 0, 203, jishu_hp*6.8f, shuaguaiweizhi*20+1500, 220, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 220, 1, 0, 0, 0, 203,  0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		// At 7.6, with challenge-level stats of jishu_hp 93750 and jichu_weili 11400, this entry
		// gets hp 712500 and damage (int)(11400*7.6/4) = 21660.
		case 31400:
			youxi.fashezidan((int)(jichu_weili*7.6f/4), "diren", "sanxiao_boss16", 0, 216, jishu_hp*7.6f, shuaguaiweizhi*20+1500, 260, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 260, 1, 0, 0, 0, 216, 0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 31500:
			youxi.fashezidan((int)(jichu_weili*7.6f/4), "diren", "sanxiao_boss6", 0, 206, jishu_hp*7.6f, shuaguaiweizhi*20+1500, 270, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 270, 1, 0, 0, 0, 206, 0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		case 31600:
			youxi.fashezidan((int)(jichu_weili*7.6f/4), "diren", "sanxiao_boss3", 0, 203, jishu_hp*7.6f, shuaguaiweizhi*20+1500, 260, 
			-shuaguaiweizhi*4+150,
			1, 0, 0, 0, 5.1212f, 0, 0, 0, 0,0, 260, 1, 0, 0, 0, 203,  0, 0, 0, 0,0,
			"wu", shuaguaiweizhi*20+300, 0, 0, 0, 0, 1, 0, 0, 0);
			break;
		}
}
/// <summary>
/// Places a scenery prefab into the next ring slot, weizhi×2000 units along x from chanjing_all's
/// current x. The prefab is loaded by name from Resources under "changjing/". It must be called
/// after Main has sized changjingliebiao.
/// </summary>
public void shachuchangjing(int weizhi) {
	// The slot's previous segment is destroyed first, so at most changjingshuliang segments exist
	// at a time. Unity reports destroyed objects as null, so already-cleared slots skip this step.
	if (changjingliebiao[dangqianchangjing]!=null) Destroy(changjingliebiao[dangqianchangjing],0f);
	changjingliebiao[dangqianchangjing] = (GameObject)Instantiate(Resources.Load("changjing/"+suijifangjian(weizhi), typeof(GameObject)), transform.position, 
	Quaternion.identity);
		// Example: with chanjing_all at x -2000 and weizhi 3, the segment goes to x 4000, 2000
		// units past the last segment laid at entry.
		var changjing_x = GameObject.Find("chanjing_all").transform.position.x+weizhi*2000;
		var changjing_weizhi = changjingliebiao[dangqianchangjing].transform.position;
		changjing_weizhi.x=changjing_x;
		changjingliebiao[dangqianchangjing].transform.position = changjing_weizhi;
		changjing_weizhi = changjingliebiao[dangqianchangjing].transform.position;
		// z is forced to 220 regardless of the position the prefab was instantiated at.
		changjing_weizhi.z = 220;
		changjingliebiao[dangqianchangjing].transform.position = changjing_weizhi;
		// Parenting keeps the world position and makes the segment move with every later scroll of
		// chanjing_all.
		changjingliebiao[dangqianchangjing].transform.parent = GameObject.Find("chanjing_all").transform;
	
	// After three placements the index returns to where it started, so the fourth placement
	// replaces the oldest segment.
	dangqianchangjing+=1;
	if (dangqianchangjing>=changjingshuliang )dangqianchangjing =0;
}
/// <summary>
/// Chooses the scenery prefab name. Challenges pick one of 7 to 11 at random, and normal stages
/// share one prefab per three stage ids.
/// </summary>
public string suijifangjian(int weizhi) {//具体战斗
	int a;
	if (tiaozhan) {
	a = r(7, 11);
	}
	else a = youxi.dangqian_guanka_id/3;//每3个战斗图一样
	if (a<1)a=1;
	// Values beyond 11, for example id 40 giving 13, are replaced by a random prefab from 1 to 11.
	if (a>11) a=r(1, 11);
	return "changjing_"+a;
}
/// <summary>
/// Returns 1 to 7 with probabilities a to g percent and 0 with the remaining share. Each check
/// draws only from the range left over by the earlier branches, which turns the conditional chances
/// into absolute ones.
/// </summary>
public int chouqian(float a,float b,float c,float d,float e,float f,float g) {
	// With a 10 and b 20: P(1) = 10/100; P(2) = 0.9×20/90 = 0.2; with c to g at 0, the other 70%
	// returns 0.
	if(Random.Range(0f, 100f) < a) return 1;
	else if(Random.Range(0f, 100f - a) < b) return 2;
	else if(Random.Range(0f, 100f - a-b) < c) return 3;
	else if(Random.Range(0f, 100f - a-b-c) < d) return 4;
	else if(Random.Range(0f, 100f - a-b-c-d) < e) return 5;
	else if(Random.Range(0f, 100f - a-b-c-d-e) < f) return 6;
	else if(Random.Range(0f, 100f - a-b-c-d-e-f) < g) return 7;
	return 0;
	
}
/// <summary>
/// Destroys every slot, and with dangqianchangjing at 0 the next shachuchangjing fills slot 0
/// first.
/// </summary>
public void qingchuchangjing() {//qingchu
	for (var a =0;a<changjingshuliang;a++) {
		Destroy(changjingliebiao[a],0f);
	}
	dangqianchangjing =0;
}
/// <summary>
/// Fires one shot per call while jiguangshuliang is positive. r(1, 4) chooses among the four
/// "2105_texiao" names, and several other arguments are drawn at random on each call.
/// </summary>
public void jiguang() {
	if (jiguangshuliang<=0) return;
	youxi.fashezidan(1000, "zidan", "2105_texiao"+r(1, 4), 0, 0, 30, r(300, 1150), 800, 0, 1, 180, 999, 0, 0, 0, 0, 0, 0, 0, r(40,65),
	r(1000,1500),-1.7f, 999, 0, 0, 0, 0,-1, 0,0, "wu", 0, 0, 0, 0, 0, 1, 0, 0, 0);
	jiguangshuliang-=1;
}
/// <summary>
/// Fires one shot per call while daodanshuliang is positive, with two arguments drawn at random
/// each time, then lowers the counter.
/// </summary>
public void daodan() {
	if (daodanshuliang<=0) return;
	youxi.fashezidan(2000, "zidan", "4001_texiao2", 0, 4001, 150, -300, r(100, 400), 0, 1, r(-80, -100), 0, 0, 5, 0.5f, 0, 0, 0, 0, 35,
	1, 0, 0, 4002, 0, 0, 0,-1, 0, 0, "wu", 0, 0, 0, 0, 0, 1, 0, 0, 0);
	daodanshuliang-=1;
}
/// <summary>
/// Starts a normal stage: it resets the counters and the score, records wupin_id for
/// tuichuzhandou's reward, generates the wave for youxi.dangqian_guanka_id with difficulty bianhao,
/// revives fallen members at 1 hp, lays out the scenery and begins the scroll state.
/// </summary>
public void jinruzhandou(int bianhao, long wupin_id) {//进入战斗
	tiaozhan = false;
	youxi.defen = 0;
	youxi.guaiwu_bunenggongji = 0;
	daodanshuliang =0;
	jiguangshuliang = 0;
	fengbao_shijian=0;
	baozha_shijian=0;
	this.wupin_id = wupin_id;
	// bianhao 0 or 1 picks the campaign or hard table. chanshen_guanka runs here, before
	// zhandou_id is zeroed at the end of this method.
	chanshen_guanka(youxi.dangqian_guanka_id, bianhao);//生产关卡 boss章节 难度 关卡
	youxi.zanting = false;
	// The entry value of fangkuai_kucun is 163. The start of each fight in guankayunxing later
	// sets it to 99.
	youxi.fangkuaiyouxi.fangkuai_kucun = 163;
	youxi.qiehuanbgm(2);
	
	// Members at 0 hp or below come back with exactly 1 hp, so that a wipe is not detected on the
	// first fight frame.
	if (youxi.p_shuxing[0].hp <=0) youxi.p_shuxing[0].hp = 1;
	if (youxi.p_shuxing[1].hp <=0) youxi.p_shuxing[1].hp = 1;
	if (youxi.p_shuxing[2].hp <=0) youxi.p_shuxing[2].hp = 1;
	if (youxi.p_shuxing[3].hp <=0) youxi.p_shuxing[3].hp = 1;
	
	
	
	youxi.zhuangbei.chushihua_zhandou_daoju();//回复每个角色每场战斗道具 如技能等
	
	
	// The entry sequence places the container at x 0, lays out three segments at 0, 2000 and 4000,
	// and shifts the container to -1000. The first scroll then moves it on to -2000, and spawning
	// begins at counter 0.
	zhuangtai = "qiehuanchangjing";
	qiehuanchangjing = 0;//切换场景
	var changjing_weizhi = GameObject.Find("chanjing_all").transform.position;
	changjing_weizhi.x = 0;
	GameObject.Find("chanjing_all").transform.position = changjing_weizhi;
	shachuchangjing(0);
	shachuchangjing(1);
	shachuchangjing(2);
	changjing_weizhi = GameObject.Find("chanjing_all").transform.position;
	// Because the segments are parented, this shift moves them all to -1000, 1000 and 3000.
	changjing_weizhi.x = -1000;
	GameObject.Find("chanjing_all").transform.position = changjing_weizhi;
	
	
	zhandou_id = 0;//难度 战斗id 增加
	// The UI helper is told "jinruzhandou" only after every piece of battle state is ready.
	youxi.uigongneng.zhixing("jinruzhandou");
	
}
/// <summary>
/// Starts challenge a. If dangqian_beibao_shuliang has reached beibao_shuliang, it only shows the
/// full popup and changes nothing, so no run starts without room for the item reward.
/// </summary>
public void jinrutiaozhan(int a) {
	if (youxi.zhuangbei.dangqian_beibao_shuliang >=youxi.zhuangbei.beibao_shuliang) youxi.zhuangbei.xianshi_tankuang_beibaoman();
	else {
	
	tiaozhan_id = a;
	tiaozhan = true;
	youxi.guaiwu_bunenggongji = 0;
	youxi.defen = 0;
	daodanshuliang =0;
	jiguangshuliang = 0;//加上这个
	fengbao_shijian=0;
	baozha_shijian=0;
	youxi.zanting = false;
	youxi.fangkuaiyouxi.fangkuai_kucun = 163;
	youxi.qiehuanbgm(2);
	// Challenges call juese_chongzhi1 on all four members instead of reviving only those at 0 hp
	// as jinruzhandou does. All exit paths call juese_chongzhi2.
	youxi.p_shuxing[0].juese_chongzhi1();
	youxi.p_shuxing[1].juese_chongzhi1();
	youxi.p_shuxing[2].juese_chongzhi1();
	youxi.p_shuxing[3].juese_chongzhi1();
	
	
	youxi.zhuangbei.chushihua_zhandou_daoju();//回复每个角色每场战斗道具 如技能等
	
	
	zhuangtai = "qiehuanchangjing";
	qiehuanchangjing = 0;//切换场景
	var changjing_weizhi = GameObject.Find("chanjing_all").transform.position;
	changjing_weizhi.x = 0;
	GameObject.Find("chanjing_all").transform.position = changjing_weizhi;
	shachuchangjing(0);
	shachuchangjing(1);
	shachuchangjing(2);
	changjing_weizhi = GameObject.Find("chanjing_all").transform.position;
	changjing_weizhi.x = -1000;
	GameObject.Find("chanjing_all").transform.position = changjing_weizhi;
	
	
	zhandou_id = 0;//难度 战斗id 增加
	// With zhandou_id just zeroed, this generates the first challenge wave with a 1.
	chanshen_guanka(zhandou_id+1, 900);//生产关卡
	youxi.uigongneng.zhixing("jinruzhandou");
	}
}
/// <summary>
/// Settles a won normal stage: it pauses, clears through youxi.qingkong, calls juese_chongzhi2 on
/// all four members, returns to idle and pays out according to wupin_id.
/// </summary>
public void tuichuzhandou(){//退出战斗
	youxi.zanting=true;
	youxi.qingkong();
	youxi.p_shuxing[0].juese_chongzhi2();
	youxi.p_shuxing[1].juese_chongzhi2();
	youxi.p_shuxing[2].juese_chongzhi2();
	youxi.p_shuxing[3].juese_chongzhi2();
	zhuangtai = "daiji";
	youxi.uigongneng.zhixing("xianshi_zhandoushengli_chuangkou");
	float a;
	float b;
	
	a=0;
	b=0;
	// wupin_id 500 and 900 give the same reward, and 1000 gives a larger one with the
	// "shuachu_boss" message. Any other id leaves a and b at 0 and sends no message.
	if (wupin_id==500) {
		youxi.uigongneng.zhandoushengli_chuangkou.GetComponent("jiesuan_shengli_jiaoben").SendMessage("shuachu_putong");
		// The amount is 500 to 600 times youxi.wujia. With wujia 2 that is 1000 to 1200. xingyu is
		// whatever huode_xingyu returns for 155 to 175.
		a = r(500, 600)*youxi.wujia;
		youxi.jinbi += a;
		b = youxi.huode_xingyu( 165+r(-10, 10));
	}else if (wupin_id==900) {
		youxi.uigongneng.zhandoushengli_chuangkou.GetComponent("jiesuan_shengli_jiaoben").SendMessage("shuachu_putong");
		a = r(500, 600)*youxi.wujia;
		youxi.jinbi += a;
		b = youxi.huode_xingyu( 165+r(-10, 10));
	}else if (wupin_id==1000) {
		youxi.uigongneng.zhandoushengli_chuangkou.GetComponent("jiesuan_shengli_jiaoben").SendMessage("shuachu_boss");
		a = r(1200, 1800)*youxi.wujia;
		youxi.jinbi += a;
		b = youxi.huode_xingyu( 495+r(-10, 10));
	}
	// huode_jiangli is invoked by name with two boxed floats. The challenge windows get a third
	// value, the item code.
	UnityScript.Lang.UnityRuntimeServices.Invoke(youxi.uigongneng.zhandoushengli_chuangkou.GetComponent("jiesuan_shengli_jiaoben"), "huode_jiangli", new object[]{a, b}, typeof(MonoBehaviour));
	
	
	guaiwu_duihua.tuichu_zhandou();
}
/// <summary>
/// Leaves a battle from the pause menu with no reward. It restores music 1, clears through
/// youxi.qingkong and calls juese_chongzhi2 on all four members.
/// </summary>
public void zantingtuichu() {
	youxi.zanting = true;
	zhuangtai = "daiji";
	youxi.qiehuanbgm(1);
	youxi.qingkong();
	
	
	youxi.p_shuxing[0].juese_chongzhi2();
	youxi.p_shuxing[1].juese_chongzhi2();
	youxi.p_shuxing[2].juese_chongzhi2();
	youxi.p_shuxing[3].juese_chongzhi2();
	guaiwu_duihua.tuichu_zhandou();
	// tiaozhan is read to choose the window and cleared only afterwards, so the two steps must
	// stay in this order.
	if (tiaozhan) youxi.uigongneng.zhixing("xuanguanka_chuangkou");
	else youxi.uigongneng.zhixing("jinru_saoleijiemian");
	tiaozhan = false;
}
/// <summary>
/// If no existing entry has direnlei below 700, the direnlei of every existing entry is lowered by
/// 100 each frame. Values 900 and 950 become 800 and 850, then 700 and 750, then 600 and 650, and
/// there the shift stops.
/// </summary>
public void diren_weizhi_gaibian() {
	for (int a=0;a<youxi.diren_shuliang;a++) {
		// Any single existing entry below 700 stops the whole pass for this frame. With no
		// existing entries, the second loop changes nothing.
		if (youxi.diren[a].GetComponent<shuxing_jiaoben>().cunzai == true
		&& youxi.diren[a].GetComponent<shuxing_jiaoben>().direnlei < 700)
		{
			return;
		}
	}
	for (int a=0;a<youxi.diren_shuliang;a++) {
		if (youxi.diren[a].GetComponent<shuxing_jiaoben>().cunzai == true) {
			youxi.diren[a].GetComponent<shuxing_jiaoben>().direnlei -= 100;
		}
	}
}
/// <summary>
/// While baozha_shijian is positive, each frame fires three "liaojizhiliao" shots and one
/// "3001_texiao2" effect, each with its own random arguments.
/// </summary>
public void baozha() {
	if (baozha_shijian <=0) return;
	// r(1, 5) == 5 plays the sound on about one frame in five, with the third argument drawn from
	// 0.8 to 1.2 in steps of 0.1.
	if (r(1, 5)== 5)youxi.tianjia_yinxiao("dianci_baopo_"+r(1, 2), 1, r(8, 12)*0.1f, null, gameObject, 0, 0, 0);
	youxi.fashezidan(3200, "zidan", "liaojizhiliao", 0, 0, 5, r(300, 1150), r(50, 450), 0, 1, r(-80, -100), 0, 0, 0, 0, 0, 0, 0, 0, 350, 1, -90, 0, 0, 0, 0, 0,-1, 0,0, "wu", 0, 0, 0, 0, 0, 1, 0, 0, 0);
	youxi.fashezidan(3200, "zidan", "liaojizhiliao", 0, 0, 5, r(300, 1150), r(50, 450), 0, 1, r(-80, -100), 0, 0, 0, 0, 0, 0, 0, 0, 350, 1, -90, 0, 0, 0, 0, 0,-1, 0,0, "wu", 0, 0, 0, 0, 0, 1, 0, 0, 0);
	youxi.fashezidan(3200, "zidan", "liaojizhiliao", 0, 0, 5, r(300, 1150), r(50, 450), 0, 1, r(-80, -100), 0, 0, 0, 0, 0, 0, 0, 0, 350, 1, -90, 0, 0, 0, 0, 0,-1, 0,0, "wu", 0, 0, 0, 0, 0, 1, 0, 0, 0);
	youxi.fashezidan(200, "texiao", "3001_texiao2", 0, 0, 2, r(300, 1150), r(50, 450), 0, 1, r(-80, -100), 0, 0, 0, 0, 0, 0, 0, 0, 150,
	1, 0, 0, 0, 0, 0, 0,-1, 0, 0, "wu", 0, 0, 0, 0, 0, 1, 0, 0, 0);
	baozha_shijian-=1;
}
/// <summary>
/// While fengbao_shijian is positive, each frame fires a "lengqi" pair, one "zidan" and one
/// "texiao", then lowers the counter.
/// </summary>
public void fengbao() {
	if (fengbao_shijian <=0) return;
	if (r(1, 5)== 5)youxi.tianjia_yinxiao("baofengxue_1", 1, r(8, 12)*0.1f, null, gameObject, 0, 0, 0);
	// r(-100, 100)/100f gives values from -1.00 to 1.00 in steps of 0.01. The division by a float
	// keeps the fraction.
	youxi.fashezidan(2000, "zidan", "lengqi", 0, 0, 150, -300, r(100, 400), 0, 1, r(-80, -100), 0, 0, 5, 1.5f, 0, 0, 0, 0, 350, 1, 0, 0, 0, 0,
	0, 0,-1, 0, 0, "wu", 0, r(-100, 100)/100f, 0, 0, 0, 1, 500, 0, 0);
	
	youxi.fashezidan(2000, "texiao", "lengqi", 0, 0, 150, -300, r(100, 400), 0, 1, r(-80, -100), 0, 0, 5, 1.5f, 0, 0, 0, 0, 350, 1, 0, 0, 0, 0,
	0, 0,-1, 0, 0, "wu", 0, r(-100, 100)/100f, 0, 0, 0, 1, 500, 0, 0);
	fengbao_shijian-=1;
}
/// <summary>
/// Fires one effect, plays "heidong_2", sets guaiwu_bunenggongji to 120 and divides the hp of every
/// existing entry by 1.5, showing each new value as floating text.
/// </summary>
public void heidong() {
	youxi.fashezidan(100, "texiao", "heidong_qiu", 0, 9000, 120, 725, 250, 111, 1, r(-80, -100), 0, 0, 0, 0, 0, 0, 0, 0, 1650,
	1, -10.3125f, 110, 0, 0, 0, 0,-1, 0, 0,"wu", 0, 0, 0, 0, 0, 1, 0, 0, 0);
	youxi.tianjia_yinxiao("heidong_2", 1, 0.8f, null, gameObject, 0, 0, 0);
	youxi.guaiwu_bunenggongji = 120;
	for (int a = 0;a<youxi.diren_shuliang;a++) {
		if (youxi.diren[a].GetComponent<shuxing_jiaoben>().cunzai == true 
		) {
			// The text shows floor(hp/1.5), the value hp is about to drop to. The x and y
			// positions are jittered by up to 18 units, and y is lowered by half the entry's
			// daxiao.
			youxi.xianshi_dongtaiwenzi(youxi.diren[a].transform.position.x+r(-18, 18), youxi.diren[a].transform.position.y+r(-18, 18)
			-youxi.diren[a].GetComponent<shuxing_jiaoben>().daxiao/2, ""+
			Mathf.Floor(youxi.diren[a].GetComponent<shuxing_jiaoben>().hp/1.5f)
	,90,new Color(1,1,1));
	// In endless runs the score grows by the reduced hp times (zhandou_id+1)/1000. hp 3000 at
	// zhandou_id 4 adds 2000×5/1000 = 10. It is computed before the hp assignment below changes
	// the value.
	if (youxi.gk.tiaozhan && youxi.gk.tiaozhan_id==99) youxi.defen += youxi.diren[a].GetComponent<shuxing_jiaoben>().hp/1.5f*(youxi.gk.zhandou_id+1)/1000f;
	// The hp is divided by 1.5, so an entry at 3000 keeps 2000.
	youxi.diren[a].GetComponent<shuxing_jiaoben>().hp = youxi.diren[a].GetComponent<shuxing_jiaoben>().hp/1.5f;
		}
	}
}
/// <summary>
/// Looks up the shared scripts by object name and sets the initial idle state. The lookups return
/// null if an object is missing, and every later call through youxi would then fail.
/// </summary>
public void Main() {
	youxi = (youxi_jiaoben)GameObject.Find("youxi").GetComponent("youxi_jiaoben");
	fangkuaiyouxi = (fangkuaiyouxi_jiaoben)GameObject.Find("fangkuaiyouxi").GetComponent("fangkuaiyouxi_jiaoben");
	guaiwu_duihua = (guaiwuduihua_jiaoben)GameObject.Find("guaiwuduihua").GetComponent("guaiwuduihua_jiaoben");
	p1 = GameObject.Find("juese0");
	
	zhuangtai = "daiji";
	// Indices 0 to 4 are zeroed, although the rest of this class only reads index 0.
	guanka_liebiao[0] = 0;
	guanka_liebiao[1] = 0;
	guanka_liebiao[2] = 0;
	guanka_liebiao[3] = 0;
	guanka_liebiao[4] = 0;
	changjingshuliang = 3;
	// The scenery ring is allocated here with three empty slots. shachuchangjing and
	// qingchuchangjing depend on it existing and on its length matching changjingshuliang.
	changjingliebiao = new GameObject[changjingshuliang];
	jiguangshuliang = 0;
	daodanshuliang =0;
	fengbao_shijian=0;
}
}
