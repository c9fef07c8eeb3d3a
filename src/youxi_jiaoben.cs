/*
 * Acts as a central scene controller: it builds pools of cloned scene objects, hands their slots
 * out, takes them back and drives a per-frame loop. Main finds the other scene components by name
 * and sizes every pool. Update's lording step then spreads pool creation, save loading and UI
 * setup over the first 70 frames. fashezidan is the spawn path: it turns a count and an angle
 * spread into evenly spaced angles and starts one pooled object per angle through its
 * shuxing_jiaoben. Sounds and effects use separate fixed-size slot arrays, with sound names
 * de-duplicated over two-frame windows, while Update also eases fog toward targets, shakes the
 * camera and counts frames.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Pool arrays are sized in Main but filled only by the lording schedule, so a pool holds null
/// entries until its stage has run; fashezidan and the qingchu methods need the stage for their
/// pool to have run first.
/// </summary>
[Serializable]
public class youxi_jiaoben : MonoBehaviour
{
    public GameObject p0;

    public juese_jiaoben p0shuxing;

    public GameObject p1;

    public juese_jiaoben p1shuxing;

    public GameObject p2;

    public juese_jiaoben p2shuxing;

    public GameObject p3;

    public juese_jiaoben p3shuxing;

    /// <summary>
    /// The four juese_jiaoben components in fixed order 0 to 3, filled in Main from p0shuxing to
    /// p3shuxing; the level code reads entry 0 as the level shared by all four.
    /// </summary>
    public juese_jiaoben[] p_shuxing;

    public jinengshu_jiaoben jinengshu;

    public diaoluokongzhi_jiaoben dlkz;

    public texiaokongzhi_jiaoben txkz;

    public guanka_jiaoben gk;

    public jilu_xin_jiaoben jilu;

    public uigongneng_jiaoben uigongneng;

    public paihang_jiaoben paihang;

    public chengjiu_jiaoben chengjiu;

    public fangkuaiyouxi_jiaoben fangkuaiyouxi;

    public zhuangbei_jiaoben zhuangbei;

    public AudioSource guaiwuduihua;

    /// <summary>
    /// Frame countdown: Update lowers it by one on each unpaused frame until it reaches 0.
    /// </summary>
    public int guaiwu_bunenggongji;

    public string zhuangtai;

    public bool jiesuanzhong;

    public int yuyan;

    public int yinliang;

    public string dangqianxuanzhong_anniu;

    public bool querenzhong;

    public float xingyu;

    public int youxidengji;

    /// <summary>
    /// Multiplier applied only to weili for zidan and zidan2 spawns in fashezidan; Main sets it to
    /// 1.
    /// </summary>
    public float weili_beilv;

    public GameObject jiazaizidan;

    public GameObject jiazaizidan2;

    public GameObject jiazaitexiao;

    public GameObject jiazaidiren;

    public GameObject jiazaidanmu;

    public GameObject jiazaiduiyou;

    public Transform zidanlei;

    public Transform zidan2lei;

    public Transform direnlei;

    public Transform texiaolei;

    public Transform danmulei;

    public Transform dongtaiwenzilei;

    public Transform liaojilei;

    public AudioClip sy_sheji1;

    public AudioSource AS;

    public int danmu_shuliang;

    public GameObject[] danmu;

    /// <summary>
    /// Number of danmu slots handed out, and also the top of the danmuweiyong stack, so
    /// danmuweiyong[danmu_id] is the next free slot index.
    /// </summary>
    public int danmu_id;

    /// <summary>
    /// Stack of free danmu slot indices: fashezidan pops from the top and shanchudanmu pushes a
    /// freed index back. It is filled with 0 to 49 when the pool is created.
    /// </summary>
    public UnityScript.Lang.Array danmuweiyong;

    public int zidan_shuliang;

    public GameObject[] zidan;

    /// <summary>
    /// Same counter-and-stack scheme as danmu_id and danmuweiyong, for the 200-slot zidan pool.
    /// </summary>
    public int zidan_id;

    public UnityScript.Lang.Array zidanweiyong;

    public int zidan2_shuliang;

    public GameObject[] zidan2;

    /// <summary>
    /// Same scheme again, for the 11-slot zidan2 pool.
    /// </summary>
    public int zidan2_id;

    public UnityScript.Lang.Array zidan2weiyong;

    public int texiao_shuliang;

    public GameObject[] texiao;

    /// <summary>
    /// Same scheme again, for the 500-slot texiao pool.
    /// </summary>
    public int texiao_id;

    public UnityScript.Lang.Array texiaoweiyong;

    public int diren_shuliang;

    /// <summary>
    /// Counts diren spawns in fashezidan; spawning stops once it reaches diren_shuliang. diren has
    /// no free-index stack, because a free slot is found by scanning cunzai.
    /// </summary>
    public int diren_dangqianshuliang;

    public GameObject[] diren;

    public int zuidashuliang;

    public int jilu_cd;

    public GameObject xianshijuese;

    public GameObject xuanzewuqi;

    public AudioSource beijingyinyue;

    public AudioClip bgm1;

    public AudioClip bgm2;

    public int dangqian_bgm;

    public int jishashuliang;

    public int lianjishu;

    public int yongshi;

    /// <summary>
    /// Advances by 1 on each unpaused frame, so it counts frames, not seconds.
    /// </summary>
    public float shijian;

    public int fps;

    public float aa;

    public float shijian_1;

    /// <summary>
    /// Frame counter raised by 1 every Update, paused or not; the modulo tests in Update and
    /// doudongshexiangji read it.
    /// </summary>
    public float zhenshu;

    public GameObject wuti;

    public int zongshijian;

    /// <summary>
    /// True from Main and after tuichuyouxi; while it is true, shijian and guaiwu_bunenggongji stop
    /// changing.
    /// </summary>
    public bool zanting;

    public GameObject youxicaidan;

    public int dongtaiwenzi_shuliang;

    public GameObject[] dongtaiwenzi;

    /// <summary>
    /// Next slot of the dongtaiwenzi ring; it wraps to 0 at dongtaiwenzi_shuliang, so the oldest
    /// entry is reused.
    /// </summary>
    public int dongtaiwenzi_id;

    public int zhiliao_liaojishuliang;

    public GameObject[] liaoji_zhiliao;

    public int gongji_liaojishuliang;

    public GameObject[] liaoji_gongji;

    public int gongjili;

    public int yuyanid;

    public int anniu_bukedian;

    /// <summary>
    /// Fog colours indexed by beijingseid; the constructor gives it two entries.
    /// </summary>
    public Color[] beijingse;

    public float wu1;

    public float wu2;

    public int beijingseid;

    public jiesuan_shengli_jiaoben jiesuan_shengli;

    /// <summary>
    /// Frames since start, raised once per Update by lording, which runs each setup stage on the
    /// frame this equals that stage's number.
    /// </summary>
    public int lording_cd;

    public bool wancheng_lord;

    public int[] keyong;

    public Camera xiangji1;

    public Camera xiangji2;

    public Camera xiangji3;

    public Camera xiangji4;

    public Camera xiangji5;

    public Camera xiangji6;

    public Camera xiangji7;

    public Camera xiangji8;

    public Camera xiangji9;

    public int exp_dengji;

    public int exp;

    /// <summary>
    /// Ascending thresholds read by shengji to derive exp_dengji from exp.
    /// </summary>
    public int[] zuida_exp;

    public int yinxiao_shuliang;

    public GameObject[] yinxiao_liebiao;

    public yinxiao_jiaoben[] yinxiao_liebiao_jiaoben;

    public GameObject yinxiao_zu;

    public int bofangzhong_yinxiao_shuliang;

    /// <summary>
    /// Names of sounds started in the current two-frame window; bofangzhong_yinxiao_weizhi is how
    /// many entries are filled.
    /// </summary>
    public string[] bofangzhong_yinxiao;

    public int bofangzhong_yinxiao_weizhi;

    public int wancheng_guanka_id;

    public int dangqian_guanka_id;

    public int tx_shuliang;

    /// <summary>
    /// Instances made by tianjia_texiao. A null entry, including one whose object Unity has
    /// destroyed, marks a free slot.
    /// </summary>
    public GameObject[] texiao_liebiao;

    public GameObject texiao_zu;

    public GameObject shexiangji;

    public float shexiangji_x;

    public float shexiangji_y;

    /// <summary>
    /// Shake strength and remaining frames in one value: each frame it drops by one and bounds the
    /// random camera offset.
    /// </summary>
    public int doudong;

    public float jinbi;

    public int nandu;

    public int nandu_cd;

    /// <summary>
    /// Set by kaiqixinyouxi to 1.015 raised to (level id − 1).
    /// </summary>
    public float wujia;

    /// <summary>
    /// Cost of the next level, recomputed every frame by xuyao_xingyu_jisuan.
    /// </summary>
    public float xuyao_xingyu;

    public int texiao2_shuliang;

    public GameObject[] texiao2_liebiao;

    public GameObject texiao2_zu;

    public int choujiang_cishu;

    public float defen;

    public float zuida_defen;

    public int zuida_zhandou_id;

    public string qiehuan_chuangkou_yinxiao;

    /// <summary>
    /// Allocates beijingse (two colours) and keyong (20 ids); Main fills keyong, and every other
    /// array is created in Main.
    /// </summary>
    public youxi_jiaoben()
    {
        beijingse = new Color[2];
        keyong = new int[20];
    }

    /// <summary>
    /// Returns the argument unchanged; shangchuan_defen passes its score through to_int.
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
    /// Clones the jiazaidanmu template danmu_shuliang times, stores each slot number in its
    /// shuxing_jiaoben.id and pushes it onto danmuweiyong. The template is deactivated only
    /// afterwards, so the clones copy its active state. It needs danmu, danmuweiyong and
    /// danmu_shuliang from Main.
    /// </summary>
    public virtual void chushihuadanmu()
    {
        for (int i = 0; i < danmu_shuliang; i++)
        {
            danmu[i] = (GameObject)UnityEngine.Object.Instantiate(jiazaidanmu, new Vector3(41110, 21110, 0), transform.rotation);
            danmu[i].AddComponent(typeof(shuxing_jiaoben));
            danmu[i].transform.parent = danmulei;
            ((shuxing_jiaoben)danmu[i].GetComponent(typeof(shuxing_jiaoben))).id = i;
            danmuweiyong[i] = i;
        }
        jiazaidanmu.SetActive(false);
    }

    /// <summary>
    /// Returns slot bianhao to the pool by pushing it onto the free stack. Example: with danmu_id 3
    /// and slot 7 freed, danmu_id becomes 2 and danmuweiyong[2] = 7, so the next spawn reuses slot
    /// 7. Each slot must come back once per spawn, or the counter and the stack fall out of step.
    /// </summary>
    public virtual void shanchudanmu(int bianhao)
    {
        danmu_id--;
        danmuweiyong[danmu_id] = bianhao;
    }

    /// <summary>
    /// Late-bound scan that returns the first index below zongshuliang whose shuxing_jiaoben.cunzai
    /// is false. If every entry has cunzai true it returns 0, the same value as when slot 0 is
    /// free.
    /// </summary>
    public virtual int xunzhaokongwei(object shuzu, object zongshuliang)
    {
        for (int i = 0; Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", i, zongshuliang)); i++)
        {
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(UnityScript.Lang.UnityRuntimeServices.Invoke(Boo.Lang.Runtime.RuntimeServices.GetSlice(shuzu, string.Empty, new object[1] { i }), "GetComponent", new object[1] { typeof(shuxing_jiaoben) }, typeof(MonoBehaviour)), "cunzai"), false))
            {
                return i;
            }
        }
        return 0;
    }

    /// <summary>
    /// Fills zidan slots 0 to 49; _2, _3 and _4 fill 50–99, 100–149 and 150–199 on later lording
    /// frames, which together cover zidan_shuliang of 200.
    /// </summary>
    public virtual void chushihuazidan_1()
    {
        for (int i = 0; i < 50; i++)
        {
            zidan[i] = (GameObject)UnityEngine.Object.Instantiate(jiazaizidan, new Vector3(11110, 21110, 0), transform.rotation);
            zidan[i].AddComponent(typeof(shuxing_jiaoben));
            zidan[i].transform.parent = zidanlei;
            ((shuxing_jiaoben)zidan[i].GetComponent(typeof(shuxing_jiaoben))).id = i;
            zidanweiyong[i] = i;
        }
    }

    public virtual void chushihuazidan_2()
    {
        for (int i = 50; i < 100; i++)
        {
            zidan[i] = (GameObject)UnityEngine.Object.Instantiate(jiazaizidan, new Vector3(11110, 21110, 0), transform.rotation);
            zidan[i].AddComponent(typeof(shuxing_jiaoben));
            zidan[i].transform.parent = zidanlei;
            ((shuxing_jiaoben)zidan[i].GetComponent(typeof(shuxing_jiaoben))).id = i;
            zidanweiyong[i] = i;
        }
    }

    public virtual void chushihuazidan_3()
    {
        for (int i = 100; i < 150; i++)
        {
            zidan[i] = (GameObject)UnityEngine.Object.Instantiate(jiazaizidan, new Vector3(11110, 21110, 0), transform.rotation);
            zidan[i].AddComponent(typeof(shuxing_jiaoben));
            zidan[i].transform.parent = zidanlei;
            ((shuxing_jiaoben)zidan[i].GetComponent(typeof(shuxing_jiaoben))).id = i;
            zidanweiyong[i] = i;
        }
    }

    /// <summary>
    /// Deactivating jiazaizidan here, after all 200 clones exist, keeps every clone active, so the
    /// four zidan batches must run in order with this one last.
    /// </summary>
    public virtual void chushihuazidan_4()
    {
        for (int i = 150; i < 200; i++)
        {
            zidan[i] = (GameObject)UnityEngine.Object.Instantiate(jiazaizidan, new Vector3(11110, 21110, 0), transform.rotation);
            zidan[i].AddComponent(typeof(shuxing_jiaoben));
            zidan[i].transform.parent = zidanlei;
            ((shuxing_jiaoben)zidan[i].GetComponent(typeof(shuxing_jiaoben))).id = i;
            zidanweiyong[i] = i;
        }
        jiazaizidan.SetActive(false);
    }

    /// <summary>
    /// Same push-back as shanchudanmu, for the zidan pool.
    /// </summary>
    public virtual void shanchuzidan(int bianhao)
    {
        zidan_id--;
        zidanweiyong[zidan_id] = bianhao;
    }

    /// <summary>
    /// Builds all 11 zidan2 slots in one call, then deactivates the template after the last clone.
    /// </summary>
    public virtual void chushihuazidan2()
    {
        for (int i = 0; i < zidan2_shuliang; i++)
        {
            zidan2[i] = (GameObject)UnityEngine.Object.Instantiate(jiazaizidan2, new Vector3(21110, 21110, 0), transform.rotation);
            zidan2[i].AddComponent(typeof(shuxing_jiaoben));
            zidan2[i].transform.parent = zidan2lei;
            ((shuxing_jiaoben)zidan2[i].GetComponent(typeof(shuxing_jiaoben))).id = i;
            zidan2weiyong[i] = i;
        }
        jiazaizidan2.SetActive(false);
    }

    public virtual void shanchuzidan2(int bianhao)
    {
        zidan2_id--;
        zidan2weiyong[zidan2_id] = bianhao;
    }

    /// <summary>
    /// First of ten 50-slot batches that together fill texiao_shuliang of 500. lording calls _1 to
    /// _10 on frames 6 to 24, and only _10 deactivates jiazaitexiao, after the last clone.
    /// </summary>
    public virtual void chushihuatexiao_1()
    {
        for (int i = 0; i < 50; i++)
        {
            texiao[i] = (GameObject)UnityEngine.Object.Instantiate(jiazaitexiao, new Vector3(61110, 21110, 0), transform.rotation);
            texiao[i].AddComponent(typeof(shuxing_jiaoben));
            texiao[i].transform.parent = texiaolei;
            ((shuxing_jiaoben)texiao[i].GetComponent(typeof(shuxing_jiaoben))).id = i;
            texiaoweiyong[i] = i;
        }
    }

    public virtual void chushihuatexiao_2()
    {
        for (int i = 50; i < 100; i++)
        {
            texiao[i] = (GameObject)UnityEngine.Object.Instantiate(jiazaitexiao, new Vector3(61110, 21110, 0), transform.rotation);
            texiao[i].AddComponent(typeof(shuxing_jiaoben));
            texiao[i].transform.parent = texiaolei;
            ((shuxing_jiaoben)texiao[i].GetComponent(typeof(shuxing_jiaoben))).id = i;
            texiaoweiyong[i] = i;
        }
    }

    public virtual void chushihuatexiao_3()
    {
        for (int i = 100; i < 150; i++)
        {
            texiao[i] = (GameObject)UnityEngine.Object.Instantiate(jiazaitexiao, new Vector3(61110, 21110, 0), transform.rotation);
            texiao[i].AddComponent(typeof(shuxing_jiaoben));
            texiao[i].transform.parent = texiaolei;
            ((shuxing_jiaoben)texiao[i].GetComponent(typeof(shuxing_jiaoben))).id = i;
            texiaoweiyong[i] = i;
        }
    }

    public virtual void chushihuatexiao_4()
    {
        for (int i = 150; i < 200; i++)
        {
            texiao[i] = (GameObject)UnityEngine.Object.Instantiate(jiazaitexiao, new Vector3(61110, 21110, 0), transform.rotation);
            texiao[i].AddComponent(typeof(shuxing_jiaoben));
            texiao[i].transform.parent = texiaolei;
            ((shuxing_jiaoben)texiao[i].GetComponent(typeof(shuxing_jiaoben))).id = i;
            texiaoweiyong[i] = i;
        }
    }

    public virtual void chushihuatexiao_5()
    {
        for (int i = 200; i < 250; i++)
        {
            texiao[i] = (GameObject)UnityEngine.Object.Instantiate(jiazaitexiao, new Vector3(61110, 21110, 0), transform.rotation);
            texiao[i].AddComponent(typeof(shuxing_jiaoben));
            texiao[i].transform.parent = texiaolei;
            ((shuxing_jiaoben)texiao[i].GetComponent(typeof(shuxing_jiaoben))).id = i;
            texiaoweiyong[i] = i;
        }
    }

    public virtual void chushihuatexiao_6()
    {
        for (int i = 250; i < 300; i++)
        {
            texiao[i] = (GameObject)UnityEngine.Object.Instantiate(jiazaitexiao, new Vector3(61110, 21110, 0), transform.rotation);
            texiao[i].AddComponent(typeof(shuxing_jiaoben));
            texiao[i].transform.parent = texiaolei;
            ((shuxing_jiaoben)texiao[i].GetComponent(typeof(shuxing_jiaoben))).id = i;
            texiaoweiyong[i] = i;
        }
    }

    public virtual void chushihuatexiao_7()
    {
        for (int i = 300; i < 350; i++)
        {
            texiao[i] = (GameObject)UnityEngine.Object.Instantiate(jiazaitexiao, new Vector3(61110, 21110, 0), transform.rotation);
            texiao[i].AddComponent(typeof(shuxing_jiaoben));
            texiao[i].transform.parent = texiaolei;
            ((shuxing_jiaoben)texiao[i].GetComponent(typeof(shuxing_jiaoben))).id = i;
            texiaoweiyong[i] = i;
        }
    }

    public virtual void chushihuatexiao_8()
    {
        for (int i = 350; i < 400; i++)
        {
            texiao[i] = (GameObject)UnityEngine.Object.Instantiate(jiazaitexiao, new Vector3(61110, 21110, 0), transform.rotation);
            texiao[i].AddComponent(typeof(shuxing_jiaoben));
            texiao[i].transform.parent = texiaolei;
            ((shuxing_jiaoben)texiao[i].GetComponent(typeof(shuxing_jiaoben))).id = i;
            texiaoweiyong[i] = i;
        }
    }

    public virtual void chushihuatexiao_9()
    {
        for (int i = 400; i < 450; i++)
        {
            texiao[i] = (GameObject)UnityEngine.Object.Instantiate(jiazaitexiao, new Vector3(61110, 21110, 0), transform.rotation);
            texiao[i].AddComponent(typeof(shuxing_jiaoben));
            texiao[i].transform.parent = texiaolei;
            ((shuxing_jiaoben)texiao[i].GetComponent(typeof(shuxing_jiaoben))).id = i;
            texiaoweiyong[i] = i;
        }
    }

    public virtual void chushihuatexiao_10()
    {
        for (int i = 450; i < 500; i++)
        {
            texiao[i] = (GameObject)UnityEngine.Object.Instantiate(jiazaitexiao, new Vector3(61110, 21110, 0), transform.rotation);
            texiao[i].AddComponent(typeof(shuxing_jiaoben));
            texiao[i].transform.parent = texiaolei;
            ((shuxing_jiaoben)texiao[i].GetComponent(typeof(shuxing_jiaoben))).id = i;
            texiaoweiyong[i] = i;
        }
        jiazaitexiao.SetActive(false);
    }

    /// <summary>
    /// Same push-back as shanchudanmu, for the texiao pool.
    /// </summary>
    public virtual void shanchutexiao(int bianhao)
    {
        texiao_id--;
        texiaoweiyong[texiao_id] = bianhao;
    }

    /// <summary>
    /// Clones diren_shuliang objects under direnlei. No id or free stack is set up, since diren
    /// slots are found later by the cunzai scan in xunzhaokongwei.
    /// </summary>
    public virtual void chushihuadiren()
    {
        for (int i = 0; i < diren_shuliang; i++)
        {
            diren[i] = (GameObject)UnityEngine.Object.Instantiate(jiazaidiren, new Vector3(31110, 21110, 0), transform.rotation);
            diren[i].AddComponent(typeof(shuxing_jiaoben));
            diren[i].transform.parent = direnlei;
        }
        jiazaidiren.SetActive(false);
    }

    /// <summary>
    /// Spawns shuliang pooled objects of kind lei over an arc and passes the other arguments to
    /// each one's shuxing_jiaoben.chushihua, adding youxidengji to dengji. An unmatched lei spawns
    /// nothing, and spawning stops early once the chosen pool is full.
    /// </summary>
    public virtual void fashezidan(int weili, string lei, string tuxingmingzi, int shejiai, int ai, float hp, float X, float Y, float Z, float shuliang, float jiaodu1, float jiaodu2, float hudu, float sudu, float jiasudu, float xuanzhuan, float xuanzhuanjiasu, float shejifangxiang, float xuanzhuanshejifangxiang, float daxiao, float gaodu, float bianda, int chuantouli, int siwangxiaoguo, int jizhongxiaoguo, int wudi, int wuxiao, int hphuifu, int diaoluo, int dengji, string bianjiexingwei, int boss, float zizhuan, float zizhuanjiasu, int shoujitexiao, int siwangtexiao, int uvdonghua, float touming, float xx, float yy)
    {
        // Counts below 1, including 0 and negatives, spawn nothing.
        if (shuliang < 1)
        {
            return;
        }
        // The count is capped at half the spread in whole degrees, so shots stay at least about
        // two degrees apart. A spread under 2 degrees gives a cap of 0, which is raised to 1.
        // Example: shuliang 10 and jiaodu2 −12 give a spread of 12 and a cap of 6 shots.
        shuliang = Mathf.Floor(shuliang);
        jiaodu2 = Mathf.Floor(Mathf.Abs(jiaodu2));
        if (jiaodu2 > 360)
        {
            jiaodu2 = 360;
        }
        if (shuliang > jiaodu2 / 2)
        {
            shuliang = Mathf.Floor(jiaodu2 / 2);
        }
        if (shuliang == 0)
        {
            shuliang = 1;
        }
        for (int i = 0; i < shuliang; i++)
        {
            // Speed grows with distance from the middle shot: sudu × (1 + |i − (n − 1)/2| × hudu /
            // 100). Example: n 5, sudu 10 and hudu 10 give shots 0 to 4 speeds of 12, 11, 10, 11,
            // 12.
            float fashe_sudu = sudu + sudu * Mathf.Abs(i - (shuliang - 1) / 2) * hudu * 0.01f;
            // Angles spread evenly over jiaodu2, centred on jiaodu1 and including both ends. For a
            // full 360 the divisor is n rather than n − 1, so the last shot does not land on the
            // first. Example: n 5, spread 90, centre 0 → −45, −22.5, 0, 22.5, 45; n 4, spread 360
            // → −180, −90, 0, 90.
            float jiaodu = shuliang != 1 ? (jiaodu2 != 360 ? jiaodu2 * i / (shuliang - 1) + jiaodu1 - jiaodu2 / 2 : jiaodu2 * i / shuliang + jiaodu1 - jiaodu2 / 2) : jiaodu1;
            if (lei == "danmu")
            {
                // Pops the slot at the top of the free stack; when all danmu_shuliang slots are
                // out the loop ends and the rest of the burst is dropped.
                if (danmu_id >= danmu_shuliang)
                {
                    break;
                }
                ((shuxing_jiaoben)danmu[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(danmuweiyong[danmu_id])].GetComponent(typeof(shuxing_jiaoben))).chushihua(weili, tuxingmingzi, shejiai, ai, hp, X, Y, Z, jiaodu, fashe_sudu, jiasudu, xuanzhuan, xuanzhuanjiasu, shejifangxiang, xuanzhuanshejifangxiang, daxiao, gaodu, bianda, chuantouli, siwangxiaoguo, jizhongxiaoguo, wudi, wuxiao, hphuifu, diaoluo, dengji + youxidengji, bianjiexingwei, boss, zizhuan, zizhuanjiasu, shoujitexiao, siwangtexiao, uvdonghua, touming, xx, yy);
                danmu_id++;
            }
            else if (lei == "zidan")
            {
                // zidan and zidan2 differ from the other kinds only in that weili is multiplied by
                // weili_beilv, in double, then cast to float.
                if (zidan_id >= zidan_shuliang)
                {
                    break;
                }
                ((shuxing_jiaoben)zidan[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(zidanweiyong[zidan_id])].GetComponent(typeof(shuxing_jiaoben))).chushihua((float)((double)weili * (double)weili_beilv), tuxingmingzi, shejiai, ai, hp, X, Y, Z, jiaodu, fashe_sudu, jiasudu, xuanzhuan, xuanzhuanjiasu, shejifangxiang, xuanzhuanshejifangxiang, daxiao, gaodu, bianda, chuantouli, siwangxiaoguo, jizhongxiaoguo, wudi, wuxiao, hphuifu, diaoluo, dengji + youxidengji, bianjiexingwei, boss, zizhuan, zizhuanjiasu, shoujitexiao, siwangtexiao, uvdonghua, touming, xx, yy);
                zidan_id++;
            }
            else if (lei == "texiao")
            {
                if (texiao_id >= texiao_shuliang)
                {
                    break;
                }
                ((shuxing_jiaoben)texiao[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(texiaoweiyong[texiao_id])].GetComponent(typeof(shuxing_jiaoben))).chushihua(weili, tuxingmingzi, shejiai, ai, hp, X, Y, Z, jiaodu, fashe_sudu, jiasudu, xuanzhuan, xuanzhuanjiasu, shejifangxiang, xuanzhuanshejifangxiang, daxiao, gaodu, bianda, chuantouli, siwangxiaoguo, jizhongxiaoguo, wudi, wuxiao, hphuifu, diaoluo, dengji + youxidengji, bianjiexingwei, boss, zizhuan, zizhuanjiasu, shoujitexiao, siwangtexiao, uvdonghua, touming, xx, yy);
                texiao_id++;
            }
            else if (lei == "diren")
            {
                // For diren the cap is diren_dangqianshuliang and the slot comes from the cunzai
                // scan; diaoluo is first passed through dlkz.diaoluoguize.
                if (diren_dangqianshuliang >= diren_shuliang)
                {
                    break;
                }
                ((shuxing_jiaoben)diren[xunzhaokongwei(diren, diren_shuliang)].GetComponent(typeof(shuxing_jiaoben))).chushihua(weili, tuxingmingzi, shejiai, ai, hp, X, Y, Z, jiaodu, fashe_sudu, jiasudu, xuanzhuan, xuanzhuanjiasu, shejifangxiang, xuanzhuanshejifangxiang, daxiao, gaodu, bianda, chuantouli, siwangxiaoguo, jizhongxiaoguo, wudi, wuxiao, hphuifu, dlkz.diaoluoguize(diaoluo), dengji + youxidengji, bianjiexingwei, boss, zizhuan, zizhuanjiasu, shoujitexiao, siwangtexiao, uvdonghua, touming, xx, yy);
                diren_dangqianshuliang++;
            }
            else if (lei == "zidan2")
            {
                if (zidan2_id >= zidan2_shuliang)
                {
                    break;
                }
                ((shuxing_jiaoben)zidan2[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(zidan2weiyong[zidan2_id])].GetComponent(typeof(shuxing_jiaoben))).chushihua((float)((double)weili * (double)weili_beilv), tuxingmingzi, shejiai, ai, hp, X, Y, Z, jiaodu, fashe_sudu, jiasudu, xuanzhuan, xuanzhuanjiasu, shejifangxiang, xuanzhuanshejifangxiang, daxiao, gaodu, bianda, chuantouli, siwangxiaoguo, jizhongxiaoguo, wudi, wuxiao, hphuifu, diaoluo, dengji + youxidengji, bianjiexingwei, boss, zizhuan, zizhuanjiasu, shoujitexiao, siwangtexiao, uvdonghua, touming, xx, yy);
                zidan2_id++;
            }
        }
    }

    /// <summary>
    /// Most steps run even while zanting is true; only shijian and guaiwu_bunenggongji wait on it.
    /// zhenshu is read before zhenshukonghzi raises it, so the first frame sees 0. Main must have
    /// run first, since p_shuxing and the pools come from it.
    /// </summary>
    public virtual void Update()
    {
        nandu_fanwei();
        // zhenshu starts at 0 and rises by exactly 1, so this holds every second frame, which
        // makes the sound de-duplication window two frames long.
        if (zhenshu % 2 == 0)
        {
            bofangzhong_yinxiao_chongzhi();
        }
        nandu_cd++;
        doudongshexiangji();
        xuyao_xingyu_jisuan();
        lording();
        beijingbianse(wu1, wu2, beijingse[beijingseid]);
        zhenshukonghzi();
        if (guaiwu_bunenggongji > 0 && !zanting)
        {
            guaiwu_bunenggongji--;
        }
        if (!zanting)
        {
            shijian += 1f;
        }
        // Reloads from jilu every 120 frames once zhenshu passes 180 (first at 240), but only
        // while fangkuaiyouxi's object is inactive.
        if (!fangkuaiyouxi.gameObject.activeSelf && !(zhenshu <= 180) && zhenshu % 120 == 0)
        {
            jilu.congyouxizhongduqu();
        }
    }

    /// <summary>
    /// Id 0 stops the music and clears the track, so the next request starts it again; asking for
    /// the track already playing does nothing, so a track is not restarted. Only ids 1 and 2 have clips.
    /// </summary>
    public virtual void qiehuanbgm(int id)
    {
        if (id == 0)
        {
            beijingyinyue.Stop();
            dangqian_bgm = 0;
        }
        else if (id != dangqian_bgm)
        {
            dangqian_bgm = id;
            if (id == 1)
            {
                beijingyinyue.clip = bgm1;
            }
            if (id == 2)
            {
                beijingyinyue.clip = bgm2;
            }
            beijingyinyue.Play();
        }
    }

    /// <summary>
    /// Calls xiaoshi on each zidan slot whose cunzai is true. No counter is reset here; zidan_id
    /// and the free stack change only through shanchuzidan.
    /// </summary>
    public virtual void qingchu_zidan1()
    {
        for (int i = 0; i < zidan_shuliang; i++)
        {
            if (((shuxing_jiaoben)zidan[i].GetComponent(typeof(shuxing_jiaoben))).cunzai)
            {
                ((shuxing_jiaoben)zidan[i].GetComponent(typeof(shuxing_jiaoben))).xiaoshi();
            }
        }
    }

    public virtual void qingchu_zidan2()
    {
        for (int i = 0; i < zidan2_shuliang; i++)
        {
            if (((shuxing_jiaoben)zidan2[i].GetComponent(typeof(shuxing_jiaoben))).cunzai)
            {
                ((shuxing_jiaoben)zidan2[i].GetComponent(typeof(shuxing_jiaoben))).xiaoshi();
            }
        }
    }

    public virtual void qingchu_danmu()
    {
        for (int i = 0; i < danmu_shuliang; i++)
        {
            if (((shuxing_jiaoben)danmu[i].GetComponent(typeof(shuxing_jiaoben))).cunzai)
            {
                ((shuxing_jiaoben)danmu[i].GetComponent(typeof(shuxing_jiaoben))).xiaoshi();
            }
        }
    }

    public virtual void qingchu_texiao()
    {
        for (int i = 0; i < texiao_shuliang; i++)
        {
            if (((shuxing_jiaoben)texiao[i].GetComponent(typeof(shuxing_jiaoben))).cunzai)
            {
                ((shuxing_jiaoben)texiao[i].GetComponent(typeof(shuxing_jiaoben))).xiaoshi();
            }
        }
    }

    public virtual void qingchu_diren()
    {
        for (int i = 0; i < diren_shuliang; i++)
        {
            if (((shuxing_jiaoben)diren[i].GetComponent(typeof(shuxing_jiaoben))).cunzai)
            {
                ((shuxing_jiaoben)diren[i].GetComponent(typeof(shuxing_jiaoben))).xiaoshi();
            }
        }
    }

    /// <summary>
    /// Clears every pool plus fangkuaiyouxi, dlkz and the liaoji. texiao_liebiao and
    /// texiao2_liebiao are not touched; qingchu_tiaoxiao and qingchu_tiaoxiao2 clear them.
    /// </summary>
    public virtual void qingkong()
    {
        qingchu_zidan1();
        qingchu_zidan2();
        qingchu_danmu();
        qingchu_texiao();
        qingchu_diren();
        fangkuaiyouxi.qingchu_fangkuai();
        qingchudongtaiwenzi();
        dlkz.qingchu();
        qingchuliaoji();
    }

    /// <summary>
    /// Ends a run: clears everything, resets youxidengji so later fashezidan calls add nothing to
    /// dengji, opens jinengchuangkou and pauses by setting zanting.
    /// </summary>
    public virtual void tuichuyouxi()
    {
        qingkong();
        youxidengji = 0;
        uigongneng.zhixing("jinengchuangkou");
        zanting = true;
    }

    /// <summary>
    /// zhenshu is a float used in modulo tests; zongshijian is its integer twin.
    /// </summary>
    public virtual void zhenshukonghzi()
    {
        zhenshu += 1;
        zongshijian++;
    }

    /// <summary>
    /// Sets zanting false, so Update resumes advancing shijian and guaiwu_bunenggongji.
    /// </summary>
    public virtual void zantingyouxi()
    {
        zanting = false;
    }

    /// <summary>
    /// Clones the scene object named dongtaiwenzi into slots 0 to 49, and _2 fills 50 to 99,
    /// matching dongtaiwenzi_shuliang of 100. The template is looked up twice per clone and stays
    /// active.
    /// </summary>
    public virtual void chushihuadongtaiwenzi_1()
    {
        for (int i = 0; i < 50; i++)
        {
            dongtaiwenzi[i] = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("dongtaiwenzi"), new Vector3(31110, 21110, 0), GameObject.Find("dongtaiwenzi").transform.rotation);
            dongtaiwenzi[i].transform.parent = dongtaiwenzilei;
        }
    }

    public virtual void chushihuadongtaiwenzi_2()
    {
        for (int i = 50; i < 100; i++)
        {
            dongtaiwenzi[i] = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("dongtaiwenzi"), new Vector3(31110, 21110, 0), GameObject.Find("dongtaiwenzi").transform.rotation);
            dongtaiwenzi[i].transform.parent = dongtaiwenzilei;
        }
    }

    /// <summary>
    /// Uses the slots as a ring and takes slot dongtaiwenzi_id whatever its state, then advances.
    /// Example: with 100 slots the 101st call reuses slot 0.
    /// </summary>
    public virtual void xianshi_dongtaiwenzi(float X, float Y, string neirong, float daxiao, Color yanse)
    {
        UnityScript.Lang.UnityRuntimeServices.Invoke(dongtaiwenzi[dongtaiwenzi_id].GetComponent("dongtaiwenzi_jiaoben"), "chushihuadongtaiwenzi", new object[5] { X, Y, neirong, daxiao, yanse }, typeof(MonoBehaviour));
        dongtaiwenzi_id++;
        if (dongtaiwenzi_id == dongtaiwenzi_shuliang)
        {
            dongtaiwenzi_id = 0;
        }
    }

    /// <summary>
    /// Late-bound: calls dongtaiwenzi_xiaoshi on each slot whose dongtaiwenzi_cunzai is true;
    /// dongtaiwenzi_id is left where it is.
    /// </summary>
    public virtual void qingchudongtaiwenzi()
    {
        for (int i = 0; i < dongtaiwenzi_shuliang; i++)
        {
            if (Boo.Lang.Runtime.RuntimeServices.ToBool(UnityScript.Lang.UnityRuntimeServices.GetProperty(dongtaiwenzi[i].GetComponent("dongtaiwenzi_jiaoben"), "dongtaiwenzi_cunzai")))
            {
                UnityScript.Lang.UnityRuntimeServices.Invoke(dongtaiwenzi[i].GetComponent("dongtaiwenzi_jiaoben"), "dongtaiwenzi_xiaoshi", new object[0], typeof(MonoBehaviour));
            }
        }
    }

    /// <summary>
    /// Loads the prefab from Resources once per clone. Unlike the other pools, nothing is
    /// deactivated and no id is set; free entries are found through the cunzai flag of
    /// liaoji3_jiaoben.
    /// </summary>
    public virtual void chushihualiaoji()
    {
        int j = 0;
        while (j < zhiliao_liaojishuliang)
        {
            liaoji_zhiliao[j] = (GameObject)UnityEngine.Object.Instantiate((GameObject)Resources.Load("liaoji_zhiliao", typeof(GameObject)), transform.position, Quaternion.identity);
            liaoji_zhiliao[j].transform.parent = liaojilei;
            Vector3 weizhi = liaoji_zhiliao[j].transform.localPosition;
            weizhi.x = -100000;
            liaoji_zhiliao[j].transform.localPosition = weizhi;
            j++;
        }
        for (int i = 0; i < gongji_liaojishuliang; i++)
        {
            liaoji_gongji[i] = (GameObject)UnityEngine.Object.Instantiate((GameObject)Resources.Load("liaoji_gongji", typeof(GameObject)), transform.position, Quaternion.identity);
            liaoji_gongji[i].transform.parent = liaojilei;
            Vector3 weizhi = liaoji_gongji[i].transform.localPosition;
            weizhi.x = -100000;
            liaoji_gongji[i].transform.localPosition = weizhi;
        }
    }

    public virtual void qingchuliaoji()
    {
        for (int i = 0; i < zhiliao_liaojishuliang; i++)
        {
            if (Boo.Lang.Runtime.RuntimeServices.ToBool(UnityScript.Lang.UnityRuntimeServices.GetProperty(liaoji_zhiliao[i].GetComponent("liaoji3_jiaoben"), "cunzai")))
            {
                UnityScript.Lang.UnityRuntimeServices.Invoke(liaoji_zhiliao[i].GetComponent("liaoji3_jiaoben"), "xiaoshi", new object[0], typeof(MonoBehaviour));
            }
        }
        for (int j = 0; j < gongji_liaojishuliang; j++)
        {
            if (Boo.Lang.Runtime.RuntimeServices.ToBool(UnityScript.Lang.UnityRuntimeServices.GetProperty(liaoji_gongji[j].GetComponent("liaoji3_jiaoben"), "cunzai")))
            {
                UnityScript.Lang.UnityRuntimeServices.Invoke(liaoji_gongji[j].GetComponent("liaoji3_jiaoben"), "xiaoshi", new object[0], typeof(MonoBehaviour));
            }
        }
    }

    /// <summary>
    /// Starts the first liaoji_gongji whose cunzai is false with gongji(X, Y, kongbaizhen,
    /// gongjiqiangdu); if all 20 are busy the request is dropped. shuachu_liaoji2 does the same
    /// with the zhiliao pool and zhiliao_xingwei.
    /// </summary>
    public virtual void shuachu_liaoji(float X, float Y, int kongbaizhen, float gongjiqiangdu)
    {
        for (int i = 0; i < gongji_liaojishuliang; i++)
        {
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(liaoji_gongji[i].GetComponent("liaoji3_jiaoben"), "cunzai"), false))
            {
                UnityScript.Lang.UnityRuntimeServices.Invoke(liaoji_gongji[i].GetComponent("liaoji3_jiaoben"), "gongji", new object[4] { X, Y, kongbaizhen, gongjiqiangdu }, typeof(MonoBehaviour));
                break;
            }
        }
    }

    public virtual void shuachu_liaoji2(float X, float Y, int zhiliaoqiangdu, int zhiliaoduixiang)
    {
        for (int i = 0; i < zhiliao_liaojishuliang; i++)
        {
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(liaoji_zhiliao[i].GetComponent("liaoji3_jiaoben"), "cunzai"), false))
            {
                UnityScript.Lang.UnityRuntimeServices.Invoke(liaoji_zhiliao[i].GetComponent("liaoji3_jiaoben"), "zhiliao_xingwei", new object[4] { X, Y, zhiliaoqiangdu, zhiliaoduixiang }, typeof(MonoBehaviour));
                break;
            }
        }
    }

    /// <summary>
    /// Moves each fog setting a tenth of the way to its target per call, so it approaches the
    /// target geometrically. Example: fogEndDistance going from 0 toward 100 reads 10, 19, 27.1
    /// after three frames and about 65 after ten. Colour channels ease the same way.
    /// </summary>
    public virtual void beijingbianse(float a, float b, Color c)
    {
        RenderSettings.fogStartDistance += (a - RenderSettings.fogStartDistance) / 10f;
        RenderSettings.fogEndDistance += (b - RenderSettings.fogEndDistance) / 10f;
        RenderSettings.fogColor += (c - RenderSettings.fogColor) / 10f;
    }

    /// <summary>
    /// Sets fog to the targets at once, with no easing.
    /// </summary>
    public virtual void xianshi_fog()
    {
        RenderSettings.fogStartDistance = wu1;
        RenderSettings.fogEndDistance = wu2;
        RenderSettings.fogColor = beijingse[beijingseid];
    }

    /// <summary>
    /// Setup schedule keyed to lording_cd: each stage runs on the single frame its number matches,
    /// and most stages are two frames apart, which spreads object creation over frames. The order
    /// matters: the pools exist before stage 48 initialises p_shuxing, save data is read at 55, and
    /// at 70 wancheng_lord is set and anniu_bukedian becomes 0.
    /// </summary>
    public virtual void lording()
    {
        lording_cd++;
        if (lording_cd == 1)
        {
            jinengshu.jinengfangkuai_chuangjian();
        }
        if (lording_cd == 2)
        {
            uigongneng.zhuanhuan();
            // Volume comes from the saved jilu_yinliang in eighths: a stored 8 gives 1.0, and 4
            // gives 0.5.
            yinliang = (int)jilu.jilu_yinliang;
            if (AudioListener.volume != yinliang * 0.125f)
            {
                AudioListener.volume = yinliang * 0.125f;
            }
            // A stored 1 enables the music source and any other value disables it. qiehuanbgm(1)
            // still sets the clip and calls Play either way.
            if (jilu.jilu_bgm_guanbi == 1L)
            {
                beijingyinyue.enabled = true;
            }
            else
            {
                beijingyinyue.enabled = false;
            }
            qiehuanbgm(1);
            uigongneng.zhixing("kaishicaidan");
        }
        if (lording_cd == 6)
        {
            chushihuatexiao_1();
        }
        if (lording_cd == 8)
        {
            chushihuatexiao_2();
        }
        if (lording_cd == 10)
        {
            chushihuatexiao_3();
        }
        if (lording_cd == 12)
        {
            chushihuatexiao_4();
        }
        if (lording_cd == 14)
        {
            chushihuatexiao_5();
        }
        if (lording_cd == 16)
        {
            chushihuatexiao_6();
        }
        if (lording_cd == 18)
        {
            chushihuatexiao_7();
        }
        if (lording_cd == 20)
        {
            chushihuatexiao_8();
        }
        if (lording_cd == 22)
        {
            chushihuatexiao_9();
        }
        if (lording_cd == 24)
        {
            chushihuatexiao_10();
        }
        if (lording_cd == 26)
        {
            chushihuazidan_1();
        }
        if (lording_cd == 28)
        {
            chushihuazidan_2();
        }
        if (lording_cd == 30)
        {
            chushihuazidan_3();
        }
        if (lording_cd == 32)
        {
            chushihuazidan_4();
        }
        if (lording_cd == 34)
        {
            chushihualiaoji();
        }
        if (lording_cd == 36)
        {
            chushihuadanmu();
        }
        if (lording_cd == 38)
        {
            chushihuazidan2();
        }
        if (lording_cd == 40)
        {
            chushihuadiren();
        }
        if (lording_cd == 42)
        {
            fangkuaiyouxi.xiaoditu_chuangjian();
        }
        if (lording_cd == 44)
        {
            chushihuadongtaiwenzi_1();
        }
        if (lording_cd == 46)
        {
            chushihuadongtaiwenzi_2();
        }
        if (lording_cd == 48)
        {
            zhuangbei.chushihua_zhuangbeifangkuai();
            p_shuxing[0].chushihua();
            p_shuxing[1].chushihua();
            p_shuxing[2].chushihua();
            p_shuxing[3].chushihua();
        }
        if (lording_cd == 55)
        {
            p_shuxing[0].duqu_jilu();
            p_shuxing[1].duqu_jilu();
            p_shuxing[2].duqu_jilu();
            p_shuxing[3].duqu_jilu();
            duqu_jilu();
            zhuangbei.duqu_jilu();
        }
        // ditu and jinengshu are switched on at 57 and off again at 59, so they are active for two
        // frames during setup.
        if (lording_cd == 57)
        {
            uigongneng.ditu.SetActive(true);
            uigongneng.jinengshu.SetActive(true);
        }
        if (lording_cd == 59)
        {
            uigongneng.ditu.SetActive(false);
            uigongneng.jinengshu.SetActive(false);
        }
        if (lording_cd == 70)
        {
            dakai_suoyouxiangji();
            wancheng_lord = true;
            anniu_bukedian = 0;
            // Uploads the best score loaded at stage 55, but only if it is positive.
            if (zuida_defen > 0)
            {
                shangchuan_defen();
            }
        }
    }

    /// <summary>
    /// Copies the saved values from jilu into this object, casting the whole-number ones to int;
    /// lording calls it at 55, after the four p_shuxing have read their own.
    /// </summary>
    public virtual void duqu_jilu()
    {
        xingyu = jilu.jilu_xingyu;
        jinbi = jilu.jilu_jinbi;
        wancheng_guanka_id = (int)jilu.jilu_wancheng_guanka_id;
        nandu = (int)jilu.jilu_nandu;
        choujiang_cishu = (int)jilu.jilu_choujiang_cishu;
        zuida_defen = jilu.jilu_zuida_defen;
        zuida_zhandou_id = (int)jilu.jilu_zuida_zhandou_id;
    }

    /// <summary>
    /// Inclusive on both ends: Unity's integer Random.Range excludes its upper bound, hence r2 + 1.
    /// r(0, 3) yields 0, 1, 2 or 3.
    /// </summary>
    public virtual int r(int r1, int r2)
    {
        return UnityEngine.Random.Range(r1, r2 + 1);
    }

    /// <summary>
    /// Returns one of its ten arguments with equal chance; r(0, 9) gives no other value, so the 0
    /// default is not reached.
    /// </summary>
    public virtual long suijishuaguai(long a0, long a1, long a2, long a3, long a4, long a5, long a6, long a7, long a8, long a9)
    {
        return r(0, 9) switch
        {
            0 => a0,
            1 => a1,
            2 => a2,
            3 => a3,
            4 => a4,
            5 => a5,
            6 => a6,
            7 => a7,
            8 => a8,
            9 => a9,
            _ => 0L,
        };
    }

    /// <summary>
    /// Picks a keyong id whose zhuangbei.jineng_jiesuo entry is false: up to 100 random tries
    /// first, then a scan from index 0. Returns 0 when all 20 are true. jineng_jiesuo must be
    /// indexable by every keyong value.
    /// </summary>
    public virtual int beidong_suiji()
    {
        long xuanzhong = -1L;
        for (int i = 0; i < 100; i++)
        {
            int suiji = r(0, 19);
            if (!zhuangbei.jineng_jiesuo[keyong[suiji]])
            {
                xuanzhong = suiji;
                break;
            }
        }
        if (xuanzhong < 0)
        {
            for (int j = 0; j < 20; j++)
            {
                if (!zhuangbei.jineng_jiesuo[keyong[j]])
                {
                    xuanzhong = j;
                    break;
                }
            }
        }
        if (xuanzhong != -1)
        {
            return keyong[xuanzhong];
        }
        return 0;
    }

    /// <summary>
    /// Up to 100 times, picks a random index from 0 to 3 and stops at the first whose
    /// juese_jineng_dengji is below 5, returning level + 1 + 100 × (index + 1). Example: index 2 at
    /// level 3 gives 4 + 300 = 304. If every try lands on level 5 or more, it returns 0.
    /// </summary>
    public virtual int suiji_zhudong()
    {
        int juese = 0;
        int bianhao = 0;
        for (int i = 0; i < 100; i++)
        {
            juese = r(0, 3);
            if (zhuangbei.juese_jineng_dengji[juese] < 5)
            {
                bianhao = zhuangbei.juese_jineng_dengji[juese] + 1 + (juese * 100 + 100);
                break;
            }
        }
        return bianhao;
    }

    public virtual void dakai_suoyouxiangji()
    {
        xiangji1.enabled = true;
        xiangji2.enabled = true;
        xiangji3.enabled = true;
        xiangji4.enabled = true;
        xiangji5.enabled = true;
        xiangji6.enabled = true;
        xiangji7.enabled = true;
        xiangji8.enabled = true;
        xiangji9.enabled = true;
    }

    /// <summary>
    /// Adds a to exp, then rebuilds exp_dengji from 0 by walking up the thresholds: step i raises
    /// the level to i while exp reaches zuida_exp of the level reached so far. Example: exp 150 is
    /// ≥ 30, giving 1, then ≥ 100, giving 2; 150 &lt; 200, so the result is 2. Levels run from 0 to
    /// 8.
    /// </summary>
    public virtual void shengji(int a)
    {
        exp += a;
        exp_dengji = 0;
        for (int i = 1; i < 9; i++)
        {
            if (exp >= zuida_exp[exp_dengji])
            {
                exp_dengji = i;
            }
        }
    }

    /// <summary>
    /// Starts level id: resets nandu_cd and the four characters, sets wujia (id 1 gives 1.0, id 11
    /// about 1.16), builds the jinengshu map and selects the cell at half of bianchang squared.
    /// </summary>
    public virtual void kaiqixinyouxi(int id)
    {
        nandu_cd = 0;
        p_shuxing[0].juese_chongzhi1();
        p_shuxing[1].juese_chongzhi1();
        p_shuxing[2].juese_chongzhi1();
        p_shuxing[3].juese_chongzhi1();
        dangqian_guanka_id = id;
        wujia = Mathf.Pow(1.015f, dangqian_guanka_id - 1);
        jinengshu.shengcheng_ditu();
        jinengshu.dangqianxuanzhong = jinengshu.bianchang * jinengshu.bianchang / 2;
    }

    /// <summary>
    /// Creates 300 objects from the yinxiao/yinxiao_ceshi resource, calls chushihua on each and
    /// gives each a reference back to this object. tianjia_yinxiao treats an inactive one as free.
    /// </summary>
    public virtual void chushihua_yinxiao()
    {
        for (int i = 0; i < yinxiao_shuliang; i++)
        {
            yinxiao_liebiao[i] = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("yinxiao/yinxiao_ceshi"), new Vector3(0, 0, 0), transform.rotation);
            yinxiao_liebiao_jiaoben[i] = (yinxiao_jiaoben)yinxiao_liebiao[i].GetComponent("yinxiao_jiaoben");
            yinxiao_liebiao_jiaoben[i].chushihua();
            yinxiao_liebiao_jiaoben[i].youxi = this;
            yinxiao_liebiao[i].transform.parent = yinxiao_zu.transform;
        }
    }

    /// <summary>
    /// Empties the de-duplication list; Update calls it every second frame.
    /// </summary>
    public virtual void bofangzhong_yinxiao_chongzhi()
    {
        for (int i = 0; i < bofangzhong_yinxiao_shuliang; i++)
        {
            bofangzhong_yinxiao[i] = string.Empty;
        }
        bofangzhong_yinxiao_weizhi = 0;
    }

    /// <summary>
    /// Plays a named sound on the first inactive pooled object, at weizhi's position. A name
    /// already started in this two-frame window is skipped, so identical requests in one frame play
    /// once. When no pooled object is inactive, the request is dropped without being recorded.
    /// </summary>
    public virtual void tianjia_yinxiao(string yinxiao_mingzi, float yinliang, float sulv, GameObject shangji, GameObject weizhi, float x1, float y1, float z1)
    {
        int j;
        if (bofangzhong_yinxiao_weizhi != 0)
        {
            j = 0;
            while (j < bofangzhong_yinxiao_weizhi)
            {
                if (!(yinxiao_mingzi == bofangzhong_yinxiao[j]))
                {
                    j++;
                    continue;
                }
                return;
            }
        }
        int kongwei = -1;
        for (int i = 0; i < yinxiao_shuliang; i++)
        {
            if (!yinxiao_liebiao_jiaoben[i].gameObject.activeSelf)
            {
                kongwei = i;
                break;
            }
        }
        if (kongwei == -1)
        {
            return;
        }
        // The dedupe list holds 20 names and is reset every second frame; past 20 a sound still
        // plays but is not listed.
        if (bofangzhong_yinxiao_weizhi < bofangzhong_yinxiao_shuliang)
        {
            bofangzhong_yinxiao[bofangzhong_yinxiao_weizhi] = yinxiao_mingzi;
            bofangzhong_yinxiao_weizhi++;
        }
        yinxiao_liebiao_jiaoben[kongwei].chushihua_bofang(yinxiao_mingzi, yinliang, sulv, shangji, weizhi.transform.position);
    }

    /// <summary>
    /// Instantiates the Resources prefab named mingzi at weizhi's position plus (x1, y1, z1) in the
    /// first null slot; with all 1000 slots held, the request is dropped. The object is parented to
    /// shangji, or to texiao_zu when shangji is null.
    /// </summary>
    public virtual void tianjia_texiao(GameObject shangji, string mingzi, GameObject weizhi, float x1, float y1, float z1, Quaternion jiaodu)
    {
        int kongwei = -1;
        for (int i = 0; i < tx_shuliang; i++)
        {
            if (texiao_liebiao[i] == null)
            {
                kongwei = i;
                break;
            }
        }
        if (kongwei == -1)
        {
            return;
        }
        texiao_liebiao[kongwei] = (GameObject)UnityEngine.Object.Instantiate(Resources.Load(Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, mingzi)), new Vector3(weizhi.transform.position.x + x1, weizhi.transform.position.y + y1, weizhi.transform.position.z + z1), jiaodu);
        if (shangji == null)
        {
            texiao_liebiao[kongwei].transform.parent = texiao_zu.transform;
        }
        else
        {
            texiao_liebiao[kongwei].transform.parent = shangji.transform;
        }
    }

    /// <summary>
    /// Destroys every held instance. Unity destroys them at the end of the frame, after which the
    /// slots compare equal to null and are free again.
    /// </summary>
    public virtual void qingchu_tiaoxiao()
    {
        for (int i = 0; i < tx_shuliang; i++)
        {
            UnityEngine.Object.Destroy(texiao_liebiao[i]);
        }
    }

    /// <summary>
    /// While doudong is non-zero, lowers it by one and moves the camera by a random whole offset in
    /// [−doudong, doudong] on x and on y. Example: doudong 5 becomes 4, giving offsets from −4 to
    /// 4. Every third zhenshu the camera returns to shexiangji_x and shexiangji_y, saved in Main,
    /// so offsets do not pile up.
    /// </summary>
    public virtual void doudongshexiangji()
    {
        if (doudong != 0)
        {
            doudong--;
            if (doudong < 0)
            {
                doudong = 0;
            }
            float weizhi_x = shexiangji.transform.position.x + r(-doudong, doudong);
            Vector3 weizhi = shexiangji.transform.position;
            weizhi.x = weizhi_x;
            shexiangji.transform.position = weizhi;
            float weizhi_y = shexiangji.transform.position.y + r(-doudong, doudong);
            weizhi = shexiangji.transform.position;
            weizhi.y = weizhi_y;
            shexiangji.transform.position = weizhi;
            if (zhenshu % 3 == 0)
            {
                weizhi = shexiangji.transform.position;
                weizhi.x = shexiangji_x;
                shexiangji.transform.position = weizhi;
                weizhi = shexiangji.transform.position;
                weizhi.y = shexiangji_y;
                shexiangji.transform.position = weizhi;
            }
        }
    }

    /// <summary>
    /// Keeps nandu within −800 to 800; runs at the start of each Update.
    /// </summary>
    public virtual void nandu_fanwei()
    {
        if (nandu < -800)
        {
            nandu = -800;
        }
        if (nandu > 800)
        {
            nandu = 800;
        }
    }

    /// <summary>
    /// Raises all four characters one level when xingyu is strictly above the cost, and takes the
    /// cost from xingyu. At most one level per call, and nothing happens at level 99 or above.
    /// </summary>
    public virtual void dengji_shengji()
    {
        xuyao_xingyu_jisuan();
        if (p_shuxing[0].dengji >= 99)
        {
            return;
        }
        if (xingyu > xuyao_xingyu)
        {
            p_shuxing[0].dengji = p_shuxing[0].dengji + 1;
            p_shuxing[1].dengji = p_shuxing[1].dengji + 1;
            p_shuxing[2].dengji = p_shuxing[2].dengji + 1;
            p_shuxing[3].dengji = p_shuxing[3].dengji + 1;
            xingyu -= xuyao_xingyu;
        }
        xuyao_xingyu_jisuan();
    }

    /// <summary>
    /// Cost is 350 × 1.065^level of p_shuxing[0]: level 0 gives 350 and level 10 about 657.
    /// </summary>
    public virtual void xuyao_xingyu_jisuan()
    {
        xuyao_xingyu = Mathf.Pow(1.065f, p_shuxing[0].dengji) * 350f;
    }

    /// <summary>
    /// Scales a by 1.15^(level id − 1), adds at least 1 to xingyu and returns the amount. Example:
    /// id 5 and a 10 give about 17.5; id 1 and a 0.4 give 1. The negated test also turns NaN into
    /// 1.
    /// </summary>
    public virtual float huode_xingyu(float a)
    {
        float huode = Mathf.Pow(1.15f, dangqian_guanka_id - 1) * a;
        if (!(huode >= 1))
        {
            huode = 1f;
        }
        xingyu += huode;
        return huode;
    }

    /// <summary>
    /// Sets up the second effect list with 1000 empty slots and the texiao2_zu parent.
    /// tianjia_texiao2 and qingchu_tiaoxiao2 mirror tianjia_texiao and qingchu_tiaoxiao but load
    /// from the texiao2/ resource folder.
    /// </summary>
    public virtual void chushihua_texiao()
    {
        texiao2_shuliang = 1000;
        texiao2_liebiao = new GameObject[texiao2_shuliang];
        texiao2_zu = GameObject.Find("texiao2_zu");
    }

    public virtual void tianjia_texiao2(GameObject shangji, string mingzi, GameObject weizhi, float x1, float y1, float z1, Quaternion jiaodu)
    {
        int kongwei = -1;
        for (int i = 0; i < texiao2_shuliang; i++)
        {
            if (texiao2_liebiao[i] == null)
            {
                kongwei = i;
                break;
            }
        }
        if (kongwei == -1)
        {
            return;
        }
        texiao2_liebiao[kongwei] = (GameObject)UnityEngine.Object.Instantiate(
            Resources.Load(Boo.Lang.Runtime.RuntimeServices.op_Addition("texiao2/", mingzi)), 
            new Vector3(weizhi.transform.position.x + x1, weizhi.transform.position.y + y1, weizhi.transform.position.z + z1), 
            jiaodu);
        if (shangji == null)
        {
            texiao2_liebiao[kongwei].transform.parent = texiao2_zu.transform;
        }
        else
        {
            texiao2_liebiao[kongwei].transform.parent = shangji.transform;
        }
    }

    public virtual void qingchu_tiaoxiao2()
    {
        for (int i = 0; i < texiao2_shuliang; i++)
        {
            UnityEngine.Object.Destroy(texiao2_liebiao[i]);
        }
    }

    /// <summary>
    /// Each suiji_teshu_daoju method returns one id from its own fixed list with equal chance; the
    /// 0 default is unreachable because r yields exactly the listed cases.
    /// </summary>
    public virtual int suiji_teshu_daoju1()
    {
        return r(1, 6) switch
        {
            1 => 200001,
            2 => 200051,
            3 => 200053,
            4 => 200054,
            5 => 200055,
            6 => 200056,
            _ => 0,
        };
    }

    public virtual int suiji_teshu_daoju2()
    {
        return r(1, 8) switch
        {
            1 => 200002,
            2 => 200003,
            3 => 200004,
            4 => 200021,
            5 => 200031,
            6 => 200041,
            7 => 200161,
            8 => 200211,
            _ => 0,
        };
    }

    public virtual int suiji_teshu_daoju3()
    {
        return r(1, 8) switch
        {
            1 => 200005,
            2 => 200006,
            3 => 200022,
            4 => 200032,
            5 => 200042,
            6 => 200162,
            7 => 200212,
            8 => 200061,
            _ => 0,
        };
    }

    public virtual int suiji_teshu_daoju4()
    {
        return r(1, 8) switch
        {
            1 => 201105,
            2 => 201106,
            3 => 202105,
            4 => 202106,
            5 => 203105,
            6 => 203106,
            7 => 204105,
            8 => 204106,
            _ => 0,
        };
    }

    public virtual int suiji_teshu_daoju5()
    {
        return r(1, 5) switch
        {
            1 => 200062,
            2 => 200301,
            3 => 200302,
            4 => 200303,
            5 => 200999,
            _ => 0,
        };
    }

    /// <summary>
    /// Caps zuida_defen at 2.1e9 so the cast to int stays below int.MaxValue (about 2.147e9), then
    /// sends it to paihang.kaishipaiming. Nothing is sent while a scene object named kaifa_gongju
    /// exists.
    /// </summary>
    public virtual void shangchuan_defen()
    {
        float fenshu = zuida_defen;
        if (fenshu > 2100000000)
        {
            fenshu = 2.1E+09f;
        }
        if (!(GameObject.Find("kaifa_gongju") != null))
        {
            paihang.kaishipaiming(to_int((int)fenshu));
        }
    }

    /// <summary>
    /// Caps frames at 60, looks up components on named scene objects, sets start values and sizes
    /// every pool. The sizes must match the fixed loops in the batch methods: zidan 200 = 4 × 50,
    /// texiao 500 = 10 × 50 and dongtaiwenzi 100 = 2 × 50. Main must run before Update, whose
    /// lording stages fill these arrays.
    /// </summary>
    public virtual void Main()
    {
        Application.targetFrameRate = 60;
        p0 = GameObject.Find("juese0");
        p0shuxing = (juese_jiaoben)GameObject.Find("juese0").GetComponent("juese_jiaoben");
        p1 = GameObject.Find("juese1");
        p1shuxing = (juese_jiaoben)GameObject.Find("juese1").GetComponent("juese_jiaoben");
        p2 = GameObject.Find("juese2");
        p2shuxing = (juese_jiaoben)GameObject.Find("juese2").GetComponent("juese_jiaoben");
        p3 = GameObject.Find("juese3");
        p3shuxing = (juese_jiaoben)GameObject.Find("juese3").GetComponent("juese_jiaoben");
        p_shuxing = new juese_jiaoben[4];
        p_shuxing[0] = p0shuxing;
        p_shuxing[1] = p1shuxing;
        p_shuxing[2] = p2shuxing;
        p_shuxing[3] = p3shuxing;
        jinengshu = (jinengshu_jiaoben)GameObject.Find("jinengshu").GetComponent("jinengshu_jiaoben");
        dlkz = (diaoluokongzhi_jiaoben)GameObject.Find("diaoluokongzhi").GetComponent("diaoluokongzhi_jiaoben");
        txkz = (texiaokongzhi_jiaoben)GameObject.Find("texiaokongzhi").GetComponent("texiaokongzhi_jiaoben");
        gk = (guanka_jiaoben)GameObject.Find("guanka").GetComponent("guanka_jiaoben");
        jilu = (jilu_xin_jiaoben)GameObject.Find("jilu").GetComponent("jilu_xin_jiaoben");
        uigongneng = (uigongneng_jiaoben)GameObject.Find("UI").GetComponent("uigongneng_jiaoben");
        paihang = (paihang_jiaoben)GameObject.Find("paihang").gameObject.GetComponent("paihang_jiaoben");
        chengjiu = (chengjiu_jiaoben)GameObject.Find("chengjiu").GetComponent("chengjiu_jiaoben");
        fangkuaiyouxi = (fangkuaiyouxi_jiaoben)GameObject.Find("fangkuaiyouxi").GetComponent("fangkuaiyouxi_jiaoben");
        zhuangbei = (zhuangbei_jiaoben)GameObject.Find("zhuangbei").GetComponent("zhuangbei_jiaoben");
        guaiwuduihua = (AudioSource)GameObject.Find("guaiwuduihua").GetComponent(typeof(AudioSource));
        guaiwu_bunenggongji = 0;
        zhuangtai = "kaishijiemian";
        jiesuanzhong = false;
        yuyan = 0;
        yinliang = 1;
        querenzhong = false;
        youxidengji = 0;
        weili_beilv = 1;
        jiazaiduiyou = GameObject.Find("juese0");
        jiazaizidan = GameObject.Find("zidan");
        jiazaizidan2 = GameObject.Find("zidan2");
        jiazaitexiao = GameObject.Find("texiao");
        jiazaidiren = GameObject.Find("diren");
        jiazaidanmu = GameObject.Find("danmu");
        danmu_shuliang = 50;
        danmu = new GameObject[danmu_shuliang];
        danmu_id = 0;
        danmuweiyong = new UnityScript.Lang.Array();
        zidan_shuliang = 200;
        zidan = new GameObject[zidan_shuliang];
        zidan_id = 0;
        zidanweiyong = new UnityScript.Lang.Array();
        zidan2_shuliang = 11;
        zidan2 = new GameObject[zidan2_shuliang];
        zidan2_id = 0;
        zidan2weiyong = new UnityScript.Lang.Array();
        texiao_shuliang = 500;
        texiao = new GameObject[texiao_shuliang];
        texiao_id = 0;
        texiaoweiyong = new UnityScript.Lang.Array();
        diren_shuliang = 30;
        diren_dangqianshuliang = 0;
        diren = new GameObject[diren_shuliang];
        zuidashuliang = 0;
        jilu_cd = 60;
        beijingyinyue = (AudioSource)gameObject.GetComponent(typeof(AudioSource));
        // Starts paused; zantingyouxi clears it.
        zanting = true;
        dongtaiwenzi_shuliang = 100;
        dongtaiwenzi = new GameObject[dongtaiwenzi_shuliang];
        dongtaiwenzi_id = 0;
        zhiliao_liaojishuliang = 20;
        liaoji_zhiliao = new GameObject[zhiliao_liaojishuliang];
        gongji_liaojishuliang = 20;
        liaoji_gongji = new GameObject[gongji_liaojishuliang];
        gongjili = 0;
        // Stays 1 until lording's stage 70 sets it to 0.
        anniu_bukedian = 1;
        wu1 = 0f;
        wu2 = 1f;
        beijingseid = 0;
        jiesuan_shengli = (jiesuan_shengli_jiaoben)GameObject.Find("zhandoushengli_chuangkou").GetComponent("jiesuan_shengli_jiaoben");
        lording_cd = 0;
        wancheng_lord = false;
        keyong[0] = 131;
        keyong[5] = 231;
        keyong[10] = 331;
        keyong[15] = 431;
        keyong[1] = 132;
        keyong[6] = 232;
        keyong[11] = 332;
        keyong[16] = 432;
        keyong[2] = 133;
        keyong[7] = 233;
        keyong[12] = 333;
        keyong[17] = 433;
        keyong[3] = 134;
        keyong[8] = 234;
        keyong[13] = 334;
        keyong[18] = 434;
        keyong[4] = 135;
        keyong[9] = 235;
        keyong[14] = 335;
        keyong[19] = 435;
        zuida_exp = new int[10];
        zuida_exp[0] = 30;
        zuida_exp[1] = 100;
        zuida_exp[2] = 200;
        zuida_exp[3] = 400;
        zuida_exp[4] = 700;
        zuida_exp[5] = 1000;
        zuida_exp[6] = 2000;
        zuida_exp[7] = 4000;
        zuida_exp[8] = 9999;
        // Sets exp_dengji from the thresholds just filled; with exp at 0 it stays 0.
        shengji(0);
        yinxiao_shuliang = 300;
        yinxiao_liebiao = new GameObject[yinxiao_shuliang];
        yinxiao_liebiao_jiaoben = new yinxiao_jiaoben[yinxiao_shuliang];
        yinxiao_zu = GameObject.Find("yinxiao_zu");
        chushihua_yinxiao();
        bofangzhong_yinxiao_shuliang = 20;
        bofangzhong_yinxiao = new string[bofangzhong_yinxiao_shuliang];
        tx_shuliang = 1000;
        texiao_liebiao = new GameObject[tx_shuliang];
        texiao_zu = GameObject.Find("texiao_zu");
        // The camera's starting x and y become the rest position that doudongshexiangji returns
        // to.
        shexiangji = GameObject.Find("all/Main Camera shuiping");
        shexiangji_x = shexiangji.transform.position.x;
        shexiangji_y = shexiangji.transform.position.y;
        chushihua_texiao();
    }
}
