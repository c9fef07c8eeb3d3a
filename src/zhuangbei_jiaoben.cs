/*
 * Keeps the party's gear, item and bag slots as arrays of long ids, with 0 for an empty slot, and
 * moves ids between them on mouse clicks to equip, unequip, buy, sell and use items. Update runs
 * every frame. It refreshes the localized labels and coin counts, handles the click, ticks the
 * cooldowns and popup timers, and adds equipped gear and talents into per-character skill powers
 * and armour resistances. It also grows or shrinks the hover tooltips. Main must run first, since
 * it finds every child object, builds the 48 bag slots and sizes the arrays the other methods
 * index. The show methods set zhuangtai, which decides which tooltip a frame may show.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public partial class zhuangbei_jiaoben : MonoBehaviour
{
    public youxi_jiaoben youxi;

    /// <summary>
    /// Panel mode set by the show methods: "xuanguan", "zhandou" or "feizhandou". Both hover
    /// tooltips compare it against "zhandou".
    /// </summary>
    public string zhuangtai;

    public GameObject diren_duihua_zimu;

    /// <summary>
    /// Frames left before the enemy subtitle starts shrinking. It counts down every frame and may
    /// go below zero.
    /// </summary>
    public int diren_duihua_cd;

    public GameObject zhandou_juese;

    public GameObject juese_caidan;

    public GameObject zhuangbei_diban;

    public GameObject zhandou_diban;

    public GameObject tuichu_guanka_anniu;

    public GameObject zanting_anniu;

    public GameObject fangkuai_kucun_tubiao;

    public GameObject fangkuai_kucun_tishi;

    public GameObject fangkuai_kucun;

    public GameObject beibaoman_tankuangtishi;

    /// <summary>
    /// Six lines of the off-battle tooltip, filled by xianshi_saoleixuanfu: a weapon uses all six,
    /// an armour the first three.
    /// </summary>
    public TextMesh zhuangbei_tishi1;

    public TextMesh zhuangbei_tishi2;

    public TextMesh zhuangbei_tishi3;

    public TextMesh zhuangbei_tishi4;

    public TextMesh zhuangbei_tishi5;

    public TextMesh zhuangbei_tishi6;

    public GameObject defentishi;

    public TextMesh dangqiandefen_1;

    public TextMesh zuigaodefen_1;

    public GameObject youjian_tishi;

    public GameObject lv_tishi;

    public TextMesh lv;

    public GameObject beibao_xuanzhongkuang;

    public GameObject zhandou_zhuangbeizu;

    public GameObject zhandou_daojuzu;

    public GameObject feizhandou_zhuangbeizu;

    public GameObject feizhandou_daojuzu;

    public GameObject beibaozu;

    public GameObject xingyu;

    public TextMesh xingyu_shuliang;

    public GameObject jiantou;

    /// <summary>
    /// One menu script per character, found under juese_moxing1 to juese_moxing4.
    /// </summary>
    public juesecaidan_jiaoben[] juese_caidan_jiaoben;

    /// <summary>
    /// Item slot count, set to 9 in Main. daoju_id holds the ids: 0 is empty, and 999 is a locked
    /// slot that still counts as filled.
    /// </summary>
    public int daoju_shuliang;

    public long[] daoju_id;

    /// <summary>
    /// Gear slot count, 6. tianjia_zhuangbei sends gear with no target slot to index 4, the slot
    /// zhuangbei_shuxing_diejia reads armour figures from.
    /// </summary>
    public int zhuangbei_shuliang;

    public long[] zhuangbei_id;

    /// <summary>
    /// Slot scripts for the battle and off-battle panels. The battle item slots keep a charge in
    /// hp, from 0 to 1.
    /// </summary>
    public zhuangbeifangkuai_jiaoben[] zhandouzhong_zhuangbei;

    public zhuangbeifangkuai_jiaoben[] zhandouzhong_daoju;

    public zhuangbeifangkuai_jiaoben[] feizhandou_zhuangbei;

    public zhuangbeifangkuai_jiaoben[] feizhandou_daoju;

    /// <summary>
    /// Bag size, 48. beibao_id holds the bag's ids, and beibao holds the slot scripts that Main
    /// clones.
    /// </summary>
    public int beibao_shuliang;

    public long[] beibao_id;

    public zhuangbeifangkuai_jiaoben[] beibao;

    /// <summary>
    /// Counts of filled slots, kept by hand next to the id arrays. The full checks compare these
    /// counts with the sizes instead of scanning, so every move has to update them.
    /// </summary>
    public int dangqian_zhuangbei_shuliang;

    public int dangqian_beibao_shuliang;

    public int dangqian_daoju_shuliang;

    /// <summary>
    /// Frames left before any battle item can be used again. It is set to 10 on use and counted
    /// down in Update.
    /// </summary>
    public int zhandou_daoju_cd;

    /// <summary>
    /// Last price found by jisuan_daoju_jiage.
    /// </summary>
    public int daoju_jiage;

    /// <summary>
    /// Shared by every raycast in this class; each raycast overwrites it.
    /// </summary>
    public RaycastHit hit;

    public Camera zhuangbei_xiangji;

    /// <summary>
    /// Index of the selected bag slot, which beibao_xuanzhongkuang frames.
    /// </summary>
    public int dangqianxuanzhong_bianhao;

    /// <summary>
    /// Indexed by skill number (131 to 435) and rebuilt every frame by jinengliebiao_zhuanhuan.
    /// </summary>
    public bool[] jineng_jiesuo;

    /// <summary>
    /// Skill tier per character: level / 6, capped at 5.
    /// </summary>
    public int[] juese_jineng_dengji;

    /// <summary>
    /// Skill cooldowns in frames. jineng_cd lowers them every frame with no floor, so they stay
    /// negative until a skill sets 10.
    /// </summary>
    public int jineng131_cd;

    public int jineng133_cd;

    public int jineng134_cd;

    public int jineng331_cd;

    /// <summary>
    /// Running count toward the reward jineng_434 grants for every 12.
    /// </summary>
    public int jineng434_shuliang;

    public GameObject zhandou_xuanfu;

    public GameObject zhandou_xuanfukuang;

    /// <summary>
    /// Tooltip timers: hovering sets 10, each frame takes one off, and the tooltip shrinks once the
    /// timer reaches 0.
    /// </summary>
    public int zhandouxuanfu_jishi;

    public GameObject wanfatishi_xuanfukuang;

    public GameObject leiqu_tishikuang;

    public GameObject leiqu_xuanfu;

    public GameObject leiqu_xuanfukuang;

    public int leiqu_xuanfu_jishi;

    public GameObject saolei_xuanfu;

    public GameObject saolei_xuanfukuang;

    public int saoleixuanfu_jishi;

    /// <summary>
    /// Per-skill power for each character: equipped gear plus talent, capped at 1.5, six entries
    /// each.
    /// </summary>
    public float[] niuniu_jineng;

    public float[] shine_jineng;

    public float[] nvpu_jineng;

    public float[] xingjianshi_jineng;

    public int zhuangbei_gezishuliang;

    public int jineng_shuliang;

    /// <summary>
    /// Armour resistances taken from gear slot 4, capped at 0.66.
    /// </summary>
    public float baozha;

    public float jiguang;

    public float chuanci;

    public TextMesh baozha_fangyu;

    public TextMesh jiguang_fangyu;

    public TextMesh chuanci_fangyu;

    public GameObject anniu_caidan;

    public TextMesh goumai_yaoshui_tishi;

    public TextMesh goumai_zhuangbei_tishi;

    public TextMesh dakai_tianfu_tishi;

    public TextMesh anniu_shuoming;

    public int anniu_shuoming_jishi;

    public TextMesh jinbi_tishi;

    /// <summary>
    /// Prices reset to 5000 and 1000 every frame. The button labels spell out the same figures.
    /// </summary>
    public float zhuangbei_xuyao_jinbi;

    public float yaoshui_xuyao_jinbi;

    /// <summary>
    /// Frames the bag-full popup stays at full size.
    /// </summary>
    public int tankuang_jishi;

    public bool bunengdianji;

    public virtual long to_long(long a)
    {
        return a;
    }

    public virtual int to_int(int a)
    {
        return a;
    }

    /// <summary>
    /// Random integer with both bounds included. Unity's integer Range excludes its max, so r2 + 1
    /// is passed; r(1, 4) gives 1, 2, 3 or 4.
    /// </summary>
    public virtual int r(int r1, int r2)
    {
        return UnityEngine.Random.Range(r1, r2 + 1);
    }

    /// <summary>
    /// Loads a texture by path from a Resources folder. Resources.Load gives null when no asset has
    /// that path.
    /// </summary>
    public virtual Texture huoqutietu(string tietumingzi)
    {
        return (Texture)Resources.Load(tietumingzi, typeof(Texture));
    }

    /// <summary>
    /// Equips the gear in bag slot bianhao by swapping it with the gear slot it belongs to. id is
    /// expected to be beibao_id[bianhao].
    /// </summary>
    public virtual void tianjia_zhuangbei(int bianhao, long id)
    {
        if (beibao_id[bianhao] == 0L)
        {
            return;
        }
        long jiu_id = 0L;
        // A nonzero zhuangbei_duixiang on the bag slot names the target gear slot plus 10, so 12
        // means zhuangbei_id[2]. Zero sends the gear to slot 4.
        if (beibao[bianhao].zhuangbei_duixiang != 0)
        {
            jiu_id = zhuangbei_id[beibao[bianhao].zhuangbei_duixiang - 10];
            zhuangbei_id[beibao[bianhao].zhuangbei_duixiang - 10] = id;
        }
        else
        {
            jiu_id = zhuangbei_id[4];
            zhuangbei_id[4] = id;
        }
        // The old gear takes the bag slot, so a swap leaves the bag count unchanged. The bag loses
        // an entry only when the target slot was empty.
        beibao_id[bianhao] = jiu_id;
        if (jiu_id == 0L)
        {
            dangqian_beibao_shuliang--;
        }
        youxi.tianjia_yinxiao("xuanze", 0.8f, 2f, null, gameObject, 0f, 0f, 0f);
    }

    /// <summary>
    /// Moves the id in gear slot bianhao into the first free bag slot and empties the gear slot.
    /// Does nothing if the bag is full by count or the gear slot is already empty.
    /// </summary>
    public virtual void xiexia_zhuangbei(int bianhao, long id)
    {
        if (dangqian_beibao_shuliang >= beibao_shuliang)
        {
            return;
        }
        if (zhuangbei_id[bianhao] == 0L)
        {
            return;
        }
        for (int i = 0; i < beibao_shuliang; i++)
        {
            if (beibao_id[i] == 0L)
            {
                beibao_id[i] = id;
                dangqian_beibao_shuliang++;
                break;
            }
        }
        zhuangbei_id[bianhao] = 0L;
        youxi.tianjia_yinxiao("xuanze", 0.8f, 2f, null, gameObject, 0f, 0f, 0f);
    }

    /// <summary>
    /// Moves the id in bag slot bianhao into the first free item slot. Locked slots hold 999, so
    /// the 0 test skips them.
    /// </summary>
    public virtual void tianjia_daoju(int bianhao, long id)
    {
        if (dangqian_daoju_shuliang >= daoju_shuliang)
        {
            return;
        }
        if (beibao_id[bianhao] == 0L)
        {
            return;
        }
        for (int i = 0; i < daoju_shuliang; i++)
        {
            if (daoju_id[i] == 0L)
            {
                daoju_id[i] = id;
                dangqian_daoju_shuliang++;
                break;
            }
        }
        // The count check above stands in for a free-slot check: while dangqian_daoju_shuliang
        // matches the filled slots, the loop finds a place before this clears the bag slot.
        beibao_id[bianhao] = 0L;
        dangqian_beibao_shuliang--;
        youxi.tianjia_yinxiao("xuanze", 0.8f, 2f, null, gameObject, 0f, 0f, 0f);
    }

    /// <summary>
    /// Reverse of tianjia_daoju. A locked slot (999) cannot be emptied into the bag.
    /// </summary>
    public virtual void xiexia_daoju(int bianhao, long id)
    {
        if (id == 999)
        {
            return;
        }
        if (dangqian_beibao_shuliang >= beibao_shuliang)
        {
            return;
        }
        if (daoju_id[bianhao] == 0L)
        {
            return;
        }
        for (int i = 0; i < beibao_shuliang; i++)
        {
            if (beibao_id[i] == 0L)
            {
                beibao_id[i] = id;
                dangqian_beibao_shuliang++;
                break;
            }
        }
        daoju_id[bianhao] = 0L;
        dangqian_daoju_shuliang--;
        youxi.tianjia_yinxiao("xuanze", 0.8f, 2f, null, gameObject, 0f, 0f, 0f);
    }

    /// <summary>
    /// Puts a new id into the first free bag slot. Items (above 100000 up to 1e17) go on at once to
    /// tianjia_daoju, which leaves them in the bag when the item slots are full. Gear above 1e17
    /// stays in the bag. Example: 100002 lands in the bag, then moves to the first free item slot.
    /// </summary>
    public virtual void shiqu_jinbeibao(long id)
    {
        if (dangqian_beibao_shuliang >= beibao_shuliang)
        {
            return;
        }
        if (id == 0L)
        {
            return;
        }
        for (int i = 0; i <= beibao_shuliang; i++)
        {
            if (beibao_id[i] == 0L)
            {
                beibao_id[i] = id;
                dangqian_beibao_shuliang++;
                if (id > 100000000000000000L)
                {
                }
                else if (id > 100000L)
                {
                    tianjia_daoju(i, beibao_id[i]);
                }
                break;
            }
        }
    }

    /// <summary>
    /// Uses the battle item in slot bianhao once the shared cooldown is over, if the slot's charge
    /// is full.
    /// </summary>
    public virtual void zhandouzhong_shiyongdaoju(int bianhao, long id)
    {
        if (id == 999)
        {
            return;
        }
        if (zhandou_daoju_cd <= 0)
        {
            if (id == 0)
            {
                return;
            }
            // The charge must be at least 1. Using the item empties the charge to 0 and starts the
            // 10-frame cooldown.
            if (!(zhandouzhong_daoju[bianhao].hp < 1f))
            {
                zhandou_daoju_cd = 10;
                zhandouzhong_daoju[bianhao].hp = 0f;
                youxi.fangkuaiyouxi.bofang_fangkuaiyouxiyinxiao("shiyongfangkuai");
                youxi.fangkuaiyouxi.daoju_xiaoguo((int)id);
                // Ids below 200000 are used up and leave the slot. Ids from 200000 up stay and
                // recharge through huifu_zhandou_daoju or shuaxing_teshu_daoju.
                if (!(id >= 200000))
                {
                    daoju_id[bianhao] = 0L;
                    dangqian_daoju_shuliang--;
                    youxi.jilu.congyouxizhongduqu();
                }
            }
        }
    }

    /// <summary>
    /// Fills every battle item's charge to 1.
    /// </summary>
    public virtual void chushihua_zhandou_daoju()
    {
        for (int i = 0; i < daoju_shuliang; i++)
        {
            zhandouzhong_daoju[i].hp = 1f;
        }
    }

    /// <summary>
    /// Adds charge per call, capped at 1: 0.5 for the listed ids and 0.2 for the rest. From empty,
    /// a listed item is full after 2 calls and any other after 5.
    /// </summary>
    public virtual void huifu_zhandou_daoju()
    {
        for (int i = 0; i < daoju_shuliang; i++)
        {
            if (zhandouzhong_daoju[i].id == 200001 || zhandouzhong_daoju[i].id == 200002 || zhandouzhong_daoju[i].id == 200003 || zhandouzhong_daoju[i].id == 200004 || zhandouzhong_daoju[i].id == 200005 || zhandouzhong_daoju[i].id == 200006 || zhandouzhong_daoju[i].id == 200021 || zhandouzhong_daoju[i].id == 200031 || zhandouzhong_daoju[i].id == 200041 || zhandouzhong_daoju[i].id == 200051 || zhandouzhong_daoju[i].id == 200053 || zhandouzhong_daoju[i].id == 200054 || zhandouzhong_daoju[i].id == 200055 || zhandouzhong_daoju[i].id == 200056)
            {
                zhandouzhong_daoju[i].hp += 0.5f;
            }
            else
            {
                zhandouzhong_daoju[i].hp += 0.2f;
            }
            if (!(zhandouzhong_daoju[i].hp <= 1f))
            {
                zhandouzhong_daoju[i].hp = 1f;
            }
        }
    }

    /// <summary>
    /// Refills every battle item to 1 except id 200999, which only this class's huifu_zhandou_daoju
    /// and chushihua_zhandou_daoju refill.
    /// </summary>
    public virtual void shuaxing_teshu_daoju()
    {
        for (int i = 0; i < daoju_shuliang; i++)
        {
            if (zhandouzhong_daoju[i].id != 200999)
            {
                zhandouzhong_daoju[i].hp = 1f;
            }
        }
    }

    /// <summary>
    /// Drinks a potion (100001 to 100006). It adds hp to all four characters, with no cap here: 200
    /// for the first two ids, 400 for the next two, 600 for the last two.
    /// </summary>
    public virtual void shiyong_daoju(int bianhao, long id, int leixing)
    {
        if (id < 100001 || id > 100006)
        {
            return;
        }
        if (id == 100001L)
        {
            youxi.p_shuxing[0].hp += 200f;
            youxi.p_shuxing[1].hp += 200f;
            youxi.p_shuxing[2].hp += 200f;
            youxi.p_shuxing[3].hp += 200f;
        }
        else if (id == 100002L)
        {
            youxi.p_shuxing[0].hp += 200f;
            youxi.p_shuxing[1].hp += 200f;
            youxi.p_shuxing[2].hp += 200f;
            youxi.p_shuxing[3].hp += 200f;
        }
        else if (id == 100003L)
        {
            youxi.p_shuxing[0].hp += 400f;
            youxi.p_shuxing[1].hp += 400f;
            youxi.p_shuxing[2].hp += 400f;
            youxi.p_shuxing[3].hp += 400f;
        }
        else if (id == 100004L)
        {
            youxi.p_shuxing[0].hp += 400f;
            youxi.p_shuxing[1].hp += 400f;
            youxi.p_shuxing[2].hp += 400f;
            youxi.p_shuxing[3].hp += 400f;
        }
        else if (id == 100005L)
        {
            youxi.p_shuxing[0].hp += 600f;
            youxi.p_shuxing[1].hp += 600f;
            youxi.p_shuxing[2].hp += 600f;
            youxi.p_shuxing[3].hp += 600f;
        }
        else if (id == 100006L)
        {
            youxi.p_shuxing[0].hp += 600f;
            youxi.p_shuxing[1].hp += 600f;
            youxi.p_shuxing[2].hp += 600f;
            youxi.p_shuxing[3].hp += 600f;
        }
        // Resets each character to "putong" and each character menu's zhenshu to 0.
        youxi.p_shuxing[0].zhuangtai = "putong";
        youxi.p_shuxing[1].zhuangtai = "putong";
        youxi.p_shuxing[2].zhuangtai = "putong";
        youxi.p_shuxing[3].zhuangtai = "putong";
        juese_caidan_jiaoben[0].zhenshu = 0;
        juese_caidan_jiaoben[1].zhenshu = 0;
        juese_caidan_jiaoben[2].zhenshu = 0;
        juese_caidan_jiaoben[3].zhenshu = 0;
        // leixing 1 takes the potion from an item slot and 2 from the bag. Any other value leaves
        // the id in place.
        if (leixing == 1)
        {
            daoju_id[bianhao] = 0L;
            dangqian_daoju_shuliang--;
        }
        else if (leixing == 2)
        {
            beibao_id[bianhao] = 0L;
            dangqian_beibao_shuliang--;
        }
    }

    /// <summary>
    /// Sets the sell price in daoju_jiage, which chushou_zhuangbei adds to the coin total after
    /// calling this for the id being sold.
    /// </summary>
    public virtual void jisuan_daoju_jiage(long id)
    {
        // Fixed prices for listed ids: 250 for 100002, 1001 for 100151 to 100153 and 100261, and
        // 1000 for the other listed ids.
        if (id == 100001L)
        {
            daoju_jiage = 1000;
        }
        else if (id == 100002L)
        {
            daoju_jiage = 250;
        }
        else if (id == 100003L)
        {
            daoju_jiage = 1000;
        }
        else if (id == 100004L)
        {
            daoju_jiage = 1000;
        }
        else if (id == 100005L)
        {
            daoju_jiage = 1000;
        }
        else if (id == 100006L)
        {
            daoju_jiage = 1000;
        }
        else if (id == 100021L)
        {
            daoju_jiage = 1000;
        }
        else if (id == 100022L)
        {
            daoju_jiage = 1000;
        }
        else if (id == 100031L)
        {
            daoju_jiage = 1000;
        }
        else if (id == 100032L)
        {
            daoju_jiage = 1000;
        }
        else if (id == 100041L)
        {
            daoju_jiage = 1000;
        }
        else if (id == 100042L)
        {
            daoju_jiage = 1000;
        }
        else if (id == 100051L)
        {
            daoju_jiage = 1000;
        }
        else if (id == 100052L)
        {
            daoju_jiage = 1000;
        }
        else if (id == 100053L)
        {
            daoju_jiage = 1000;
        }
        else if (id == 100054L)
        {
            daoju_jiage = 1000;
        }
        else if (id == 100055L)
        {
            daoju_jiage = 1000;
        }
        else if (id == 100056L)
        {
            daoju_jiage = 1000;
        }
        else if (id == 100151L)
        {
            daoju_jiage = 1001;
        }
        else if (id == 100152L)
        {
            daoju_jiage = 1001;
        }
        else if (id == 100153L)
        {
            daoju_jiage = 1001;
        }
        else if (id == 100161L)
        {
            daoju_jiage = 1000;
        }
        else if (id == 100162L)
        {
            daoju_jiage = 1000;
        }
        else if (id == 100163L)
        {
            daoju_jiage = 1000;
        }
        else if (id == 100164L)
        {
            daoju_jiage = 1000;
        }
        else if (id == 100165L)
        {
            daoju_jiage = 1000;
        }
        else if (id == 100211L)
        {
            daoju_jiage = 1000;
        }
        else if (id == 100212L)
        {
            daoju_jiage = 1000;
        }
        else if (id == 100213L)
        {
            daoju_jiage = 1000;
        }
        else if (id == 100214L)
        {
            daoju_jiage = 1000;
        }
        else if (id == 100215L)
        {
            daoju_jiage = 1000;
        }
        else if (id == 100261L)
        {
            daoju_jiage = 1001;
        }
        else if (id >= 200000 && id < 300000)
        {
            // Any battle item from 200000 to 299999 sells for 1.
            daoju_jiage = 1;
        }
        else
        {
            int dengji;
            // Any other id is priced as gear: 500 × 1.05^dengji, truncated and capped at 3500. The
            // cap is reached at dengji 40, where 500 × 1.05^40 ≈ 3520.
            if (id > 1500000000000000000L)
            {
                // For ids above 1.5e18, dengji is the sum of the three-digit groups at characters
                // 10, 13 and 16 of the decimal id, divided by 3, plus 1. Example: groups 030, 030
                // and 030 sum to 90; 90 / 3 + 1 = 31; 500 × 1.05^31 ≈ 2269.
                dengji = int.Parse(RuntimeServices.op_Addition(string.Empty, id).Substring(16, 3)) + int.Parse(RuntimeServices.op_Addition(string.Empty, id).Substring(13, 3)) + int.Parse(RuntimeServices.op_Addition(string.Empty, id).Substring(10, 3));
                dengji = dengji / 3 + 1;
                daoju_jiage = (int)(Mathf.Pow(1.05f, dengji) * 500f);
                if (daoju_jiage > 3500)
                {
                    daoju_jiage = 3500;
                }
            }
            else
            {
                // Other gear sums the six two-digit groups at characters 7 to 18, so the id must
                // have 19 digits. dengji is the sum / 12 + 1. Example: six groups of 10 sum to 60;
                // 60 / 12 + 1 = 6; 500 × 1.05^6 ≈ 670.
                dengji = int.Parse(RuntimeServices.op_Addition(string.Empty, id).Substring(17, 2)) + int.Parse(RuntimeServices.op_Addition(string.Empty, id).Substring(15, 2)) + int.Parse(RuntimeServices.op_Addition(string.Empty, id).Substring(13, 2)) + int.Parse(RuntimeServices.op_Addition(string.Empty, id).Substring(11, 2)) + int.Parse(RuntimeServices.op_Addition(string.Empty, id).Substring(9, 2)) + int.Parse(RuntimeServices.op_Addition(string.Empty, id).Substring(7, 2));
                dengji = dengji / 12 + 1;
                daoju_jiage = (int)(Mathf.Pow(1.05f, dengji) * 500f);
                if (daoju_jiage > 3500)
                {
                    daoju_jiage = 3500;
                }
            }
        }
    }

    /// <summary>
    /// Sells the id in a slot: leixing 0 is a gear slot, 1 an item slot, 2 a bag slot.
    /// jisuan_daoju_jiage sets the price before the slot is cleared, and the price is then added to
    /// youxi.jinbi.
    /// </summary>
    public virtual void chushou_zhuangbei(int bianhao, int leixing)
    {
        if (leixing == 0)
        {
            if (zhuangbei_id[bianhao] == 0L)
            {
                return;
            }
            jisuan_daoju_jiage(zhuangbei_id[bianhao]);
            zhuangbei_id[bianhao] = 0L;
        }
        else if (leixing == 1)
        {
            // A locked item slot cannot be sold.
            if (daoju_id[bianhao] == 999)
            {
                return;
            }
            if (daoju_id[bianhao] == 0L)
            {
                return;
            }
            jisuan_daoju_jiage(daoju_id[bianhao]);
            daoju_id[bianhao] = 0L;
            dangqian_daoju_shuliang--;
        }
        else if (leixing == 2)
        {
            if (beibao_id[bianhao] == 0L)
            {
                return;
            }
            jisuan_daoju_jiage(beibao_id[bianhao]);
            beibao_id[bianhao] = 0L;
            dangqian_beibao_shuliang--;
        }
        youxi.jinbi += daoju_jiage;
        youxi.tianjia_yinxiao("goumai_yinxiao", 0.6f, 0.8f, null, gameObject, 0f, 0f, 0f);
    }

    /// <summary>
    /// Handles one frame of mouse input through a 1000-unit raycast from the pointer on the slot
    /// camera. It does nothing during settlement or a scene switch. In battle (gk.zhuangtai
    /// "zhandouzhong") it only uses items and pauses; otherwise it moves, buys and sells.
    /// </summary>
    public virtual void shubiao_zhixing()
    {
        if (youxi.jiesuanzhong)
        {
            return;
        }
        if (youxi.gk.zhuangtai == "qiehuanchangjing")
        {
            return;
        }
        if (youxi.gk.zhuangtai == "zhandouzhong")
        {
            if (youxi.zanting)
            {
                return;
            }
            // In battle, a right click on any slot uses the item whose index equals the slot's
            // bianhao.
            if (Input.GetMouseButtonDown(1))
            {
                if (!Physics.Raycast(zhuangbei_xiangji.ScreenPointToRay(Input.mousePosition), out hit, 1000f))
                {
                    return;
                }
                if (!(hit.collider.tag == "zhuangbei"))
                {
                    return;
                }
                // The slot number is read through the UnityScript runtime's dynamic property
                // lookup on the collider's zhuangbeifangkuai_jiaoben.
                int bianhao = RuntimeServices.UnboxInt32(UnityRuntimeServices.GetProperty(hit.collider.GetComponent("zhuangbeifangkuai_jiaoben"), "bianhao"));
                zhandouzhong_shiyongdaoju(bianhao, daoju_id[bianhao]);
            }
            else
            {
                if (!Input.GetMouseButtonDown(0) || !Physics.Raycast(zhuangbei_xiangji.ScreenPointToRay(Input.mousePosition), out hit, 1000f))
                {
                    return;
                }
                // A left click on the pause button pauses. A left click on a slot uses its item,
                // as a right click does.
                if (hit.collider.tag == "zhuangbei_anniu")
                {
                    if (hit.collider.name == "zanting_anniu")
                    {
                        youxi.uigongneng.zhixing("zantingyouxi");
                        youxi.tianjia_yinxiao(youxi.qiehuan_chuangkou_yinxiao, 1f, 1f, null, gameObject, 0f, 0f, 0f);
                    }
                }
                else if (hit.collider.tag == "zhuangbei")
                {
                    int bianhao = RuntimeServices.UnboxInt32(UnityRuntimeServices.GetProperty(hit.collider.GetComponent("zhuangbeifangkuai_jiaoben"), "bianhao"));
                    zhandouzhong_shiyongdaoju(bianhao, daoju_id[bianhao]);
                }
            }
        }
        else if (Input.GetMouseButtonDown(0))
        {
            if (!Physics.Raycast(zhuangbei_xiangji.ScreenPointToRay(Input.mousePosition), out hit, 1000f))
            {
                return;
            }
            // Off battle, a left click acts by the slot's leixing. Gear or an item goes back to
            // the bag. A bag slot is selected by the first click and put on by the second.
            if (hit.collider.tag == "zhuangbei")
            {
                int bianhao = RuntimeServices.UnboxInt32(UnityRuntimeServices.GetProperty(hit.collider.GetComponent("zhuangbeifangkuai_jiaoben"), "bianhao"));
                if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(hit.collider.GetComponent("zhuangbeifangkuai_jiaoben"), "leixing"), 0))
                {
                    xiexia_zhuangbei(bianhao, zhuangbei_id[bianhao]);
                }
                else if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(hit.collider.GetComponent("zhuangbeifangkuai_jiaoben"), "leixing"), 1))
                {
                    xiexia_daoju(bianhao, daoju_id[bianhao]);
                }
                else if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(hit.collider.GetComponent("zhuangbeifangkuai_jiaoben"), "leixing"), 2))
                {
                    // Second click on the selected bag slot: gear (above 1e17) is equipped, and
                    // anything else goes to the item slots.
                    if (dangqianxuanzhong_bianhao == bianhao)
                    {
                        if (beibao_id[bianhao] > 100000000000000000L)
                        {
                            tianjia_zhuangbei(dangqianxuanzhong_bianhao, beibao_id[dangqianxuanzhong_bianhao]);
                        }
                        else
                        {
                            tianjia_daoju(dangqianxuanzhong_bianhao, beibao_id[dangqianxuanzhong_bianhao]);
                        }
                    }
                    else
                    {
                        // First click: moves the highlight frame onto this slot in x and y,
                        // keeping the frame's own z.
                        dangqianxuanzhong_bianhao = bianhao;
                        Vector3 position = beibao_xuanzhongkuang.transform.position;
                        position.x = hit.collider.gameObject.transform.position.x;
                        beibao_xuanzhongkuang.transform.position = position;
                        position = beibao_xuanzhongkuang.transform.position;
                        position.y = hit.collider.gameObject.transform.position.y;
                        beibao_xuanzhongkuang.transform.position = position;
                    }
                }
            }
            else
            {
                if (!(hit.collider.tag == "zhuangbei_anniu"))
                {
                    return;
                }
                if (hit.collider.name == "tuichu_guanka_anniu")
                {
                    // Leaving a level not yet completed lowers nandu according to nandu_cd: by 75
                    // above 10800, by 50 above 7200, by 25 above 3600, otherwise not at all.
                    // Example: nandu_cd 8000 takes off 50. nandu_fanwei then runs on the new
                    // value.
                    if (youxi.wancheng_guanka_id < youxi.dangqian_guanka_id)
                    {
                        if (youxi.nandu_cd > 10800f)
                        {
                            youxi.nandu -= 75;
                        }
                        else if (youxi.nandu_cd > 7200f)
                        {
                            youxi.nandu -= 50;
                        }
                        else if (youxi.nandu_cd > 3600f)
                        {
                            youxi.nandu -= 25;
                        }
                        youxi.nandu_fanwei();
                    }
                    // Then youxi.jilu.congyouxizhongduqu runs and the level-select window opens,
                    // whether or not nandu changed.
                    youxi.jilu.congyouxizhongduqu();
                    youxi.uigongneng.zhixing("xuanguanka_chuangkou");
                    youxi.tianjia_yinxiao(youxi.qiehuan_chuangkou_yinxiao, 1f, 1f, null, gameObject, 0f, 0f, 0f);
                }
                else if (hit.collider.name == "goumai_yaoshui_anniu")
                {
                    goumai_yaoshui();
                }
                else if (hit.collider.name == "goumai_zhuangbei_anniu")
                {
                    goumai_zhuangbei();
                }
                else if (hit.collider.name == "dakai_tianfu_anniu")
                {
                    youxi.uigongneng.zhixing("xuantianfu_chuangkou");
                    youxi.tianjia_yinxiao(youxi.qiehuan_chuangkou_yinxiao, 1f, 1f, null, gameObject, 0f, 0f, 0f);
                }
            }
        }
        else if (Input.GetMouseButtonDown(1) && Physics.Raycast(zhuangbei_xiangji.ScreenPointToRay(Input.mousePosition), out hit, 1000f) && hit.collider.tag == "zhuangbei")
        {
            // Off battle, a right click on a slot sells it. A bag slot is first selected and
            // framed, then sold.
            int bianhao = RuntimeServices.UnboxInt32(UnityRuntimeServices.GetProperty(hit.collider.GetComponent("zhuangbeifangkuai_jiaoben"), "bianhao"));
            int leixing = RuntimeServices.UnboxInt32(UnityRuntimeServices.GetProperty(hit.collider.GetComponent("zhuangbeifangkuai_jiaoben"), "leixing"));
            if (leixing == 2)
            {
                dangqianxuanzhong_bianhao = bianhao;
                Vector3 position = beibao_xuanzhongkuang.transform.position;
                position.x = beibao[dangqianxuanzhong_bianhao].gameObject.transform.position.x;
                beibao_xuanzhongkuang.transform.position = position;
                position = beibao_xuanzhongkuang.transform.position;
                position.y = beibao[dangqianxuanzhong_bianhao].gameObject.transform.position.y;
                beibao_xuanzhongkuang.transform.position = position;
            }
            chushou_zhuangbei(bianhao, leixing);
        }
    }

    /// <summary>
    /// Resets every slot script with id 0, its leixing (0 gear, 1 item, 2 bag) and its index. It
    /// then selects bag slot 0 and frames it, so the slot arrays and the cloned bag must already
    /// exist.
    /// </summary>
    public virtual void chushihua_zhuangbeifangkuai()
    {
        for (int i = 0; i < zhuangbei_shuliang; i++)
        {
            feizhandou_zhuangbei[i].chushihua(0L, 0, i);
        }
        for (int j = 0; j < daoju_shuliang; j++)
        {
            feizhandou_daoju[j].chushihua(0L, 1, j);
        }
        for (int k = 0; k < zhuangbei_shuliang; k++)
        {
            zhandouzhong_zhuangbei[k].chushihua(0L, 0, k);
        }
        for (int l = 0; l < daoju_shuliang; l++)
        {
            zhandouzhong_daoju[l].chushihua(0L, 1, l);
        }
        for (int m = 0; m < beibao_shuliang; m++)
        {
            beibao[m].chushihua(0L, 2, m);
        }
        dangqianxuanzhong_bianhao = 0;
        Vector3 position = beibao_xuanzhongkuang.transform.position;
        position.x = beibao[0].gameObject.transform.position.x;
        beibao_xuanzhongkuang.transform.position = position;
        position = beibao_xuanzhongkuang.transform.position;
        position.y = beibao[0].gameObject.transform.position.y;
        beibao_xuanzhongkuang.transform.position = position;
    }

    public virtual void Update()
    {
        // Prices are reset before the labels and clicks that use them.
        zhuangbei_xuyao_jinbi_jisuan();
        yaoshui_xuyao_jinbi_jisuan();
        xianshi_anniu_tishi();
        jinengliebiao_zhuanhuan();
        // Challenge mode shows the wave (zhandou_id is zero-based, hence + 1) and the score;
        // otherwise it shows the stage level. Texts exist for yuyanid 0 to 4, and any other value
        // leaves lv unchanged.
        if (youxi.gk.tiaozhan)
        {
            if (youxi.yuyanid == 0)
            {
                lv.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("当前波数: ", youxi.gk.zhandou_id + 1), "                 \t得分: "), to_int((int)youxi.defen));
            }
            else if (youxi.yuyanid == 1)
            {
                lv.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Current wave: ", youxi.gk.zhandou_id + 1), "    \t\t\tScore: "), to_int((int)youxi.defen));
            }
            else if (youxi.yuyanid == 2)
            {
                lv.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("現在の敵の波: ", youxi.gk.zhandou_id + 1), "                得点: "), to_int((int)youxi.defen));
            }
            else if (youxi.yuyanid == 3)
            {
                lv.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Текущее количество волну: ", youxi.gk.zhandou_id + 1), "   \tфракция: "), to_int((int)youxi.defen));
            }
            else if (youxi.yuyanid == 4)
            {
                lv.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("파도의 현재 양: ", youxi.gk.zhandou_id + 1), "              점수:"), to_int((int)youxi.defen));
            }
        }
        else if (youxi.yuyanid == 0)
        {
            lv.text = RuntimeServices.op_Addition("关卡Lv.", youxi.dangqian_guanka_id);
        }
        else if (youxi.yuyanid == 1)
        {
            lv.text = RuntimeServices.op_Addition("Stage Lv.", youxi.dangqian_guanka_id);
        }
        else if (youxi.yuyanid == 2)
        {
            lv.text = RuntimeServices.op_Addition("ステージ Lv.", youxi.dangqian_guanka_id);
        }
        else if (youxi.yuyanid == 3)
        {
            lv.text = RuntimeServices.op_Addition("соревнование Lv.", youxi.dangqian_guanka_id);
        }
        else if (youxi.yuyanid == 4)
        {
            lv.text = RuntimeServices.op_Addition("게임 무대 Lv.", youxi.dangqian_guanka_id);
        }
        xingyu_shuliang.text = RuntimeServices.op_Addition("x ", (long)youxi.xingyu);
        jinbi_tishi.text = RuntimeServices.op_Addition("$ x ", (long)youxi.jinbi);
        // Clicks run before the item cooldown tick, so a use on this frame sets zhandou_daoju_cd
        // to 10 and it reads 9 by the end of the frame.
        shubiao_zhixing();
        jineng_cd();
        if (zhandou_daoju_cd > 0)
        {
            zhandou_daoju_cd--;
        }
        // Stats are stacked again every frame, so a change to the gear slots shows on the next
        // Update.
        zhuangbei_shuxing_diejia();
        xianshi_hujiashuxing();
        yincang_duihuakuang();
        // Each show call comes before its hide call. A hover sets the timer to 10 and the hide
        // step takes it to 9 in the same frame, so the tooltip stays up while the pointer stays.
        xianshi_zhandouxuanfu();
        yincang_zhandouxuanfu();
        yincang_tankuang_beibaoman();
        // During settlement the battle tooltip, subtitle and bag popup still animate. The
        // off-battle and minefield tooltips and the button note stop updating.
        if (youxi.jiesuanzhong)
        {
            return;
        }
        xianshi_saoleixuanfu();
        yincang_saoleixuanfu();
        yincang_anniu_shuoming();
        xianshi_leiquxuanfu();
        yincang_leiquxuanfu();
    }

    /// <summary>
    /// Shows the level-select panel and sets zhuangtai to "xuanguan". The stage level label is
    /// hidden.
    /// </summary>
    public virtual void xuanguankazhong_xianshi()
    {
        zhuangbei_xiangji.gameObject.SetActive(true);
        feizhandou_zhuangbeizu.SetActive(true);
        feizhandou_daojuzu.SetActive(true);
        beibaozu.SetActive(true);
        juese_caidan.SetActive(true);
        zhuangbei_diban.SetActive(true);
        saolei_xuanfu.SetActive(true);
        diren_duihua_cd = 0;
        lv.gameObject.SetActive(false);
        // The bag-full popup is activated but scaled to 0.001, so it stays invisible until
        // xianshi_tankuang_beibaoman scales it to 1.
        Vector3 localScale = beibaoman_tankuangtishi.transform.localScale;
        localScale.x = 0.001f;
        beibaoman_tankuangtishi.transform.localScale = localScale;
        localScale = beibaoman_tankuangtishi.transform.localScale;
        localScale.y = 0.001f;
        beibaoman_tankuangtishi.transform.localScale = localScale;
        beibaoman_tankuangtishi.SetActive(true);
        xingyu.SetActive(true);
        anniu_caidan.gameObject.SetActive(true);
        jinbi_tishi.gameObject.SetActive(true);
        zhuangtai = "xuanguan";
    }

    /// <summary>
    /// Turns on the battle panels and sets zhuangtai to "zhandou". Nothing here deactivates the
    /// off-battle panels.
    /// </summary>
    public virtual void xianshi_zhandou()
    {
        zhuangbei_xiangji.gameObject.SetActive(true);
        zhandou_zhuangbeizu.SetActive(true);
        zhandou_daojuzu.SetActive(true);
        zhandou_diban.SetActive(true);
        zanting_anniu.SetActive(true);
        zhandou_xuanfu.SetActive(true);
        fangkuai_kucun_tubiao.SetActive(true);
        fangkuai_kucun_tishi.SetActive(true);
        diren_duihua_cd = 0;
        lv.gameObject.SetActive(true);
        zhuangtai = "zhandou";
    }

    /// <summary>
    /// The map shows the level-select panel plus the stage level, the leave button and the map's
    /// hints. Any zhuangtai but "xuanguan" sends the talent window's back button to the map.
    /// </summary>
    public virtual void xianshi_feizhandou()
    {
        xuanguankazhong_xianshi();
        lv.gameObject.SetActive(true);
        tuichu_guanka_anniu.SetActive(true);
        youjian_tishi.SetActive(true);
        wanfatishi_xuanfukuang.SetActive(true);
        leiqu_tishikuang.SetActive(true);
        leiqu_xuanfu.SetActive(true);
        // Set last, so it replaces the "xuanguan" that xuanguankazhong_xianshi wrote.
        zhuangtai = "feizhandou";
    }

    /// <summary>
    /// Deactivates the panels, camera, tooltips and buttons of both modes. zhuangtai keeps its
    /// value.
    /// </summary>
    public virtual void zhuangbei_yincang()
    {
        zhandou_zhuangbeizu.SetActive(false);
        zhandou_daojuzu.SetActive(false);
        feizhandou_zhuangbeizu.SetActive(false);
        feizhandou_daojuzu.SetActive(false);
        beibaozu.SetActive(false);
        zhandou_juese.SetActive(false);
        juese_caidan.SetActive(false);
        zhuangbei_diban.SetActive(false);
        zhandou_diban.SetActive(false);
        zhuangbei_xiangji.gameObject.SetActive(false);
        saolei_xuanfu.SetActive(false);
        zhandou_xuanfu.SetActive(false);
        wanfatishi_xuanfukuang.SetActive(false);
        leiqu_tishikuang.SetActive(false);
        tuichu_guanka_anniu.SetActive(false);
        zanting_anniu.SetActive(false);
        youjian_tishi.SetActive(false);
        leiqu_xuanfu.SetActive(false);
        beibaoman_tankuangtishi.SetActive(false);
        xingyu.SetActive(false);
        jiantou.SetActive(false);
        anniu_caidan.gameObject.SetActive(false);
        fangkuai_kucun_tubiao.SetActive(false);
        fangkuai_kucun_tishi.SetActive(false);
        jinbi_tishi.gameObject.SetActive(false);
    }

    public virtual void jineng_cd()
    {
        jineng131_cd--;
        jineng133_cd--;
        jineng134_cd--;
        jineng331_cd--;
    }

    /// <summary>
    /// The chance grows with character 0's missing hp: gailv = (100 − hp%) × 0.3, and r(1, 100)
    /// must roll below it. Example: at 40% hp, gailv is 18 and rolls 1 to 17 win, a 17% chance. At
    /// full hp it never fires.
    /// </summary>
    public virtual void jineng_131()
    {
        if (jineng_jiesuo[131] && jineng131_cd <= 0)
        {
            int gailv = (int)((100f - youxi.p_shuxing[0].hp / youxi.p_shuxing[0].zuidahp * 100f) * 0.3f);
            if (r(1, 100) < gailv)
            {
                // Adds fangkuai 92 with r(1, 4) and 0 as the other arguments, then blocks the
                // skill for 10 frames.
                youxi.fangkuaiyouxi.tianjia_fangkuai(92, r(1, 4), 0);
                jineng131_cd = 10;
            }
        }
    }

    /// <summary>
    /// Same chance as jineng_131, with no cooldown.
    /// </summary>
    public virtual void jineng_132()
    {
        if (jineng_jiesuo[132])
        {
            int gailv = (int)((100f - youxi.p_shuxing[0].hp / youxi.p_shuxing[0].zuidahp * 100f) * 0.3f);
            if (r(1, 100) < gailv)
            {
                youxi.fangkuaiyouxi.tianjia_fangkuai(92, r(1, 4), 0);
            }
        }
    }

    public virtual void jineng_133()
    {
        if (jineng_jiesuo[133] && jineng133_cd <= 0)
        {
            // Fires only below 50% hp: ewai_shijian = 50 − hp%, and 60 more is added to
            // hudun_shijian. Example: at 30% hp, 20 + 60 = 80.
            int ewai_shijian = (int)((50f - youxi.p_shuxing[0].hp / youxi.p_shuxing[0].zuidahp * 100f) * 1f);
            if (ewai_shijian > 0)
            {
                youxi.p_shuxing[0].hudun_shijian += ewai_shijian + 60;
                jineng133_cd = 10;
            }
        }
    }

    public virtual void jineng_134()
    {
        if (jineng_jiesuo[134] && jineng134_cd <= 0)
        {
            // Same rule as jineng_133, adding to weilifanbei_shijian.
            int ewai_shijian = (int)((50f - youxi.p_shuxing[0].hp / youxi.p_shuxing[0].zuidahp * 100f) * 1f);
            if (ewai_shijian > 0)
            {
                youxi.p_shuxing[0].weilifanbei_shijian += ewai_shijian + 60;
                jineng134_cd = 10;
            }
        }
    }

    public virtual void jineng_135()
    {
        if (jineng_jiesuo[135])
        {
            // Multiplies character 0's max hp by 1.25 on each call, so calls compound: two calls
            // give 1.5625 times.
            youxi.p_shuxing[0].zuidahp *= 1.25f;
        }
    }

    public virtual void jineng_231()
    {
        // r(0, 99) is always below 100, so once the skill is unlocked it fires on every call. The
        // other "< 100" rolls below behave the same way.
        if (jineng_jiesuo[231] && r(0, 99) < 100)
        {
            youxi.fangkuaiyouxi.tianjia_fangkuai(92, r(1, 4), 1);
        }
    }

    public virtual void jineng_232()
    {
        if (jineng_jiesuo[232] && r(0, 99) < 100)
        {
            youxi.fangkuaiyouxi.tianjia_fangkuai(92, r(1, 4), 1);
        }
    }

    public virtual void jineng_233(int jineng_id)
    {
        // r(1, 100) < 10 wins on 1 to 9, a 9% chance. The passed jineng_id becomes the last
        // argument.
        if (jineng_jiesuo[233] && r(1, 100) < 10)
        {
            youxi.fangkuaiyouxi.tianjia_fangkuai(92, r(1, 4), jineng_id);
        }
    }

    public virtual void jineng_235()
    {
        // 9% chance. The last argument is 2105 or 2106 at random.
        if (jineng_jiesuo[235] && r(1, 100) < 10)
        {
            youxi.fangkuaiyouxi.tianjia_fangkuai(92, r(1, 4), r(2105, 2106));
        }
    }

    public virtual void jineng_331()
    {
        if (jineng_jiesuo[331] && jineng331_cd <= 0)
        {
            // 4% chance (rolls 1 to 4), followed by a 10-frame cooldown.
            if (r(1, 100) < 5)
            {
                youxi.fangkuaiyouxi.tianjia_fangkuai(92, r(1, 4), 2);
                jineng331_cd = 10;
            }
        }
    }

    public virtual void jineng_332()
    {
        if (jineng_jiesuo[332])
        {
            // Picks the character with the lowest hp to max hp ratio; on ties the lower index
            // wins. It then calls shuachu_liaoji2 with x from −1250 to −1150, y from 80 to 300, a
            // quarter of that character's max hp, and the character's index.
            int zuidi_juese = 0;
            if (r(0, 99) < 100)
            {
                for (int i = 0; i < 3; i++)
                {
                    if (!(youxi.p_shuxing[i + 1].hp / youxi.p_shuxing[i + 1].zuidahp >= youxi.p_shuxing[zuidi_juese].hp / youxi.p_shuxing[zuidi_juese].zuidahp))
                    {
                        zuidi_juese = i + 1;
                    }
                }
                youxi.shuachu_liaoji2(r(-1250, -1150), r(80, 300), (int)(youxi.p_shuxing[zuidi_juese].zuidahp * 0.25f), zuidi_juese);
            }
        }
    }

    public virtual void jineng_333()
    {
        if (jineng_jiesuo[333] && r(0, 99) < 100)
        {
            // Gives tianjia_weilibuff(1200) to one of the four characters at random.
            youxi.p_shuxing[r(0, 3)].tianjia_weilibuff(1200);
        }
    }

    public virtual void jineng_334()
    {
        if (jineng_jiesuo[334] && r(0, 99) < 100)
        {
            // Gives tianjia_gongsubuff(1200) to one of the four characters at random.
            youxi.p_shuxing[r(0, 3)].tianjia_gongsubuff(1200);
        }
    }

    public virtual void jineng_335()
    {
        if (jineng_jiesuo[335] && r(0, 99) < 100)
        {
            // Adds 50 hp to character 2, with no cap here.
            youxi.p_shuxing[2].hp += 50f;
        }
    }

    public virtual void jineng_431()
    {
        if (jineng_jiesuo[431] && r(0, 99) < 100)
        {
            // Adds four fangkuai 92, each with last argument 3.
            youxi.fangkuaiyouxi.tianjia_fangkuai(92, r(1, 4), 3);
            youxi.fangkuaiyouxi.tianjia_fangkuai(92, r(1, 4), 3);
            youxi.fangkuaiyouxi.tianjia_fangkuai(92, r(1, 4), 3);
            youxi.fangkuaiyouxi.tianjia_fangkuai(92, r(1, 4), 3);
        }
    }

    public virtual void jineng_432()
    {
        // 14% chance (rolls 1 to 14).
        if (jineng_jiesuo[432] && r(1, 100) < 15)
        {
            youxi.fangkuaiyouxi.tianjia_fangkuai(92, r(1, 4), 3);
        }
    }

    public virtual void jineng_433()
    {
        if (jineng_jiesuo[433] && r(0, 99) < 100)
        {
            // Character 3 gets tianjia_gongsubuff(240).
            youxi.p_shuxing[3].tianjia_gongsubuff(240);
        }
    }

    public virtual void jineng_434(int shuliang)
    {
        if (!jineng_jiesuo[434])
        {
            return;
        }
        // Adds shuliang to a running sum; when the sum reaches 12, 12 is taken off and
        // jiangli_daoju runs. Example: 10 then 5 gives 15, one reward and 3 carried. Only one
        // reward is paid per call, so a sum of 30 pays once and carries 18.
        jineng434_shuliang += shuliang;
        if (jineng434_shuliang < 12)
        {
            return;
        }
        jineng434_shuliang -= 12;
        if (r(0, 99) < 100)
        {
            youxi.fangkuaiyouxi.jiangli_daoju();
        }
    }

    /// <summary>
    /// Shows the subtitle image of the line being played. guaiwuduihua sets the timer to -1000
    /// when the line ends.
    /// </summary>
    public virtual void xianshi_duihua_zimu(string wenjianming)
    {
        // Keeps the subtitle at full size for 1000 frames before yincang_duihuakuang may shrink
        // it.
        diren_duihua_cd = 1000;
        Vector3 localScale = diren_duihua_zimu.transform.localScale;
        localScale.x = 1f;
        localScale.y = 1f;
        diren_duihua_zimu.transform.localScale = localScale;
        ((Renderer)diren_duihua_zimu.GetComponent(typeof(Renderer))).material.mainTexture = huoqutietu("duihua_zimu/" + youxi.yuyanid + "/" + wenjianming);
    }

    /// <summary>
    /// Once the timer is at or below 0, scales the subtitle by 0.75 each frame until its x is 0.001
    /// or less. From 1 that takes 25 frames, since 0.75^24 ≈ 0.001004.
    /// </summary>
    public virtual void yincang_duihuakuang()
    {
        diren_duihua_cd--;
        if (diren_duihua_cd <= 0 && !(diren_duihua_zimu.transform.localScale.x <= 0.001f))
        {
            Vector3 localScale = diren_duihua_zimu.transform.localScale;
            localScale.x = localScale.x * 0.75f;
            diren_duihua_zimu.transform.localScale = localScale;
            localScale = diren_duihua_zimu.transform.localScale;
            localScale.y = localScale.y * 0.75f;
            diren_duihua_zimu.transform.localScale = localScale;
        }
    }

    /// <summary>
    /// The picture of an id: gear (above 1e17) by its icon number, the id's digits 2 to 4; an
    /// item by its id; nothing for an empty slot (0).
    /// </summary>
    public virtual Texture wupin_tietu(long id)
    {
        if (id > 100000000000000000L)
        {
            // The path is zhuangbei/ plus the three icon digits; for an item it is daoju/ plus the
            // whole id.
            return huoqutietu("zhuangbei/" + (string.Empty + id).Substring(1, 3));
        }
        if (id != 0L)
        {
            return huoqutietu("daoju/" + id);
        }
        return null;
    }

    /// <summary>
    /// The tooltip picture of an id in the current language: gear by its icon number, an item by
    /// its id.
    /// </summary>
    public virtual Texture xuanfu_tietu(long id)
    {
        return huoqutietu("zhuangbei_xuanfu/" + youxi.yuyanid + "/" + (id > 100000000000000000L ? (string.Empty + id).Substring(1, 3) : string.Empty + id));
    }

    /// <summary>
    /// The filled slot under the pointer, with the tooltip xuanfu put over it at full size; null
    /// when the pointer is on no filled slot.
    /// </summary>
    public virtual zhuangbeifangkuai_jiaoben xianshi_gezi_xuanfu(GameObject xuanfu)
    {
        if (!Physics.Raycast(zhuangbei_xiangji.ScreenPointToRay(Input.mousePosition), out hit, 1000f) || hit.collider.tag != "zhuangbei")
        {
            return null;
        }
        zhuangbeifangkuai_jiaoben gezi = (zhuangbeifangkuai_jiaoben)hit.collider.GetComponent("zhuangbeifangkuai_jiaoben");
        if (gezi.id == 0L)
        {
            return null;
        }
        // Only x and y follow the slot; the tooltip keeps its own z.
        Vector3 position = xuanfu.transform.position;
        position.x = gezi.transform.position.x;
        position.y = gezi.transform.position.y;
        xuanfu.transform.position = position;
        Vector3 localScale = xuanfu.transform.localScale;
        localScale.x = 1f;
        localScale.y = 1f;
        xuanfu.transform.localScale = localScale;
        return gezi;
    }

    /// <summary>
    /// In battle, hovering a filled slot shows the picture for its id beside it. Called every
    /// frame, so the timer only runs out once the pointer leaves.
    /// </summary>
    public virtual void xianshi_zhandouxuanfu()
    {
        // Works only while zhuangtai is "zhandou"; xianshi_saoleixuanfu handles every other mode.
        if (zhuangtai != "zhandou")
        {
            return;
        }
        zhuangbeifangkuai_jiaoben gezi = xianshi_gezi_xuanfu(zhandou_xuanfu);
        if (gezi == null)
        {
            return;
        }
        zhandouxuanfu_jishi = 10;
        ((Renderer)zhandou_xuanfukuang.GetComponent(typeof(Renderer))).material.mainTexture = xuanfu_tietu(gezi.id);
    }

    /// <summary>
    /// After the timer runs out, halves the battle tooltip each frame until its x is 0.001 or less.
    /// From 1 that is 10 halvings (1/1024).
    /// </summary>
    public virtual void yincang_zhandouxuanfu()
    {
        zhandouxuanfu_jishi--;
        if (zhandouxuanfu_jishi <= 0 && !(zhandou_xuanfu.transform.localScale.x <= 0.001f))
        {
            Vector3 localScale = zhandou_xuanfu.transform.localScale;
            localScale.x = localScale.x * 0.5f;
            zhandou_xuanfu.transform.localScale = localScale;
            localScale = zhandou_xuanfu.transform.localScale;
            localScale.y = localScale.y * 0.5f;
            zhandou_xuanfu.transform.localScale = localScale;
        }
    }

    /// <summary>
    /// Hovering the minefield hint box explains the current minefield shape.
    /// </summary>
    public virtual void xianshi_leiquxuanfu()
    {
        // A hover counts only when the raycast's collider object is leiqu_tishikuang itself. The
        // texture path picks the language and youxi.jinengshu.leiqu_xingzhuang.
        if (!Physics.Raycast(zhuangbei_xiangji.ScreenPointToRay(Input.mousePosition), out hit, 1000f) || hit.collider.gameObject != leiqu_tishikuang)
        {
            return;
        }
        leiqu_xuanfu_jishi = 10;
        Vector3 localScale = leiqu_xuanfu.transform.localScale;
        localScale.x = 1f;
        localScale.y = 1f;
        leiqu_xuanfu.transform.localScale = localScale;
        ((Renderer)leiqu_xuanfukuang.GetComponent(typeof(Renderer))).material.mainTexture = huoqutietu("leiqu_xuanfu/" + youxi.yuyanid + "/" + youxi.jinengshu.leiqu_xingzhuang);
    }

    /// <summary>
    /// This hide step has no lower stop. After the timer runs out the scale keeps shrinking by 0.85
    /// every frame, toward 0.
    /// </summary>
    public virtual void yincang_leiquxuanfu()
    {
        leiqu_xuanfu_jishi--;
        if (leiqu_xuanfu_jishi > 0)
        {
            return;
        }
        Vector3 localScale = leiqu_xuanfu.transform.localScale;
        localScale.x = localScale.x * 0.85f;
        leiqu_xuanfu.transform.localScale = localScale;
        localScale = leiqu_xuanfu.transform.localScale;
        localScale.y = localScale.y * 0.85f;
        leiqu_xuanfu.transform.localScale = localScale;
    }

    /// <summary>
    /// Off battle, hovering a filled slot shows its picture (gear by icon number) and its figures:
    /// a weapon's six skill powers or an armour's three resistances.
    /// </summary>
    public virtual void xianshi_saoleixuanfu()
    {
        if (zhuangtai == "zhandou")
        {
            return;
        }
        zhuangbeifangkuai_jiaoben gezi = xianshi_gezi_xuanfu(saolei_xuanfu);
        if (gezi == null)
        {
            return;
        }
        saoleixuanfu_jishi = 10;
        TextMesh[] tishi = new TextMesh[] { zhuangbei_tishi1, zhuangbei_tishi2, zhuangbei_tishi3, zhuangbei_tishi4, zhuangbei_tishi5, zhuangbei_tishi6 };
        for (int i = 0; i < 6; i++)
        {
            tishi[i].text = string.Empty;
        }
        if (gezi.id > 1500000000000000000L)
        {
            // Percentages are floored: 0.456 shows +45%.
            tishi[0].text = "+" + Mathf.Floor(gezi.baozha * 100f) + "%";
            tishi[1].text = "+" + Mathf.Floor(gezi.jiguang * 100f) + "%";
            tishi[2].text = "+" + Mathf.Floor(gezi.chuanci * 100f) + "%";
        }
        else if (gezi.id > 100000000000000000L)
        {
            for (int j = 0; j < 6; j++)
            {
                // The int cast truncates, which for positive powers matches the floor above: 0.378
                // shows +37%.
                tishi[j].text = "+" + to_int((int)(gezi.juese_jineng[j] * 100f)) + "%";
            }
        }
        ((Renderer)saolei_xuanfukuang.GetComponent(typeof(Renderer))).material.mainTexture = xuanfu_tietu(gezi.id);
    }

    public virtual void yincang_saoleixuanfu()
    {
        saoleixuanfu_jishi--;
        if (saoleixuanfu_jishi <= 0 && !(saolei_xuanfu.transform.localScale.x <= 0.001f))
        {
            Vector3 localScale = saolei_xuanfu.transform.localScale;
            localScale.x = localScale.x * 0.5f;
            saolei_xuanfu.transform.localScale = localScale;
            localScale = saolei_xuanfu.transform.localScale;
            localScale.y = localScale.y * 0.5f;
            saolei_xuanfu.transform.localScale = localScale;
        }
    }

    /// <summary>
    /// Builds each character's six skill powers from gear slot i (for character i) plus that
    /// character's tianfu_jineng_weili, capping each at 1.5. Example: 0.9 from gear and 0.8 from
    /// talents give 1.7, kept as 1.5. It reads the off-battle gear slot scripts, not zhuangbei_id.
    /// </summary>
    public virtual void zhuangbei_shuxing_diejia()
    {
        for (int i = 0; i < jineng_shuliang; i++)
        {
            niuniu_jineng[i] = feizhandou_zhuangbei[0].juese_jineng[i] + youxi.p_shuxing[0].tianfu_jineng_weili[i];
            shine_jineng[i] = feizhandou_zhuangbei[1].juese_jineng[i] + youxi.p_shuxing[1].tianfu_jineng_weili[i];
            nvpu_jineng[i] = feizhandou_zhuangbei[2].juese_jineng[i] + youxi.p_shuxing[2].tianfu_jineng_weili[i];
            xingjianshi_jineng[i] = feizhandou_zhuangbei[3].juese_jineng[i] + youxi.p_shuxing[3].tianfu_jineng_weili[i];
            if (!(niuniu_jineng[i] <= 1.5f))
            {
                niuniu_jineng[i] = 1.5f;
            }
            if (!(shine_jineng[i] <= 1.5f))
            {
                shine_jineng[i] = 1.5f;
            }
            if (!(nvpu_jineng[i] <= 1.5f))
            {
                nvpu_jineng[i] = 1.5f;
            }
            if (!(xingjianshi_jineng[i] <= 1.5f))
            {
                xingjianshi_jineng[i] = 1.5f;
            }
        }
        // Armour figures come from gear slot 4 only and are capped at 0.66.
        baozha = feizhandou_zhuangbei[4].baozha;
        jiguang = feizhandou_zhuangbei[4].jiguang;
        chuanci = feizhandou_zhuangbei[4].chuanci;
        if (!(baozha < 0.66f))
        {
            baozha = 0.66f;
        }
        if (!(jiguang < 0.66f))
        {
            jiguang = 0.66f;
        }
        if (!(chuanci < 0.66f))
        {
            chuanci = 0.66f;
        }
        // The menus and characters refresh only after all fields above are set for this frame.
        for (int j = 0; j < 4; j++)
        {
            juese_caidan_jiaoben[j].xianshi_juesejineng();
            youxi.p_shuxing[j].juese_shuxing_diejia();
        }
    }

    /// <summary>
    /// Colours each resistance yellow at the 0.66 cap and white below it, and prints it as a
    /// floored percentage without a % sign.
    /// </summary>
    public virtual void xianshi_hujiashuxing()
    {
        if (!(baozha < 0.66f))
        {
            baozha_fangyu.color = Color.yellow;
        }
        else
        {
            baozha_fangyu.color = Color.white;
        }
        if (!(jiguang < 0.66f))
        {
            jiguang_fangyu.color = Color.yellow;
        }
        else
        {
            jiguang_fangyu.color = Color.white;
        }
        if (!(chuanci < 0.66f))
        {
            chuanci_fangyu.color = Color.yellow;
        }
        else
        {
            chuanci_fangyu.color = Color.white;
        }
        baozha_fangyu.text = RuntimeServices.op_Addition("+", Mathf.Floor(baozha * 100f));
        jiguang_fangyu.text = RuntimeServices.op_Addition("+", Mathf.Floor(jiguang * 100f));
        chuanci_fangyu.text = RuntimeServices.op_Addition("+", Mathf.Floor(chuanci * 100f));
    }

    /// <summary>
    /// Rebuilds the skill unlocks from character levels every frame. Character j owns skills 100 ×
    /// j + 131 to 100 × j + 135, opened at levels 36, 42, 48, 54 and 60. Example: character 2 at
    /// level 50 opens 331, 332 and 333.
    /// </summary>
    public virtual void jinengliebiao_zhuanhuan()
    {
        // Clears all 20 flags first, so a lowered level locks skills again.
        for (int i = 0; i < 5; i++)
        {
            jineng_jiesuo[131 + i] = false;
            jineng_jiesuo[231 + i] = false;
            jineng_jiesuo[331 + i] = false;
            jineng_jiesuo[431 + i] = false;
        }
        for (int j = 0; j < 4; j++)
        {
            if (youxi.p_shuxing[j].dengji >= 36)
            {
                jineng_jiesuo[100 * j + 131] = true;
            }
            if (youxi.p_shuxing[j].dengji >= 42)
            {
                jineng_jiesuo[100 * j + 132] = true;
            }
            if (youxi.p_shuxing[j].dengji >= 48)
            {
                jineng_jiesuo[100 * j + 133] = true;
            }
            if (youxi.p_shuxing[j].dengji >= 54)
            {
                jineng_jiesuo[100 * j + 134] = true;
            }
            if (youxi.p_shuxing[j].dengji >= 60)
            {
                jineng_jiesuo[100 * j + 135] = true;
            }
        }
        // The tier is level / 6 with integer division, capped at 5: level 20 gives 3, and every
        // level from 30 up gives 5. Entry 4 is never written here.
        juese_jineng_dengji[0] = youxi.p_shuxing[0].dengji / 6;
        if (juese_jineng_dengji[0] > 5)
        {
            juese_jineng_dengji[0] = 5;
        }
        juese_jineng_dengji[1] = youxi.p_shuxing[1].dengji / 6;
        if (juese_jineng_dengji[1] > 5)
        {
            juese_jineng_dengji[1] = 5;
        }
        juese_jineng_dengji[2] = youxi.p_shuxing[2].dengji / 6;
        if (juese_jineng_dengji[2] > 5)
        {
            juese_jineng_dengji[2] = 5;
        }
        juese_jineng_dengji[3] = youxi.p_shuxing[3].dengji / 6;
        if (juese_jineng_dengji[3] > 5)
        {
            juese_jineng_dengji[3] = 5;
        }
    }

    /// <summary>
    /// Copies the saved gear, item and bag ids from youxi.jilu, using this object's slot counts as
    /// the sizes.
    /// </summary>
    public virtual void duqu_jilu()
    {
        for (int i = 0; i < zhuangbei_shuliang; i++)
        {
            zhuangbei_id[i] = youxi.jilu.jilu_zhuangbei[i];
        }
        for (int j = 0; j < daoju_shuliang; j++)
        {
            daoju_id[j] = youxi.jilu.jilu_daoju[j];
        }
        for (int k = 0; k < beibao_shuliang; k++)
        {
            beibao_id[k] = youxi.jilu.jilu_beibao[k];
        }
        // The saved fill counts are taken as they are, not recounted from the ids.
        dangqian_daoju_shuliang = (int)youxi.jilu.jilu_daoju_shuliang;
        dangqian_beibao_shuliang = (int)youxi.jilu.jilu_beibao_shuliang;
        dangqian_zhuangbei_shuliang = (int)youxi.jilu.jilu_zhuangbei_shuliang;
    }

    /// <summary>
    /// Finds the button menu and its three labels and its note under this object.
    /// </summary>
    public virtual void chushihua_anniu_caidan()
    {
        anniu_caidan = gameObject.transform.FindChild("anniu_caidan").gameObject;
        goumai_yaoshui_tishi = (TextMesh)anniu_caidan.transform.FindChild("goumai_yaoshui_tishi").gameObject.GetComponent(typeof(TextMesh));
        goumai_zhuangbei_tishi = (TextMesh)anniu_caidan.transform.FindChild("goumai_zhuangbei_tishi").gameObject.GetComponent(typeof(TextMesh));
        dakai_tianfu_tishi = (TextMesh)anniu_caidan.transform.FindChild("dakai_tianfu_tishi").gameObject.GetComponent(typeof(TextMesh));
        anniu_shuoming = (TextMesh)anniu_caidan.transform.FindChild("anniu_shuoming").gameObject.GetComponent(typeof(TextMesh));
    }

    /// <summary>
    /// The labels hard-code the 1000 and 5000 prices; keep them in step with
    /// yaoshui_xuyao_jinbi_jisuan and zhuangbei_xuyao_jinbi_jisuan.
    /// </summary>
    public virtual void xianshi_anniu_tishi()
    {
        if (youxi.yuyanid == 0)
        {
            goumai_yaoshui_tishi.text = "购买药水\n($ x 1000)";
            goumai_zhuangbei_tishi.text = "购买装备\n($ x 5000)";
            dakai_tianfu_tishi.text = "天赋";
        }
        else if (youxi.yuyanid == 1)
        {
            goumai_yaoshui_tishi.text = "Buy potion\n($ x 1000)";
            goumai_zhuangbei_tishi.text = "Buy equipment\n($ x 5000)";
            dakai_tianfu_tishi.text = "Talent";
        }
        else if (youxi.yuyanid == 2)
        {
            goumai_yaoshui_tishi.text = "ポーションを買う\n($ x 1000)";
            goumai_zhuangbei_tishi.text = "装備を買う\n($ x 5000)";
            dakai_tianfu_tishi.text = "天賦";
        }
        else if (youxi.yuyanid == 3)
        {
            goumai_yaoshui_tishi.text = "Купить зелье\n($ x 1000)";
            goumai_zhuangbei_tishi.text = "Купить оснащение\n($ x 5000)";
            dakai_tianfu_tishi.text = "талант";
        }
        else if (youxi.yuyanid == 4)
        {
            goumai_yaoshui_tishi.text = "물약 구매\n($ x 1000)";
            goumai_zhuangbei_tishi.text = "장비 구매\n($ x 5000)";
            dakai_tianfu_tishi.text = "천부";
        }
    }

    /// <summary>
    /// Clears the button note once its timer reaches 0; the timer keeps going below 0 after that.
    /// </summary>
    public virtual void yincang_anniu_shuoming()
    {
        anniu_shuoming_jishi--;
        if (anniu_shuoming_jishi <= 0)
        {
            anniu_shuoming.text = string.Empty;
        }
    }

    public virtual void zhuangbei_xuyao_jinbi_jisuan()
    {
        zhuangbei_xuyao_jinbi = 5000f;
    }

    /// <summary>
    /// With a full bag the popup shows and nothing is charged. Otherwise, with at least 5000 coins,
    /// one roll in three buys armour from diaoluo_hujia and the rest buy a weapon from
    /// diaoluo_wuqi. The level is from wancheng_guanka_id to wancheng_guanka_id + 3; example:
    /// completed level 10 gives 10 to 13. With too few coins nothing happens.
    /// </summary>
    public virtual void goumai_zhuangbei()
    {
        zhuangbei_xuyao_jinbi_jisuan();
        if (dangqian_beibao_shuliang >= beibao_shuliang)
        {
            xianshi_tankuang_beibaoman();
        }
        else
        {
            if (!(youxi.jinbi < zhuangbei_xuyao_jinbi))
            {
                if (r(1, 3) == 1)
                {
                    shiqu_jinbeibao(youxi.jiesuan_shengli.diaoluo_hujia(r(youxi.wancheng_guanka_id, youxi.wancheng_guanka_id + 3)));
                }
                else
                {
                    shiqu_jinbeibao(youxi.jiesuan_shengli.diaoluo_wuqi(r(youxi.wancheng_guanka_id, youxi.wancheng_guanka_id + 3)));
                }
                youxi.tianjia_yinxiao("goumai_yinxiao", 0.6f, 1f, null, gameObject, 0f, 0f, 0f);
                youxi.jinbi -= zhuangbei_xuyao_jinbi;
            }
            zhuangbei_xuyao_jinbi_jisuan();
        }
    }

    public virtual void yaoshui_xuyao_jinbi_jisuan()
    {
        yaoshui_xuyao_jinbi = 1000f;
    }

    /// <summary>
    /// Same checks, at a 1000-coin price. A diaoluo_daoju item comes with a chance of
    /// wancheng_guanka_id / 2 + 1 percent: completed level 20 gives 11, so rolls 1 to 11 win. Any
    /// other roll gives 100002, which shiqu_jinbeibao then moves to a free item slot if there is
    /// one.
    /// </summary>
    public virtual void goumai_yaoshui()
    {
        yaoshui_xuyao_jinbi_jisuan();
        if (dangqian_beibao_shuliang >= beibao_shuliang)
        {
            xianshi_tankuang_beibaoman();
        }
        else
        {
            if (!(youxi.jinbi < yaoshui_xuyao_jinbi))
            {
                if (r(1, 100) <= youxi.wancheng_guanka_id / 2 + 1)
                {
                    shiqu_jinbeibao((long)youxi.jiesuan_shengli.diaoluo_daoju(youxi.wancheng_guanka_id));
                }
                else
                {
                    shiqu_jinbeibao(100002L);
                }
                youxi.tianjia_yinxiao("goumai_yinxiao", 0.6f, 1f, null, gameObject, 0f, 0f, 0f);
                youxi.jinbi -= yaoshui_xuyao_jinbi;
            }
            yaoshui_xuyao_jinbi_jisuan();
        }
    }

    /// <summary>
    /// The bag-full popup stays at full size for two seconds before it shrinks.
    /// </summary>
    public virtual void xianshi_tankuang_beibaoman()
    {
        tankuang_jishi = 120;
        Vector3 localScale = beibaoman_tankuangtishi.transform.localScale;
        localScale.x = 1f;
        localScale.y = 1f;
        beibaoman_tankuangtishi.transform.localScale = localScale;
    }

    /// <summary>
    /// After the timer runs out, shrinks the popup by 0.8 each frame with no lower stop.
    /// </summary>
    public virtual void yincang_tankuang_beibaoman()
    {
        tankuang_jishi--;
        if (tankuang_jishi > 0)
        {
            return;
        }
        Vector3 localScale = beibaoman_tankuangtishi.transform.localScale;
        localScale.x = localScale.x * 0.8f;
        beibaoman_tankuangtishi.transform.localScale = localScale;
        localScale = beibaoman_tankuangtishi.transform.localScale;
        localScale.y = localScale.y * 0.8f;
        beibaoman_tankuangtishi.transform.localScale = localScale;
    }

    /// <summary>
    /// Opens item slots 6, 7 and 8 as challenges 0, 1 and 2 are done. A slot still holding 999 is
    /// set to 0 and the item count drops, since the locked slot counted as filled.
    /// </summary>
    public virtual void jiesuo_gezi()
    {
        for (int i = 0; i < 3; i++)
        {
            if (youxi.jilu.wancheng_tiaozhan[i] == 1 && daoju_id[i + 6] == 999L)
            {
                daoju_id[i + 6] = 0L;
                dangqian_daoju_shuliang--;
            }
        }
        // Then hands out id 200999 once. If neither the item slots nor the bag hold it,
        // shiqu_jinbeibao puts it in the bag and moves it on to a free item slot.
        for (int j = 0; j < daoju_shuliang; j++)
        {
            if (daoju_id[j] == 200999)
            {
                return;
            }
        }
        for (int k = 0; k < beibao_shuliang; k++)
        {
            if (beibao_id[k] == 200999)
            {
                return;
            }
        }
        shiqu_jinbeibao(200999L);
    }

    /// <summary>
    /// Sets the object up: finds youxi and every child by path, sizes and fills the slot arrays,
    /// clones the bag and resets the counters. Most methods here index these arrays and references.
    /// </summary>
    public virtual void Main()
    {
        youxi = (youxi_jiaoben)GameObject.Find("youxi").GetComponent("youxi_jiaoben");
        diren_duihua_zimu = GameObject.Find("diren_duihua_zimu");
        diren_duihua_cd = 0;
        zhandou_juese = gameObject.transform.FindChild("zhandou_juese").gameObject;
        juese_caidan = gameObject.transform.FindChild("juese_caidan").gameObject;
        zhuangbei_diban = gameObject.transform.FindChild("zhuangbei_diban").gameObject;
        zhandou_diban = gameObject.transform.FindChild("zhandou_diban").gameObject;
        tuichu_guanka_anniu = gameObject.transform.FindChild("tuichu_guanka_anniu").gameObject;
        zanting_anniu = gameObject.transform.FindChild("zanting_anniu").gameObject;
        fangkuai_kucun_tubiao = gameObject.transform.FindChild("fangkuai_kucun_tubiao").gameObject;
        fangkuai_kucun_tishi = gameObject.transform.FindChild("zhuangbei_xiangji/fangkuai_kucun_tishi").gameObject;
        fangkuai_kucun = gameObject.transform.FindChild("zhuangbei_xiangji/fangkuai_kucun_tishi/fangkuai_kucun").gameObject;
        // Places the stock icon and its hint at fixed local positions.
        Vector3 localPosition = fangkuai_kucun_tubiao.transform.localPosition;
        localPosition.x = 42f;
        fangkuai_kucun_tubiao.transform.localPosition = localPosition;
        localPosition = fangkuai_kucun_tubiao.transform.localPosition;
        localPosition.y = -39f;
        fangkuai_kucun_tubiao.transform.localPosition = localPosition;
        localPosition = fangkuai_kucun_tishi.transform.localPosition;
        localPosition.x = 56.2f;
        fangkuai_kucun_tishi.transform.localPosition = localPosition;
        localPosition = fangkuai_kucun_tishi.transform.localPosition;
        localPosition.y = -10.3f;
        fangkuai_kucun_tishi.transform.localPosition = localPosition;
        beibaoman_tankuangtishi = gameObject.transform.FindChild("beibaoman_tankuangtishi").gameObject;
        zhuangbei_tishi1 = (TextMesh)gameObject.transform.FindChild("saolei_xuanfu/zhuangbei_tishi1").gameObject.GetComponent(typeof(TextMesh));
        zhuangbei_tishi2 = (TextMesh)gameObject.transform.FindChild("saolei_xuanfu/zhuangbei_tishi2").gameObject.GetComponent(typeof(TextMesh));
        zhuangbei_tishi3 = (TextMesh)gameObject.transform.FindChild("saolei_xuanfu/zhuangbei_tishi3").gameObject.GetComponent(typeof(TextMesh));
        zhuangbei_tishi4 = (TextMesh)gameObject.transform.FindChild("saolei_xuanfu/zhuangbei_tishi4").gameObject.GetComponent(typeof(TextMesh));
        zhuangbei_tishi5 = (TextMesh)gameObject.transform.FindChild("saolei_xuanfu/zhuangbei_tishi5").gameObject.GetComponent(typeof(TextMesh));
        zhuangbei_tishi6 = (TextMesh)gameObject.transform.FindChild("saolei_xuanfu/zhuangbei_tishi6").gameObject.GetComponent(typeof(TextMesh));
        defentishi = gameObject.transform.FindChild("defentishi").gameObject;
        dangqiandefen_1 = (TextMesh)gameObject.transform.FindChild("defentishi/dangqiandefen_1").gameObject.GetComponent(typeof(TextMesh));
        zuigaodefen_1 = (TextMesh)gameObject.transform.FindChild("defentishi/zuigaodefen_1").gameObject.GetComponent(typeof(TextMesh));
        youjian_tishi = gameObject.transform.FindChild("youjian_tishi").gameObject;
        lv_tishi = gameObject.transform.FindChild("lv_tishi").gameObject;
        lv = (TextMesh)gameObject.transform.FindChild("lv_tishi/lv").gameObject.GetComponent(typeof(TextMesh));
        beibao_xuanzhongkuang = gameObject.transform.FindChild("beibao/beibao_xuanzhongkuang").gameObject;
        zhandou_zhuangbeizu = gameObject.transform.FindChild("zhandouzhong_zhuangbei").gameObject;
        zhandou_daojuzu = gameObject.transform.FindChild("zhandouzhong_daoju").gameObject;
        feizhandou_zhuangbeizu = gameObject.transform.FindChild("feizhandou_zhuangbei").gameObject;
        feizhandou_daojuzu = gameObject.transform.FindChild("feizhandou_daoju").gameObject;
        beibaozu = gameObject.transform.FindChild("beibao").gameObject;
        xingyu = gameObject.transform.FindChild("xingyu").gameObject;
        xingyu_shuliang = (TextMesh)gameObject.transform.FindChild("xingyu/xingyu_shuliang").gameObject.GetComponent(typeof(TextMesh));
        jiantou = gameObject.transform.FindChild("jiantou").gameObject;
        juese_caidan_jiaoben = new juesecaidan_jiaoben[4];
        for (int i = 0; i < 4; i++)
        {
            juese_caidan_jiaoben[i] = (juesecaidan_jiaoben)gameObject.transform.FindChild(RuntimeServices.op_Addition("juese_caidan/juese_moxing", i + 1)).gameObject.GetComponent("juesecaidan_jiaoben");
        }
        // 9 item slots, 6 gear slots and 48 bag slots. The panel children must carry the matching
        // indexes in their names, as in zhuangbei_0 and daoju_0.
        daoju_shuliang = 9;
        daoju_id = new long[daoju_shuliang];
        zhuangbei_shuliang = 6;
        zhuangbei_id = new long[zhuangbei_shuliang];
        zhandouzhong_zhuangbei = new zhuangbeifangkuai_jiaoben[zhuangbei_shuliang];
        for (int j = 0; j < zhuangbei_shuliang; j++)
        {
            zhandouzhong_zhuangbei[j] = (zhuangbeifangkuai_jiaoben)gameObject.transform.FindChild(RuntimeServices.op_Addition("zhandouzhong_zhuangbei/zhuangbei_", j)).gameObject.GetComponent("zhuangbeifangkuai_jiaoben");
        }
        zhandouzhong_daoju = new zhuangbeifangkuai_jiaoben[daoju_shuliang];
        for (int k = 0; k < daoju_shuliang; k++)
        {
            zhandouzhong_daoju[k] = (zhuangbeifangkuai_jiaoben)gameObject.transform.FindChild(RuntimeServices.op_Addition("zhandouzhong_daoju/daoju_", k)).gameObject.GetComponent("zhuangbeifangkuai_jiaoben");
        }
        feizhandou_zhuangbei = new zhuangbeifangkuai_jiaoben[zhuangbei_shuliang];
        for (int l = 0; l < zhuangbei_shuliang; l++)
        {
            feizhandou_zhuangbei[l] = (zhuangbeifangkuai_jiaoben)gameObject.transform.FindChild(RuntimeServices.op_Addition("feizhandou_zhuangbei/zhuangbei_", l)).gameObject.GetComponent("zhuangbeifangkuai_jiaoben");
        }
        feizhandou_daoju = new zhuangbeifangkuai_jiaoben[daoju_shuliang];
        for (int m = 0; m < daoju_shuliang; m++)
        {
            feizhandou_daoju[m] = (zhuangbeifangkuai_jiaoben)gameObject.transform.FindChild(RuntimeServices.op_Addition("feizhandou_daoju/daoju_", m)).gameObject.GetComponent("zhuangbeifangkuai_jiaoben");
        }
        beibao_shuliang = 48;
        beibao_id = new long[beibao_shuliang];
        beibao = new zhuangbeifangkuai_jiaoben[beibao_shuliang];
        // Bag slot 0 exists in the scene. Slots 1 to 47 are clones placed downward in rows of 8,
        // 4.5 units apart; example: n = 9 sits at column 1, row 1, offset (4.5, −4.5).
        for (int n = 1; n < beibao_shuliang; n++)
        {
            beibao[0] = (zhuangbeifangkuai_jiaoben)gameObject.transform.FindChild("beibao/beibao_0").gameObject.GetComponent("zhuangbeifangkuai_jiaoben");
            GameObject gezi = (GameObject)UnityEngine.Object.Instantiate(beibao[0].gameObject, beibao[0].transform.position + new Vector3(n % 8, (float)(-n / 8), 0f) * 4.5f, beibao[0].transform.rotation);
            gezi.name = RuntimeServices.op_Addition("beibao_", n);
            gezi.transform.parent = gameObject.transform.FindChild("beibao").gameObject.transform;
            beibao[n] = (zhuangbeifangkuai_jiaoben)gezi.gameObject.GetComponent("zhuangbeifangkuai_jiaoben");
        }
        dangqian_zhuangbei_shuliang = 0;
        dangqian_daoju_shuliang = 0;
        zhuangbei_xiangji = (Camera)gameObject.transform.FindChild("zhuangbei_xiangji").GetComponent(typeof(Camera));
        // Runs only after the bag is built and beibao_xuanzhongkuang is found, since it frames bag
        // slot 0.
        chushihua_zhuangbeifangkuai();
        // 1000 entries cover skill numbers up to 435.
        jineng_jiesuo = new bool[1000];
        juese_jineng_dengji = new int[5];
        jineng131_cd = 0;
        jineng133_cd = 0;
        jineng134_cd = 0;
        jineng331_cd = 0;
        jineng434_shuliang = 0;
        zhandou_xuanfu = gameObject.transform.FindChild("zhandou_xuanfu").gameObject;
        zhandou_xuanfukuang = gameObject.transform.FindChild("zhandou_xuanfu/zhandou_xuanfukuang").gameObject;
        wanfatishi_xuanfukuang = gameObject.transform.FindChild("wanfatishi_xuanfukuang").gameObject;
        leiqu_tishikuang = gameObject.transform.FindChild("leiqu_tishikuang").gameObject;
        leiqu_xuanfu = gameObject.transform.FindChild("leiqu_xuanfu").gameObject;
        leiqu_xuanfukuang = gameObject.transform.FindChild("leiqu_xuanfu/leiqu_xuanfukuang").gameObject;
        saolei_xuanfu = gameObject.transform.FindChild("saolei_xuanfu").gameObject;
        saolei_xuanfukuang = gameObject.transform.FindChild("saolei_xuanfu/saolei_xuanfukuang").gameObject;
        niuniu_jineng = new float[6];
        shine_jineng = new float[6];
        nvpu_jineng = new float[6];
        xingjianshi_jineng = new float[6];
        zhuangbei_gezishuliang = 6;
        // Six skill powers per character, matching the float arrays above.
        jineng_shuliang = 6;
        baozha_fangyu = (TextMesh)gameObject.transform.FindChild("juese_caidan/fangyu_leixing/baozha_fangyu/baozha_shuzhi").gameObject.GetComponent(typeof(TextMesh));
        jiguang_fangyu = (TextMesh)gameObject.transform.FindChild("juese_caidan/fangyu_leixing/jiguang_fangyu/jiguang_shuzhi").gameObject.GetComponent(typeof(TextMesh));
        chuanci_fangyu = (TextMesh)gameObject.transform.FindChild("juese_caidan/fangyu_leixing/chuanci_fangyu/chuanci_shuzhi").gameObject.GetComponent(typeof(TextMesh));
        chushihua_anniu_caidan();
        jinbi_tishi = (TextMesh)gameObject.transform.FindChild("jinbi_tishi").GetComponent(typeof(TextMesh));
        bunengdianji = false;
    }

    public zhuangbei_jiaoben()
    {
    }

}
