/*
 * Switches the game between its screens and overlay windows by turning scene objects on and off,
 * driven by the string commands passed to zhixing. Main must run first, because it fills every
 * object field by name lookup, and zhixing and qingchu_ui rely on those fields. Most screen
 * commands call qingchu_ui to hide everything, then re-enable only their own set and write display
 * values into youxi. The result windows instead open over the current screen and pause the game.
 */
using UnityEngine;
using System;

[Serializable]
public class uigongneng_jiaoben : MonoBehaviour
{
    public youxi_jiaoben youxi;
    public GameObject kaishichuangkou;
    public GameObject zhandouchuangkou;
    public GameObject zhandou_zantingchuangkou;
    public GameObject ditu;
    public GameObject jinengshu;
    public zhuangbei_jiaoben zhuangbei;
    public GameObject zhandousiwang_chuangkou;
    public GameObject zhandoushengli_chuangkou;
    public GameObject tiaozhansiwang_chuangkou;
    public GameObject saoleisiwang_chuangkou;
    public GameObject fangkuaiyouxi;
    public GameObject shuiping_xiangji;
    public GameObject xuanguanka_chuangkou;
    public GameObject xuantianfu_chuangkou;
    public GameObject niudan_chuangkou;
    public GameObject shanchu_cundang_chuangkou;
    public int lording_cd;
    public bool keyunxing;
	
    /// <summary>
    /// A stored jilu_yuyanid of 5 makes the id come from the system language: Chinese gives 0,
    /// Japanese 2, Russian 3, Korean 4, and anything else 1. The chosen id is then saved back, so
    /// later calls take the else branch. Any other stored value is copied straight into yuyanid.
    /// </summary>
    public virtual void zhuanhuan()
    {
        if (youxi.jilu.jilu_yuyanid == 5)
        {
            youxi.yuyanid = 1;
            if (Application.systemLanguage.ToString() == "Chinese") youxi.yuyanid = 0;
            if (Application.systemLanguage.ToString() == "Japanese") youxi.yuyanid = 2;
            if (Application.systemLanguage.ToString() == "Russian") youxi.yuyanid = 3;
            if (Application.systemLanguage.ToString() == "Korean") youxi.yuyanid = 4;
            youxi.jilu.jilu_yuyanid = youxi.yuyanid;
        }
        else
        {
            youxi.yuyanid = (int)youxi.jilu.jilu_yuyanid;
        }
    }

    /// <summary>
    /// Compares a against fixed command strings and runs at most one branch per call; "wu" and any
    /// string not listed below do nothing.
    /// </summary>
    public virtual void zhixing(string a)
    {
        if (a == "wu") return;

        // The four result windows skip qingchu_ui, so each opens over whatever is already showing.
        // Each sets jiesuanzhong, activates its window before calling that window's chushihua, and
        // pauses through youxi.zanting.
        if (a == "xianshi_saoleisiwang_chuangkou")
        {
            youxi.qiehuanbgm(0);
            youxi.jiesuanzhong = true;
            saoleisiwang_chuangkou.SetActive(true);
            saoleisiwang_chuangkou.GetComponent<jiesuan_jiaoben>().chushihua();
            youxi.zanting = true;
        }
        else if (a == "xianshi_zhandousiwang_chuangkou")
        {
            youxi.qiehuanbgm(0);
            youxi.jiesuanzhong = true;
            zhandousiwang_chuangkou.SetActive(true);
            zhandousiwang_chuangkou.GetComponent<jiesuan_jiaoben>().chushihua();
            youxi.zanting = true;
            // Of the four result windows, only the battle-death one also calls congyouxizhongduqu
            // on the record.
            youxi.jilu.congyouxizhongduqu();
        }
        else if (a == "xianshi_tiaozhansiwang_chuangkou")
        {
            youxi.jiesuanzhong = true;
            tiaozhansiwang_chuangkou.SetActive(true);
            tiaozhansiwang_chuangkou.GetComponent<tiaozhan_shengli_jiaoben>().chushihua();
            youxi.zanting = true;
        }
        else if (a == "xianshi_zhandoushengli_chuangkou")
        {
            youxi.jiesuanzhong = true;
            zhandoushengli_chuangkou.SetActive(true);
            zhandoushengli_chuangkou.GetComponent<jiesuan_shengli_jiaoben>().chushihua();
            youxi.zanting = true;
        }
		//进入战斗
        else if (a == "jinruzhandou")
        {
            // qingchu_ui turns zhuangbei off, so it is re-enabled here before xianshi_zhandou is
            // called on it.
            qingchu_ui();
            shuiping_xiangji.SetActive(true);
            zhuangbei.gameObject.SetActive(true);
            zhuangbei.xianshi_zhandou();
			fangkuaiyouxi.SetActive(true);
            zhandouchuangkou.SetActive(true);
            youxi.zhuangtai = "youxizhong";
            youxi.wu1=1400;
            youxi.wu2=2100;
			youxi.beijingseid=2;
        }
        else if (a == "jinru_saoleijiemian")
        {
            qingchu_ui();
			ditu.SetActive(true);
            jinengshu.SetActive(true);
            zhuangbei.gameObject.SetActive(true);
            zhuangbei.xianshi_feizhandou();
            youxi.wu1 = 99;
            youxi.wu2 = 100;
			youxi.beijingseid=2;
        }
        else if (a == "kaishicaidan")
        {
            // Unlike the battle and map entries, this leaves zhuangbei hidden by qingchu_ui, so no
            // equipment shows on the start menu.
            qingchu_ui();
            youxi.wu1 = 1;
            youxi.wu2 = 2;
            youxi.beijingseid = 0;
			youxi.xianshi_fog();
            kaishichuangkou.SetActive(true);
            youxi.zhuangtai = "kaishijiemian";
        }
        else if (a == "qiehuanyuyan")
        {
            // Cycles through 0 to 4: from 4 it goes to 5 and wraps to 0. The new id is not written
            // to jilu_yuyanid, which is the value zhuanhuan reads.
            youxi.yuyanid += 1;
            if (youxi.yuyanid > 4) youxi.yuyanid = 0;
        }

        else if (a == "zantingyouxi")
        {
            // No qingchu_ui here, so the battle window stays active beneath the pause window and
            // is reset through chongzhi.
            youxi.uigongneng.zhandou_zantingchuangkou.SetActive(true);
            youxi.uigongneng.zhandouchuangkou.GetComponent<zhandouchuangkou_jiaoben>().chongzhi();
	        youxi.zanting = true;
	        youxi.zhuangtai = "youxizanting";
	        // Moves the pause button to y = 100 and keeps its x and z; huifuyouxi puts it back at
	        // y = 1.9.
	        youxi.zhuangbei.zanting_anniu.transform.localPosition = new Vector3 ( youxi.zhuangbei.zanting_anniu.transform.localPosition.x , 100, youxi.zhuangbei.zanting_anniu.transform.localPosition.z );
        }

        else if (a == "huifuyouxi")
        {
            zhandou_zantingchuangkou.SetActive(false);
	        youxi.zanting = false;
	        youxi.zhuangtai = "youxizhong";
	        youxi.zhuangbei.zanting_anniu.transform.localPosition = new Vector3 ( youxi.zhuangbei.zanting_anniu.transform.localPosition.x , 1.9f, youxi.zhuangbei.zanting_anniu.transform.localPosition.z );
        }
        else if (a == "xuanguanka_chuangkou")
        {
            qingchu_ui();
            // Switches to bgm 1. The saolei and battle death windows switch to bgm 0, and the
            // other commands leave the track as it is.
            youxi.qiehuanbgm(1);
            youxi.wu1 = 1400;
            youxi.wu2 = 2100;
            xuanguanka_chuangkou.SetActive(true);
            xuanguanka_chuangkou.GetComponent<xuanguanka_chuangkou_jiaoben>().chushihua();
            zhuangbei.gameObject.SetActive(true);
            zhuangbei.xuanguankazhong_xianshi();
        }
		else if (a == "xuantianfu_chuangkou")
        {
            qingchu_ui();
			xuantianfu_chuangkou.SetActive(true);
            xuantianfu_chuangkou.GetComponent<xuantianfu_chuangkou_jiaoben>().chushihua();
        }
        else if (a == "niudan_chuangkou")
        {
            qingchu_ui();
            niudan_chuangkou.SetActive(true);
            niudan_chuangkou.GetComponent<niudan_chuangkou_jiaoben>().chushihua();
        }
		else if (a == "shanchu_cundang_chuangkou")
        {
            qingchu_ui();
            shanchu_cundang_chuangkou.SetActive(true);
            shanchu_cundang_chuangkou.GetComponent<shanchu_cundang_chuangkou_jiaoben>().chushihua();
        }

    }

    public virtual void Update()
    {

    }

    /// <summary>
    /// Hides every window and scene group this class holds and clears jiesuanzhong, giving the
    /// blank state each screen command builds on. It needs every field already set by Main.
    /// </summary>
    public virtual void qingchu_ui()
    {
        zhuangbei.zhuangbei_yincang(); //关闭所有装备，复位，还有开启视角时取消圆圈锁定的敌人
        youxi.jiesuanzhong = false;
        kaishichuangkou.SetActive(false);
        zhandouchuangkou.SetActive(false);
        zhandou_zantingchuangkou.SetActive(false);
        ditu.SetActive(false);
        jinengshu.SetActive(false);

        zhandousiwang_chuangkou.SetActive(false);
        zhandoushengli_chuangkou.SetActive(false);
		tiaozhansiwang_chuangkou.SetActive(false);
        saoleisiwang_chuangkou.SetActive(false);
        fangkuaiyouxi.SetActive(false);
        zhuangbei.gameObject.SetActive(false);
        shuiping_xiangji.SetActive(false);
        xuanguanka_chuangkou.SetActive(false);
        xuantianfu_chuangkou.SetActive(false);
        niudan_chuangkou.SetActive(false);
        shanchu_cundang_chuangkou.SetActive(false);
    }
	/// <summary>
	/// Counts calls. On the call that takes lording_cd from 2 to 3, it sets keyunxing and shows the
	/// start menu. Later calls move past 3 without firing again until Main resets the counter.
	/// </summary>
	public virtual void lording()
    {
        lording_cd+=1;
        if (lording_cd == 3)
        {
            keyunxing = true;
            zhixing("kaishicaidan");
        }
    }
	/// <summary>
	/// Shows the start menu at once, without the counter or keyunxing that lording uses.
	/// </summary>
	public virtual void chushihua()
    {
        zhixing("kaishicaidan");
    }
    //在开始这个函数加载前，启用这个函数。它用来替代mono开始。
    public virtual void Main()
    {
        // GameObject.Find returns only active objects, so every window looked up this way must be
        // active in the scene when Main runs. ditu, jinengshu and the result windows are reached
        // through Transform.FindChild, which also finds inactive children.
        youxi = (GameObject.Find("youxi").GetComponent("youxi_jiaoben")) as youxi_jiaoben;
        kaishichuangkou = GameObject.Find("kaishi_chuangkou");
        zhandouchuangkou = GameObject.Find("zhandouchuangkou");
        zhandou_zantingchuangkou = GameObject.Find("zhandou_zantingchuangkou");

        ditu = GameObject.Find("all").transform.FindChild("ditu").gameObject;
        jinengshu = GameObject.Find("all").transform.FindChild("ditu/jinengshu").gameObject;
        zhuangbei = (GameObject.Find("zhuangbei").gameObject.GetComponent("zhuangbei_jiaoben")) as zhuangbei_jiaoben;
        zhandousiwang_chuangkou = transform.FindChild("zhandousiwang_chuangkou").gameObject;
        zhandoushengli_chuangkou = transform.FindChild("zhandoushengli_chuangkou").gameObject;
		tiaozhansiwang_chuangkou = transform.FindChild("tiaozhansiwang_chuangkou").gameObject;
        saoleisiwang_chuangkou = transform.FindChild("saoleisiwang_chuangkou").gameObject;
        fangkuaiyouxi = GameObject.Find("fangkuaiyouxi");
		
		shuiping_xiangji=GameObject.Find("Main Camera shuiping");
        xuanguanka_chuangkou = GameObject.Find("xuanguanka_chuangkou");
        xuantianfu_chuangkou = GameObject.Find("xuantianfu_chuangkou");
        niudan_chuangkou = GameObject.Find("niudan_chuangkou");
		shanchu_cundang_chuangkou = GameObject.Find("shanchu_cundang_chuangkou");
        // Resets the counter so the start menu fires on the third lording call after this.
        lording_cd = 0;
        keyunxing = false;
        

    }
}
