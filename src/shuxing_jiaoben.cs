using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public partial class shuxing_jiaoben : MonoBehaviour
{
    public youxi_jiaoben youxi;
    public guanka_jiaoben gk;
    public guanka_jiaoben guanka;
    public shengyin_kongzhi shengyin;
    public guaiwuduihua_jiaoben guaiwuduihua;
    public caizhi_jiaoben caizhiqiu, caizhiqiu_posun, caizhiqiu_daoju;
    public diaoluokongzhi_jiaoben dlkz;
    public texiaokongzhi_jiaoben txkz;
    public AudioClip sy;
    public string dangqian_sy;
    public GameObject tuxing;//图形
    public string tuxingmingzi;
    public int bianshencishu;
    public Animation donghua;
    public string dangqiandonghua;
    public int bofangcishu;
    public float dangqian_donghuasudu;
    public GameObject direnxuetiao, direnlaba;
    public Material jiasuan, putong;
    public int tietuleixing;//1 jiasuan, 2 putong
    public float touming;
    public paokou_jiaoben paokou;
    public bool cunzai;
    public int id;//池里的编号
    public float hp, zuidahp, daxiao, gaodu, bianda, weili;
    public int hphuifu;
    public int direnlei;//敌人站定的x
    public int zhenshu, wudi, wuxiao, yishouji, nandu;
    public int ai, shejiai, xingwei, fuzhu1, sheji, sheji1, sheji2, texiao, shuadiren1;
    public int shejikaishi, shejijiesu, shejicishu, gongji_shijian, direngongjicd, jiangshi_jiaoshen_cd, miaozhun_juese;
    public int ls, ceshi, dengdai;
    public int chuantouli;//还能穿过几个
    public int siwangxiaoguo, jizhongxiaoguo, diaoluo, dengji, boss, shoujitexiao, siwangtexiao, uvdonghua;
    public float jitui;
    public string bianjiexingwei;
    public float sudu, yidongsudu, jiasudu, xuanzhuanjiaodu, xuanzhuanjiasu, jiaodu, shejijiaodu, xuanzhuanshejijiaodu;
    public float zizhuan, zizhuanjiasu, xx, yy;
    public GameObject mubiao;
    public bool[] jiechu;//上一帧碰到的敌人
    public float dangqianjuli = 999999999;
    public float juli = 999999999;

    public virtual void lunzi_zhuandong()
    {
        for (int i= 0; i<paokou.lunzi.Length; i++)
        {
            // Each call turns every wheel 3 degrees further about local y.
            float rotY= paokou.lunzi[i].transform.localEulerAngles.y -3;
            Vector3 rotation= paokou.lunzi[i].transform.localEulerAngles;
            rotation.y= rotY;
            paokou.lunzi[i].transform.localEulerAngles= rotation;
        }

    }

    public virtual float miaozhun()
    {
        float  faqiangdu;
        if (this.tag == "zidan" || this.tag == "zidan2")
        {
            // A target that no longer exists is dropped so a new nearest enemy is searched for
            // this same call.
            if (mubiao != null && this.mubiao.GetComponent<shuxing_jiaoben>().cunzai == false)
            {
                mubiao = null;
            }
            if (mubiao == null)
            {
                for (int i= 0; i<youxi.diren_shuliang; i++)
                {
                    if (youxi.diren[i].GetComponent<shuxing_jiaoben>().cunzai)
                    {
                        dangqianjuli= RuntimeServices.UnboxSingle(ceshijuli(this.transform.position.x - youxi.diren[i].transform.position.x, this.transform.position.y - youxi.diren[i].transform.position.y));
                        if (dangqianjuli < juli)
                        {
                            mubiao= youxi.diren[i];
                            juli= dangqianjuli;
                        }
                    }
                }
                // Both distances are reset only after a search, so the next search starts with
                // every enemy closer than the limit; juli must start this high or no target is
                // ever taken.
                dangqianjuli= 999999999;
                juli= 999999999;
            }
            if (mubiao == null)
            {
                    // With no enemy left, the shot keeps the current facing angle.
                    faqiangdu= jiaodu;
            }
            else
            {
                // Atan2 takes (dx, dy) with dx as own x minus target x, so the angle is measured
                // from straight up and turns positive toward the left; dividing by pi and
                // multiplying by 180 gives degrees, e.g. a target directly to the right yields
                // -90.
                faqiangdu= Mathf.Atan2(this.transform.position.x - mubiao.transform.position.x, mubiao.transform.position.y - this.transform.position.y) / 3.1415927f * 180;
            }
        }
        else if (this.tag == "diren" || this.tag == "danmu")
        {
            faqiangdu= Mathf.Atan2(this.transform.position.x - youxi.p1.transform.position.x, youxi.p1.transform.position.y - this.transform.position.y) / 3.1415927f * 180;
        }
        else
        {
            faqiangdu= 0;
        }
        return  faqiangdu;
    }

    public virtual void zhuanxiang()
    {
        int zuoyou;
        // The y scale and angle are written only when the side changes, so repeated calls on the
        // same side do nothing.
        if (!(youxi.p1.transform.position.x - this.transform.position.x >= 0))
        {
            if (this.jiaodu != 90)
            {
                jiaodu= 90;
                zuoyou= -1;
                Vector3 scale= this.transform.localScale;
                scale.y= zuoyou;
                this.transform.localScale= scale;
            }
        }
        else
        {
            if (this.jiaodu != -90)
            {
                jiaodu= -90;
                zuoyou= 1;
                Vector3 scale= this.transform.localScale;
                scale.y= zuoyou;
                this.transform.localScale= scale;
            }
        }
    }

    public virtual float px() { return transform.position.x; }
    public virtual float py() { return transform.position.y; }
    public virtual float pz() { return transform.position.z; }

    public virtual int r(int r1, int r2) { return Random.Range(r1, r2+1); }

    [Boo.Lang.DuckTyped]
    public virtual object uu(object a, object b) { return RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Multiply", a, 10000), b); }

    public virtual object ceshijuli(float dx, float dy)
    {
        return new Vector3(dx, dy, 0).magnitude;
    }

    /// <summary>
    /// Sets a pooled object going: every value of youxi.fashezidan is kept, the graphic is made
    /// from the prefab tuxingmingzi (scaled daxiao, and gaodu in depth for all but enemies) and
    /// the counters start again.
    /// </summary>
    public virtual void chushihua(float weili, string tuxingmingzi, int shejiai, int ai, float hp, float X, float Y, float Z, float jiaodu, float sudu, float jiasudu, float xuanzhuan, float xuanzhuanjiasu, float shejifangxiang, float xuanzhuanshejifangxiang, float daxiao, float gaodu, float bianda, int chuantouli, int siwangxiaoguo, int jizhongxiaoguo, int wudi, int wuxiao, int hphuifu, int diaoluo, int dengji, string bianjiexingwei, int boss, float zizhuan, float zizhuanjiasu, int shoujitexiao, int siwangtexiao, int uvdonghua, float touming, float xx, float yy)
    {
        this.weili= weili; this.tuxingmingzi= tuxingmingzi; this.shejiai= shejiai; this.ai= ai;
        this.hp= hp; zuidahp= hp; this.hphuifu= hphuifu;
        this.jiaodu= jiaodu; this.sudu= sudu; yidongsudu= sudu; this.jiasudu= jiasudu;
        xuanzhuanjiaodu= xuanzhuan; this.xuanzhuanjiasu= xuanzhuanjiasu;
        shejijiaodu= shejifangxiang; xuanzhuanshejijiaodu= xuanzhuanshejifangxiang;
        this.daxiao= daxiao; this.gaodu= gaodu; this.bianda= bianda;
        this.chuantouli= chuantouli; this.siwangxiaoguo= siwangxiaoguo; this.jizhongxiaoguo= jizhongxiaoguo;
        this.wudi= wudi; this.wuxiao= wuxiao; this.diaoluo= diaoluo; this.dengji= dengji;
        this.bianjiexingwei= bianjiexingwei; this.boss= boss; this.zizhuan= zizhuan; this.zizhuanjiasu= zizhuanjiasu;
        this.shoujitexiao= shoujitexiao; this.siwangtexiao= siwangtexiao; this.uvdonghua= uvdonghua;
        this.touming= touming; this.xx= xx; this.yy= yy;
        // An enemy walks to the x its wave gives it (boss) and waits up to 150 frames before its
        // first attack.
        direnlei= boss;
        direngongjicd= r(0, 150);
        zhenshu= 0; bianshencishu= 0; bofangcishu= 0; yishouji= 0; jitui= 0; gongji_shijian= 0;
        fuzhu1= 0; sheji= 0; sheji1= 0; sheji2= 0; texiao= 0; shuadiren1= 0;
        xingwei= ai != 0 ? 1 : 0;
        mubiao= null;
        jiechu= new bool[youxi.diren_shuliang];
        dangqianjuli= 999999999;
        juli= 999999999;
        this.gameObject.SetActive(true);
        this.transform.position= new Vector3(X, Y, Z);
        Vector3 jiaoduxiangliang= this.transform.eulerAngles;
        jiaoduxiangliang.z= jiaodu;
        this.transform.eulerAngles= jiaoduxiangliang;
        tuxing= GameObject.Instantiate(Resources.Load(tuxingmingzi+string.Empty), this.transform.position, this.transform.rotation) as GameObject;
        tuxing.transform.parent= this.transform;
        tuxing.transform.localScale= new Vector3(daxiao, daxiao, this.tag == "diren" ? daxiao : gaodu);
        donghua= (Animation)tuxing.GetComponent(typeof(Animation));
        // A fading graphic tints its material: an enemy's normal one, an effect's additive one.
        if (touming > 0)
        {
            if (this.tag == "diren")
            {
                putong= ((Renderer)tuxing.GetComponent(typeof(Renderer))).material;
                tietuleixing= 2;
            }
            else
            {
                jiasuan= ((Renderer)tuxing.GetComponent(typeof(Renderer))).material;
                tietuleixing= 1;
            }
        }
        dangqiandonghua= "daiji";
        if (this.tag == "diren") bofang("daiji", 0);
        cunzai= true;
    }

    public virtual void Update()
    {
        // Paused, only the menus' effects (boss 78 and 79: drop icons, clicks on the skill map,
        // the character menu) go on.
        if (youxi.zanting && boss != 78 && boss != 79) return;
        yunxing();
        if (cunzai) pengzhuang();
    }

    /// <summary>
    /// Hits by distance: a player's shot coming into reach of a living enemy hurts it once (not
    /// again while it stays in reach), an enemy's barrage reaching a living character calls its
    /// shouji with the barrage's kind (jizhongxiaoguo).
    /// </summary>
    public virtual void pengzhuang()
    {
        if (this.tag == "zidan" || this.tag == "zidan2")
        {
            for (int i= 0; i<youxi.diren_shuliang; i++)
            {
                shuxing_jiaoben diren= (shuxing_jiaoben)youxi.diren[i].GetComponent(typeof(shuxing_jiaoben));
                bool yijiechu= jiechu[i];
                jiechu[i]= diren.cunzai && diren.hp > 0 && RuntimeServices.UnboxSingle(ceshijuli(px() - diren.px(), py() - diren.py())) < daxiao + diren.daxiao;
                if (jiechu[i] && !yijiechu)
                {
                    diren.shouji(weili);
                    // shoujitexiao names the hit effect; 0 takes one of the six shouji1 sparks.
                    txkz.bofang(diren.px(), diren.py(), shoujitexiao != 0 ? shoujitexiao : uu(3, r(1, 6)));
                    if (chuantou()) return;
                }
            }
        }
        else if (this.tag == "danmu")
        {
            for (int i= 0; i<youxi.p_shuxing.Length; i++)
            {
                juese_jiaoben juese= youxi.p_shuxing[i];
                if (juese.hp > 0 && RuntimeServices.UnboxSingle(ceshijuli(px() - juese.px(), py() - juese.py())) < daxiao + juese.daxiao)
                {
                    juese.shouji(weili, jizhongxiaoguo);
                    if (chuantou()) return;
                }
            }
        }
    }

    /// <summary>
    /// A hit spends one of chuantouli; once none is left the shot goes (returns true).
    /// </summary>
    public virtual bool chuantou()
    {
        chuantouli--;
        if (chuantouli >= 0) return false;
        beijisha();
        return true;
    }

    /// <summary>
    /// An enemy takes a hit: nothing while wudi lasts, half in the wuxiao frames after a hit.
    /// </summary>
    public virtual void shouji(float shanghai)
    {
        if (wudi > 0) return;
        if (wuxiao > 0) shanghai*= 0.5f;
        hp-= shanghai;
        yishouji= 1;
        youxi.xianshi_dongtaiwenzi(px()+r(-18, 18), py()+r(-18, 18)-daxiao/2, ""+Mathf.Floor(shanghai), 90, new Color(1, 1, 1));
        // The endless challenge scores damage as heidong does.
        if (gk.tiaozhan && gk.tiaozhan_id == 99) youxi.defen+= shanghai*(gk.zhandou_id+1)/1000f;
    }

    /// <summary>
    /// What an object with an ai does each frame. An enemy comes on toward the party up to
    /// direnlei and, standing there, fires its barrage (shejicishu shots aimed at p1, of kind
    /// ai/100: 1 for the 1xx soldiers, 2 for the 2xx bosses) whenever direngongjicd runs out and
    /// monsters may attack; a shot with ai 4001 homes on the nearest enemy.
    /// </summary>
    [Boo.Lang.DuckTyped]
    public virtual object xingwei_hanshu(object shijian)
    {
        if (this.tag == "diren")
        {
            zhuanxiang();
            // Within a unit of its place it stands (a float step rarely lands on it exactly).
            float shengyu= px() - direnlei;
            sudu= shengyu > 1 ? (shengyu < yidongsudu ? shengyu : yidongsudu) : 0;
            direngongjicd--;
            if (sudu == 0 && direngongjicd <= 0 && youxi.guaiwu_bunenggongji <= 0)
            {
                // A higher difficulty shortens the wait: nandu 800 takes 100 frames off.
                direngongjicd= r(150, 300) - nandu/8;
                bofang("gongji", 0);
                youxi.fashezidan((int)weili, "danmu", tuxingmingzi+"_danmu", 0, 0, 300, px(), py(), pz(), shejicishu, miaozhun(), shejicishu*10, 0, 6, 0, 0, 0, 0, 0, 20, 1, 0, 0, 0, ai/100, 0, 0, -1, 0, 0, "wu", 0, 0, 0, 0, 0, 1, 0, 0, 0);
            }
        }
        else if (ai == 4001)
        {
            jiaodu= miaozhun();
        }
        return RuntimeServices.InvokeBinaryOperator("op_Addition", shijian, 1);
    }

    /// <summary>
    /// Its hp ran out. A killed enemy plays its death effect (siwangtexiao, else the burst 3),
    /// leaves its drop and counts as a kill; any other object plays siwangtexiao if it has one (a
    /// barrage the danmusiwang effect), then goes.
    /// </summary>
    public virtual void beijisha()
    {
        if (this.tag == "diren")
        {
            txkz.bofang(px(), py(), siwangtexiao != 0 ? siwangtexiao : 3);
            if (diaoluo != 0) dlkz.diaoluo_wupin(px(), py(), diaoluo);
            youxi.jishashuliang++;
        }
        else if (siwangtexiao != 0)
        {
            txkz.bofang(px(), py(), siwangtexiao);
        }
        else if (this.tag == "danmu")
        {
            txkz.bofang(px(), py(), uu(4, 1));
        }
        xiaoshi();
    }

    /// <summary>
    /// Hides the object and gives its slot back by its tag; enemies have no free list and only
    /// lower the count of living ones.
    /// </summary>
    public virtual void xiaoshi()
    {
        cunzai= false;
        mubiao= null;
        MonoBehaviour.Destroy(tuxing, 0);
        if (this.tag == "zidan") youxi.shanchuzidan(id);
        else if (this.tag == "zidan2") youxi.shanchuzidan2(id);
        else if (this.tag == "danmu") youxi.shanchudanmu(id);
        else if (this.tag == "texiao") youxi.shanchutexiao(id);
        else if (this.tag == "diren") youxi.diren_dangqianshuliang--;
        // Back off screen as the pools make them, so no search by distance finds it.
        this.transform.position= new Vector3(31110, 21110, 0);
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Plays the graphic's clip neirong, then cishu more times (yunxing counts them down).
    /// </summary>
    public virtual void bofang(string neirong, int cishu)
    {
        donghua.Play(neirong);
        dangqiandonghua= neirong;
        bofangcishu= cishu;
        // Just past 0, since yunxing takes a normalizedTime of 0 as a finished clip.
        donghua[dangqiandonghua].normalizedTime= 0.0001f;
    }

}
