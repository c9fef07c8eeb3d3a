/*
 * Runs a character's attack start and its talent system: talent points, level-ups and paid extra
 * talents. gongji stores the attack id and calls equipment skill hooks chosen by id range. Every
 * talent upgrade is checked against jisuan_shengyu_tianfu, which rebuilds the budget from level,
 * cleared stage id and bought extra talents, then subtracts each slot's cost from
 * tianfu_xiaohao_jisuan. tianfu_jisuan turns talent levels into skill multipliers, dodge and
 * maximum HP, while the purchase methods spend youxi.xingyu. Main must run first, because it
 * allocates tianfu and the power arrays the other methods index.
 */
using UnityEngine;

public partial class juese_jiaoben : MonoBehaviour
{
    // ---------------
	/*  攻击相关的功能
		
		攻击发动 / 技能调用
		
	*/
    // --------------
    public virtual void gongji (object id)
    {
        // The cast unboxes the argument, so anything other than a boxed int throws here; the timer
        // restarts at zero for each new attack.
        gongji_id = (int)id;
        gongjishijian = 0;

        // Both ranges are exclusive: 3101–3999 fire three hooks and 2101–2999 fire two, while
        // 2100, 3000, 3100 and 4000 fire none.
        if (gongji_id > 3100 && gongji_id < 4000){
			youxi.zhuangbei.jineng_332 ();
			youxi.zhuangbei.jineng_333 ();
			youxi.zhuangbei.jineng_334 ();
        }
        if (gongji_id > 2100 && gongji_id < 3000){
			youxi.zhuangbei.jineng_232 ();
			youxi.zhuangbei.jineng_233 ((int)id);
        }
    }

    public virtual void xuyao_tianfu ()
    {
    }
	
    // ---------------
	/*  天赋相关的功能
	
		升级天赋 / 取消天赋 / 天赋消耗计算
		
	*/
    // --------------
    public virtual void shengji_tianfu (int id)
    {
        // The budget is refreshed before the check so it reflects the current level and stage.
        jisuan_shengyu_tianfu ();
        // The next point costs floor(level/2)+1, which matches one step of tianfu_xiaohao_jisuan;
        // at slot level 3 it costs 2, so with 1 point left the upgrade is silently refused.
        if (!(shengyu_tianfu < (Mathf.Floor(tianfu[id] / 2) + 1))){
            tianfu[id] = tianfu[id] + 1;
			youxi.tianjia_yinxiao ("goumai_yinxiao", 0.6f, 1, null, gameObject, 0, 0, 0);
		}
        // Recomputed so shengyu_tianfu already includes the point just spent.
        jisuan_shengyu_tianfu ();
    }

	// 取消天赋
    public virtual void chexiao_tianfu (int id)
    {
        // The guard keeps a slot from going below zero.
        if (tianfu[id] > 0){
            tianfu[id] = tianfu[id] - 1;
			youxi.tianjia_yinxiao ("xuanze", 0.6f, 0.61f, null, gameObject, 0, 0, 0);
		}
    }
	
	// 计算剩余天赋
    public virtual void jisuan_shengyu_tianfu ()
    {
        // Total = level + 1 + cleared stage id + extra talents, so level 5, stage 3 and 1 extra
        // gives 10; zong_tianfu keeps this before anything is spent.
        shengji_jiangli_tianfu = dengji;
        guanka_jiangli_tianfu = youxi.wancheng_guanka_id / 1;
        shengyu_tianfu = shengji_jiangli_tianfu + 1;
        shengyu_tianfu += guanka_jiangli_tianfu;
        shengyu_tianfu += ewai_tianfu;
        zong_tianfu = shengyu_tianfu;

        // Nothing clamps the result, so it goes negative if the slots cost more than the budget.
        for (int i = 0; i < 6; i++){
            shengyu_tianfu -= tianfu_xiaohao_jisuan (i);
        }
    }

    public virtual int tianfu_xiaohao_jisuan (int id)
    {
        int shuzhi = 0;
        // Point i costs floor(i/2)+1, so slot levels 1–5 cost 1, 2, 4, 6 and 9 in total.
        for (int i = 0; i < tianfu[id]; i++) shuzhi = (int)(shuzhi + (Mathf.Floor(i / 2) + 1));
        return shuzhi;
    }
	
    // 计算触发天赋的效果
    public virtual void tianfu_jisuan ()
    {
        // All six multipliers come from tianfu[0] and approach 1: 1−1.03^−10 ≈ 0.256 at ten
        // points.
        tianfu_jineng_weili[0] = 1 - 1f / Mathf.Pow (1.03f, tianfu[0]);
        tianfu_jineng_weili[1] = 1 - 1f / Mathf.Pow (1.03f, tianfu[0]);
        tianfu_jineng_weili[2] = 1 - 1f / Mathf.Pow (1.03f, tianfu[0]);
        tianfu_jineng_weili[3] = 1 - 1f / Mathf.Pow (1.03f, tianfu[0]);
        tianfu_jineng_weili[4] = 1 - 1f / Mathf.Pow (1.03f, tianfu[0]);
        tianfu_jineng_weili[5] = 1 - 1f / Mathf.Pow (1.03f, tianfu[0]);
        // Dodge is 0 with no points and approaches 0.3.
        shanbi = 0.3f - 0.3f / Mathf.Pow (1.05f, tianfu[1]);
        // Starts at 1 with no points and approaches 2, scaling maximum HP below.
        ewai_hp = 2 - 1f / Mathf.Pow (1.02f, tianfu[2]);
        // Slots 4 and 5 add a second bonus from tianfu[3], so they can approach 2 instead of 1.
        tianfu_jineng_weili[4] = tianfu_jineng_weili[4] + 1 - 1f / Mathf.Pow (1.05f, tianfu[3]);
        tianfu_jineng_weili[5] = tianfu_jineng_weili[5] + 1 - 1f / Mathf.Pow (1.05f, tianfu[3]);
        // With level 0 and no points this gives 999; zuidahp is overwritten each call.
        jichu_hp = 999 * Mathf.Pow (1.035f, dengji) * ewai_hp;
        zuidahp = jichu_hp;
        if (dangqianjuese == 1) {	// 设置技能基础威力
			youxi.zhuangbei.jineng_135();
		}
		
    }
	
	
    // 额外天赋需要的星魂
    public virtual void ewai_tianfu_xuyao_xingyu_jisuan ()
    {
        // First extra talent costs 1000, the second 1300, and each later one 1.3 times the
        // previous.
        ewai_tianfu_xuyao_xingyu = 1000 * Mathf.Pow (1.3f, ewai_tianfu);
    }


    // 购买额外天赋
    public virtual void goumai_ewai_tianfu ()
    {	
		// 购入数值计算
        ewai_tianfu_xuyao_xingyu_jisuan ();
        // The purchase needs xingyu at least equal to the price; afterward the price is recomputed
        // for the new count.
        if (!(youxi.xingyu < ewai_tianfu_xuyao_xingyu)){
            ewai_tianfu += 1;
		// 积分减少
            youxi.xingyu = youxi.xingyu - ewai_tianfu_xuyao_xingyu;
			youxi.tianjia_yinxiao ("goumai_yinxiao", 0.6f, 1, null, gameObject, 0, 0, 0);
		}
		// 计算新价格
        ewai_tianfu_xuyao_xingyu_jisuan ();
    }
	
	
    // 升级本人
    public virtual void dengji_shengji ()
    {	
		// 購入數值計算
        xuyao_xingyu_jisuan ();
        // The level stops at 99, though the price is still refreshed before returning.
        if (dengji >= 99) return;
        if (!(youxi.xingyu < xuyao_xingyu)){
            dengji = dengji + 1;
		// 积分减少
            youxi.xingyu = youxi.xingyu - xuyao_xingyu;
			youxi.tianjia_yinxiao ("goumai_yinxiao", 0.6f, 1, null, gameObject, 0, 0, 0);
		}
		// 計算新價格
        xuyao_xingyu_jisuan ();
    }

    // 必要升級積分計算
    public virtual void xuyao_xingyu_jisuan ()
    {
        // Level 0 costs 82.5 and level 10 about 195.3.
        xuyao_xingyu = Mathf.Pow (1.09f, dengji) * 330 / 4;
    }

    // 读取本人记录数据
    public virtual void duqu_jilu ()
    {
        // Records are indexed by dangqianjuese−1; only slots 0–2 are loaded, so tianfu[3..5] keep
        // their current values.
        dengji = (int)youxi.jilu.jilu_juese_dengji[dangqianjuese - 1];
        ewai_tianfu = (int)youxi.jilu.jilu_juese_ewai_tianfu[dangqianjuese - 1];
        tianfu[0] = (int)youxi.jilu.jilu_juese_tianfu_0[dangqianjuese - 1];
        tianfu[1] = (int)youxi.jilu.jilu_juese_tianfu_1[dangqianjuese - 1];
        tianfu[2] = (int)youxi.jilu.jilu_juese_tianfu_2[dangqianjuese - 1];
    }
	
    // 播放治疗特效
    public virtual void bofang_zhiliao_texiao ()
    {
        zhiliao_texiao_cd -= 1;
		
        if (zhiliao_texiao_cd > 0 && zhiliao_texiao_cd % 3 == 0)
			youxi.fashezidan(0,"texiao","3101_texiao"+r(1,3),0,0,30,px()+40,py(),-50,1,360,0,0,2,0.1f,0,0,0,0,r(80,110),1,-2,1,0,0,1,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
    }


    // Use this for initialization
    public virtual void Main ()
    {
        // Scene objects are found by name, so a missing object makes the call throw.
        youxi = (youxi_jiaoben)GameObject.Find("youxi").GetComponent("youxi_jiaoben");
        gk = (guanka_jiaoben)GameObject.Find("guanka").GetComponent("guanka_jiaoben");
        shengyin = (shengyin_kongzhi)GameObject.Find("shengyin").GetComponent("shengyin_kongzhi");
        txkz = (texiaokongzhi_jiaoben)GameObject.Find("texiaokongzhi").GetComponent("texiaokongzhi_jiaoben");
        gongjicishu = 0;
        gongjicishu_cd = 0;
        siwangyinxiao = (transform.FindChild("siwangyinxiao").gameObject.GetComponent(typeof(AudioSource)) as AudioSource);
        shejiyinxiao = (transform.FindChild("shejiyinxiao").gameObject.GetComponent(typeof(AudioSource)) as AudioSource);
        duihuayinxiao = (transform.FindChild("duihuayinxiao").gameObject.GetComponent(typeof(AudioSource)) as AudioSource);
        chushihua();
        zhuangtai = "putong";
        wudi = 0;
        wuxiao = 0;
        mubiao = null;
        dangqiandonghua = "dengdai";
        jichu_hp = 1000;
        bofang("daiji");
        jineng_weili = new float[6];
        jichu_jineng_weili = new float[6];
		putong_gongji_weili = 1;
		
        // Character 3 gets flat multipliers of 1, and every other character gets 4 through 9.
        if (dangqianjuese == 3){	// 伤害倍率
            jichu_jineng_weili[0] = 1;
            jichu_jineng_weili[1] = 1;
            jichu_jineng_weili[2] = 1;
            jichu_jineng_weili[3] = 1;
            jichu_jineng_weili[4] = 1;
            jichu_jineng_weili[5] = 1;

        }
		else{	// 伤害倍率
            jichu_jineng_weili[0] = 4;
            jichu_jineng_weili[1] = 5;
            jichu_jineng_weili[2] = 6;
            jichu_jineng_weili[3] = 7;
            jichu_jineng_weili[4] = 8;
            jichu_jineng_weili[5] = 9;
        }
        // Fresh zeroed talents, which duqu_jilu and tianfu_jisuan write into afterward.
        tianfu = new int[6];
        tianfu_jineng_weili = new float[6];
    }
	
}
