/*
 * Runs a stage-select window with three pages (a row of stage icons, a challenge page and a shop
 * of capsule draws) and a main menu, all driven by mouse raycasts through the window's own camera.
 * Main looks up the shared game object "youxi" and the page objects, then chushihua_diyici clones
 * the stage and item icons from template children and opens the stage page; Update relies on all
 * of this setup. Each frame Update handles a left click, grows or shrinks the hover panels, eases
 * the stage row toward the selected stage and rewrites the labels in the language given by
 * youxi.yuyanid. Gold, progress, bag and challenge state all live on youxi, which this window
 * reads and updates or hands control to.
 */
using UnityEngine;



[System.Serializable]
public partial class xuanguanka_chuangkou_jiaoben : MonoBehaviour
{

	
	
    /// <summary>
    /// Shared game state found by name in Main; every gate, cost check, purchase and label in this
    /// window reads or writes through it, so it must be set before chushihua_diyici or Update run.
    /// </summary>
    public youxi_jiaoben youxi;
    public uigongneng_jiaoben uigongneng;
    /// <summary>
    /// Used for every raycast in this window (clicks, item hover, help hover); Main fills it from
    /// the child named Camera.
    /// </summary>
    public Camera  cam;

    public float xuyao_jinbi   = 0;
    /// <summary>
    /// Price of each of the five capsule tiers, indexed 0 to 4 for buttons mainiudan_anniu_1 to _5.
    /// A click needs youxi.jinbi to be at least this, and the price is truncated to int when
    /// charged, so 1500.9 costs 1500. The shop labels read indexes 0 to 4 every frame, so five
    /// entries are needed.
    /// </summary>
    public float[] niudan_xuyao_jinbi;
    /// <summary>
    /// Completed-stage threshold per capsule tier, with the same indexing: tier k opens once
    /// youxi.wancheng_guanka_id reaches entry k-1, and the shop labels show it. Five entries are
    /// needed here too.
    /// </summary>
    public int[] jinru_xianzhi_dengji;
    /// <summary>
    /// Thresholds for the challenge buttons: entries 0 to 2 gate tiaozhan_anniu_0 to _2 and entry 3
    /// gates tiaozhan_anniu_99, so four entries are read. The challenge labels show the same
    /// values.
    /// </summary>
    public int[] jinru_tiaozhan_dengji;


    //---------------------------------------------------------------------------------------------------
    //菜单选择框
    //---------------------------------------------------------------------------------------------------
    public GameObject  caidan_xuanzhongkuang;

    //---------------------------------------------------------------------------------------------------
    //关卡
    //---------------------------------------------------------------------------------------------------
    public int        xuanzhong_guanka_id ;
    /// <summary>
    /// Set to the page object's name by each xianshi_..._caidan method when it opens that page.
    /// </summary>
    public string     dangqian_caidan;
    /// <summary>
    /// Stage page, found in chushihua_guanka_liebiao and then hidden or shown by the page-switch
    /// methods.
    /// </summary>
    public GameObject guanka_caidan;//关卡菜单
    //关卡列表参数
    public int          guanka_liebiao_kuan;     //长度
    /// <summary>
    /// chushihua_guanka_liebiao sets this to 1 and the width to 36, so all stages sit in one row.
    /// </summary>
    public int          guanka_liebiao_gao;      //高度
    /// <summary>
    /// Width times height, 36; it sizes the icon array and caps the selected stage id in chushihua.
    /// </summary>
    public int          guanka_shuliang;         //关卡数
    /// <summary>
    /// Entry s is the icon for stage s+1, so stage id n is at index n-1. The icon's child collider
    /// is renamed to the plain number s+1, and that name is what a click parses into
    /// xuanzhong_guanka_id.
    /// </summary>
    public GameObject[] guanka_liebiao;         //用于scroll的关卡表
    /// <summary>
    /// Parent of the stage icons; qiehuan_xuanzhong_guanka slides it sideways toward the spot where
    /// the selected icon's local x is cancelled out.
    /// </summary>
    public GameObject   guanka_liebiao_zu;      //scroll列表组GameObject
    //新手帮助
    public GameObject   xinshou_bangzhu;
    /// <summary>
    /// Frames left before the help panel starts shrinking. It is reset to 10 while the pointer is
    /// over the help button and is decremented every frame, so it goes negative when idle.
    /// </summary>
    public int          xinshou_bangzhu_cd;
    //---------------------------------------------------------------------------------------------------
    //挑战
    //---------------------------------------------------------------------------------------------------
    public GameObject   tiaozhan_caidan;          //挑战菜单
    /// <summary>
    /// Shop page, found in chushihua_teshu_daoju_liebiao; the capsule labels and the hover-box
    /// lookup use paths under it.
    /// </summary>
    public GameObject   shangdian_caidan;         //商店菜单

    //-------------------
    //商店菜单
    //-------------------
    //特殊道具列表
    public GameObject   teshu_daoju_zu;         //scroll列表组GameObject
    /// <summary>
    /// Set to 35 in chushihua_teshu_daoju_liebiao, matching the 35 icon placements that follow
    /// there.
    /// </summary>
    public int          teshu_daoju_shuliang;   //道具数
    /// <summary>
    /// All 35 clones share the name teshu_daoju_liebiao_tubiao, so a hovered icon is identified by
    /// comparing GameObject references, not names.
    /// </summary>
    public GameObject[] teshu_daoju_liebiao;    //用于scroll的道具表
    /// <summary>
    /// Item id per icon, parallel to teshu_daoju_liebiao; xianshi_xuanfukuang reads it to pick the
    /// hover picture.
    /// </summary>
    public int[]        teshu_daoju_id;         //每个图标的道具id
    //选中物品 选中框
    public GameObject   teshu_daoju_xuanfukuang;//悬浮框
    /// <summary>
    /// Backing quad of the hover box; its texture is swapped to the hovered item's picture.
    /// </summary>
    public GameObject   xuanfu_diban;           //选中框 底板
    /// <summary>
    /// Frames left before the hover box shrinks, following the same 10-frame pattern as
    /// xinshou_bangzhu_cd.
    /// </summary>
    public int          xuanfu_jishi = 0;       //计时器
    //---------------------------------------------------------------------------------------------------
    //设置 - 取int，用于存档
    public long to_long(long a)
    {
        // Returns its argument unchanged; used where an item number is passed to the bag.
        return a;
    }		
    public  int to_int(int a)
    {
        // Also returns its argument unchanged; it wraps the truncated capsule price and the best
        // score.
        return a;
    }



	//--------------------------------------------------------------------------
	//加载图片
    public Texture huoqutietu(string tietumingzi)
	{	
		// Loads a Texture from a Resources folder by path; Resources.Load returns null when
		// nothing matches, and the cast then gives null.
		return (Texture)Resources.Load(tietumingzi,typeof(Texture));	
	}	
    //--------------------------------------------------------------------------
    //修改文字
    public TextMesh xiugai_wenzi(string a)
    {
        // Finds a child by a slash-separated path relative to this window and returns its
        // TextMesh. Every label write goes through here; a missing path makes Find return null and
        // the GetComponent call throw.
        return (TextMesh)gameObject.transform.Find(a).GetComponent(typeof(TextMesh));
    }


    //---------------------------------------------------------------------------------------------------
    //唤醒
    //---------------------------------------------------------------------------------------------------
    public void Main()
    {
        // youxi must be set first, because the item-list setup run from chushihua_diyici asks
        // youxi.zhuangbei for icon textures.
        youxi = (youxi_jiaoben)GameObject.Find("youxi").GetComponent("youxi_jiaoben");
        // The window's own camera; its raycasts reach the buttons under this window.
        cam = (Camera)gameObject.transform.FindChild("Camera").GetComponent(typeof(Camera));
        // yincang_caidan (run by chushihua_diyici) hides this page, and nothing else sets it.
        tiaozhan_caidan = gameObject.transform.FindChild("tiaozhan_caidan").gameObject;
        // Called last, so the youxi reference, the camera and the challenge page lookup are in
        // place for the list setup and the first page switch.
        chushihua_diyici();
    }

    //---------------------------------------------------------------------------------------------------
    //第一次初始化
    //---------------------------------------------------------------------------------------------------
    public void chushihua_diyici()
    {
        //关卡列表
        chushihua_guanka_liebiao();
        //道具列表
        chushihua_teshu_daoju_liebiao();
        // Must follow both list setups and Main's challenge-page lookup, because it first hides
        // all three pages and would reach an unset field if run earlier. It opens the stage page
        // as the starting page.
        xianshi_guanka_caidan();
        chushihua_zhucaidan();
        // Must follow chushihua_teshu_daoju_liebiao, which sets shangdian_caidan, the parent
        // searched for the hover box.
        chushihua_xuanfukuang();

    }

    /// <summary>
    /// Finds the menu highlight frame under zhucaidan; the three page buttons in shubiao_zhixing
    /// move it.
    /// </summary>
    public void chushihua_zhucaidan()
    {
        caidan_xuanzhongkuang = gameObject.transform.FindChild("zhucaidan/caidan_xuanzhongkuang").gameObject;
        
    }







    //---------------------------------------------------------------------------------------------------
    //按钮
    //---------------------------------------------------------------------------------------------------
    public void shubiao_zhixing()
    {
        //按下左键瞬间
        if (Input.GetMouseButtonDown(0))
        {
            // Handles one click per press: only on the frame the left button goes down, and only
            // the nearest collider within 1000 units of the window camera counts. The chain below
            // compares that collider's name, and unknown names fall through to the last branch.
            RaycastHit hit = new RaycastHit();
            //摄像机发射点到鼠标坐标发出光线
            if (Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit, 1000))
            {
                // Clicks on the help button and on shop icons return at once. Those objects react
                // only to hover, and listing them here keeps their names away from the final
                // branch that parses a stage number.
                if (hit.collider.name == "xinshou_tishi_anniu")
                {
                    return;
                }
                else if (hit.collider.name == "fanhui_kaishi_anniu")
                {
                    // Returns to the start menu through the UI switcher and plays the
                    // window-switch sound.
                    youxi.uigongneng.zhixing("kaishicaidan");
                    youxi.tianjia_yinxiao(youxi.qiehuan_chuangkou_yinxiao, 1, 1, null, gameObject, 0, 0, 0);
                }
                else if (hit.collider.name == "jinru_tiaozhan_anniu")
                {
                    // A full bag blocks entering the challenge and shows the bag-full popup;
                    // otherwise challenge 0 starts.
                    if (youxi.zhuangbei.dangqian_beibao_shuliang >= youxi.zhuangbei.beibao_shuliang)///背包满了
                    {
                        youxi.zhuangbei.xianshi_tankuang_beibaoman();
                    }
                    else
                    {
                        youxi.gk.jinrutiaozhan(0);
                    }
                }
                else if (hit.collider.name == "jinru_saolei_anniu")
                {
                    // Starts a new game at the selected 1-based stage id, then switches the UI to
                    // the play screen.
                    youxi.kaiqixinyouxi(xuanzhong_guanka_id);
                    youxi.uigongneng.zhixing("jinru_saoleijiemian");
                    youxi.tianjia_yinxiao(youxi.qiehuan_chuangkou_yinxiao, 1, 1, null, gameObject, 0, 0, 0);
                }
                else if (hit.collider.name == "tiaozhan_caidan_anniu")
                {
                    xianshi_tiaozhan_caidan();
                    // The page buttons switch the page, then move the highlight to the clicked
                    // button's world position and play the switch sound.
                    caidan_xuanzhongkuang.transform.transform.position = hit.collider.gameObject.transform.transform.position;
                    youxi.tianjia_yinxiao(youxi.qiehuan_chuangkou_yinxiao, 1, 1, null, gameObject, 0, 0, 0);
                }
                else if (hit.collider.name == "shangdian_caidan_anniu")
                {
                    xianshi_shangdian_caidan();
                    caidan_xuanzhongkuang.transform.transform.position = hit.collider.gameObject.transform.transform.position;
                    youxi.tianjia_yinxiao(youxi.qiehuan_chuangkou_yinxiao, 1, 1, null, gameObject, 0, 0, 0);
                }
                else if (hit.collider.name == "guanka_caidan_anniu")
                {
                    xianshi_guanka_caidan();
                    caidan_xuanzhongkuang.transform.transform.position = hit.collider.gameObject.transform.transform.position;
                    youxi.tianjia_yinxiao(youxi.qiehuan_chuangkou_yinxiao, 1, 1, null, gameObject, 0, 0, 0);
                }
                else if (hit.collider.name == "mainiudan_anniu_1")
                {
                    // Capsule tiers 1 to 5 follow one pattern: tier k needs
                    // youxi.wancheng_guanka_id of at least jinru_xianzhi_dengji[k-1] and gold of
                    // at least niudan_xuyao_jinbi[k-1]. Failing either check does nothing and
                    // gives no sound or message. The random item is drawn as the argument, before
                    // mai_niudan checks the bag.
                    if (youxi.wancheng_guanka_id >= jinru_xianzhi_dengji[0])
                    {
                        //土豆
                        if (youxi.jinbi >= niudan_xuyao_jinbi[0])
                        {
                            // For example, a price of 800.0 becomes 800, and a random tier-1 item
                            // number goes to mai_niudan.
                            mai_niudan(youxi.suiji_teshu_daoju1(), to_int((int)niudan_xuyao_jinbi[0]));
                        }
                    }
                }
                else if (hit.collider.name == "mainiudan_anniu_2")
                {
                    if (youxi.wancheng_guanka_id >= jinru_xianzhi_dengji[1])
                    {
                        //生菜
                        if (youxi.jinbi >= niudan_xuyao_jinbi[1])
                        {
                            mai_niudan(youxi.suiji_teshu_daoju2(), to_int((int)niudan_xuyao_jinbi[1]));
                        }
                    }
                }
                else if (hit.collider.name == "mainiudan_anniu_3")
                {
                    if (youxi.wancheng_guanka_id >= jinru_xianzhi_dengji[2])
                    {
                        //番茄
                        if (youxi.jinbi >= niudan_xuyao_jinbi[2])
                        {
                            mai_niudan(youxi.suiji_teshu_daoju3(), to_int((int)niudan_xuyao_jinbi[2]));
                        }
                    }
                }
                else if (hit.collider.name == "mainiudan_anniu_4")
                {
                    if (youxi.wancheng_guanka_id >= jinru_xianzhi_dengji[3])
                    {
                        //洋葱
                        if (youxi.jinbi >= niudan_xuyao_jinbi[3])
                        {
                            mai_niudan(youxi.suiji_teshu_daoju4(), to_int((int)niudan_xuyao_jinbi[3]));
                        }
                    }
                }
                else if (hit.collider.name == "mainiudan_anniu_5")
                {
                    if (youxi.wancheng_guanka_id >= jinru_xianzhi_dengji[4])
                    {
                        //如来
                        if (youxi.jinbi >= niudan_xuyao_jinbi[4])
                        {
                            // Tier 5 uses index 4, the last entry that both arrays need.
                            mai_niudan(youxi.suiji_teshu_daoju5(), to_int((int)niudan_xuyao_jinbi[4]));
                        }
                    }
                }
                else if (hit.collider.name == "shoucangpin_anniu")
                {
                    // Opens the collection window with the switch sound.
                    youxi.uigongneng.zhixing("shoucang_chuangkou");
                    youxi.tianjia_yinxiao(youxi.qiehuan_chuangkou_yinxiao, 1, 1, null, gameObject, 0, 0, 0);

                }
                else if (hit.collider.name == "teshu_daoju_liebiao_tubiao")
                {
                    return;
                }
                else if (hit.collider.name == "tiaozhan_anniu_0")
                {
                    // Challenges 0 to 2 use thresholds 0 to 2, and nothing happens below the
                    // threshold; the bag is not checked on these buttons.
                    if (youxi.wancheng_guanka_id >= jinru_tiaozhan_dengji[0])
                        youxi.gk.jinrutiaozhan(0);
                }
                else if (hit.collider.name == "tiaozhan_anniu_1")
                {
                    if (youxi.wancheng_guanka_id >= jinru_tiaozhan_dengji[1])
                        youxi.gk.jinrutiaozhan(1);
                }
                else if (hit.collider.name == "tiaozhan_anniu_2")
                {
                    if (youxi.wancheng_guanka_id >= jinru_tiaozhan_dengji[2])
                        youxi.gk.jinrutiaozhan(2);
                }
                else if (hit.collider.name == "tiaozhan_anniu_99")
                {
                    // The infinite challenge passes id 99 to jinrutiaozhan but reads threshold
                    // index 3.
                    if (youxi.wancheng_guanka_id >= jinru_tiaozhan_dengji[3])
                        youxi.gk.jinrutiaozhan(99);
                }
                else
                {
                    // Any other name is taken as a stage icon, whose collider was renamed to its
                    // stage number, so "7" selects stage 7. The sound plays before the parse, and
                    // a name that is not a number makes int.Parse throw a FormatException.
                    youxi.tianjia_yinxiao("qiehuan_guanka", 1, 1, null, gameObject, 0, 0, 0);
                    xuanzhong_guanka_id = int.Parse(hit.collider.name);
                }
            }
        }
    }





    //---------------------------------------------------------------------------------------------------
    //买扭蛋
    //---------------------------------------------------------------------------------------------------
    public  void mai_niudan(int bianhao,int jinbi)
    {
        // With a full bag the popup shows and no gold is charged.
        if (youxi.zhuangbei.dangqian_beibao_shuliang >= youxi.zhuangbei.beibao_shuliang)///背包满了
        {
            youxi.zhuangbei.xianshi_tankuang_beibaoman();
        }
        else
        {
            // Gold is taken first. The caller has already checked that gold covers the untruncated
            // price, and the charged integer is never above that price.
            youxi.jinbi = youxi.jinbi - jinbi;
            // Adds the item to the bag, widened to long by to_long.
            youxi.zhuangbei.shiqu_jinbeibao(to_long(bianhao));

            //---------------------------------------------------
            youxi.uigongneng.zhixing("niudan_chuangkou");
            youxi.uigongneng.niudan_chuangkou.GetComponent<niudan_chuangkou_jiaoben>().xianshi_jiangpin(bianhao);
            // The draw count, gold and bag are all updated before youxi.jilu.congyouxizhongduqu
            // runs on the next line.
            youxi.choujiang_cishu = youxi.choujiang_cishu + 1;
            youxi.jilu.congyouxizhongduqu();
            youxi.tianjia_yinxiao("goumai_yinxiao", 1, 1, null, gameObject, 0, 0, 0);
        }
    }













    //---------------------------------------------------------------------------------------------------
    //帧
    //---------------------------------------------------------------------------------------------------
    public void Update()
    {

        //菜单
        //------------------------------
        //作用:菜单判定
        shubiao_zhixing();

        //------------------------------
        //作用:新手帮助
        xianshi_xinshou_bangzhu();

        //------------------------------
        //作用:切换选中关卡 
        qiehuan_xuanzhong_guanka();

        //------------------------------
        //作用:挑战难度关卡 
        xianshi_nandu_tishi();

        //------------------------------
        //特殊道具选中框
        xianshi_xuanfukuang();
        // Runs right after xianshi_xuanfukuang in the same frame. A hover sets the timer to 10 and
        // this call drops it to 9, so the box never shrinks while hovered. On the ninth frame
        // after the pointer leaves, the timer reaches 0, and each frame from then on scales x and
        // y by 0.65. Starting from 1, it takes 17 frames to reach 0.001 or less (0.65^16 ≈
        // 0.00102, 0.65^17 ≈ 0.00066).
        yincang_xuanfukuang();
        //------------------------------
        //作用:角色血量回满
        if (youxi.wancheng_lord == true)
        {
            // While youxi.wancheng_lord is true, entries 0 to 3 of youxi.p_shuxing are refilled to
            // their max hp every frame, so p_shuxing needs at least four entries.
            youxi.p_shuxing[0].hp = youxi.p_shuxing[0].zuidahp;
            youxi.p_shuxing[1].hp = youxi.p_shuxing[1].zuidahp;
            youxi.p_shuxing[2].hp = youxi.p_shuxing[2].zuidahp;
            youxi.p_shuxing[3].hp = youxi.p_shuxing[3].zuidahp;
        }

        // These label writers run every frame, so a change of youxi.yuyanid or of any shown value
        // appears on the next frame. A yuyanid outside 0 to 4 leaves the texts as they were.
        xianshi_niudan_tishi();
        xianshi_tiaozhan_tishi();

        //------------------------------
        //作用:菜单文字显示
        xianshi_caidan_tishi();


    }
    //---------------------------------------------------------------------------------------------------
    //作用:扭蛋提示显示 
    //---------------------------------------------------------------------------------------------------
    public void xianshi_niudan_tishi()
    {
        // Each yuyanid branch writes the same layout in one language: 0 Chinese, 1 English, 2
        // Japanese, 3 Russian, 4 Korean.
        if (youxi.yuyanid == 0)
        {
            // Button s+1 shows tier s+1, the stage threshold jinru_xianzhi_dengji[s] and the price
            // niudan_xuyao_jinbi[s]. For s = 0, the path is
            // shangdian_caidan/mainiudan_anniu_1/goumai_tishi.
            for (int s = 0; s < 5; s++)
            {
                xiugai_wenzi
                    (
                        "shangdian_caidan/mainiudan_anniu_" + (s + 1) + "/goumai_tishi"
                    ).text =

                        "道具等级Lv." + (s + 1) +
                        "\n完成关卡" + jinru_xianzhi_dengji[s] +
                        "\n\n\n" +
                        "$ x " + niudan_xuyao_jinbi[s]
                    ;
            }
            // The shared shop description shown under the five buttons.
            xiugai_wenzi
            (
                "shangdian_caidan/niudan_tishi"
            ).text =


                "从奖品目录中随机获得一件[特殊道具]" +
                "\n" +
                "[特殊道具]可以重复使用。"
            ;
        }
        else if (youxi.yuyanid == 1)
        {
            for (int s = 0; s < 5; s++)
            {
                xiugai_wenzi
                    (
                        "shangdian_caidan/mainiudan_anniu_" + (s + 1) + "/goumai_tishi"
                    ).text =

                        "Item Lv." + (s + 1) +
                        "\nCompleted Stage" + jinru_xianzhi_dengji[s] +
                        "\n\n\n" +
                        "$ x " + niudan_xuyao_jinbi[s]
                    ;
            }
            xiugai_wenzi
            (
                "shangdian_caidan/niudan_tishi"
            ).text =
                "Randomly get a [Special item] from the prize catalog." +
                "\n" +
                "[Special item] can be used repeatedly."
            ;
        }
        else if (youxi.yuyanid == 2)
        {
            for (int s = 0; s < 5; s++)
            {
                xiugai_wenzi
                    (
                        "shangdian_caidan/mainiudan_anniu_" + (s + 1) + "/goumai_tishi"
                    ).text =

                        "アイテムLv." + (s + 1) +
                        "\n完成したステージ" + jinru_xianzhi_dengji[s] +
                        "\n\n\n" +
                        "$ x " + niudan_xuyao_jinbi[s]
                    ;
            }
            xiugai_wenzi
            (
                "shangdian_caidan/niudan_tishi"
            ).text =

                "景品カタログから【特製アイテム】をランダムに獲得。 " +
                "\n" +
                "【特製アイテム】繰り返しご使用いただけます。"
            ;
        }
        else if (youxi.yuyanid == 3)
        {
            for (int s = 0; s < 5; s++)
            {
                xiugai_wenzi
                    (
                        "shangdian_caidan/mainiudan_anniu_" + (s + 1) + "/goumai_tishi"
                    ).text =

                        "Предметы Lv." + (s + 1) +
                        "\nЗавершенная соревнование" + jinru_xianzhi_dengji[s] +
                        "\n\n\n" +
                        "$ x " + niudan_xuyao_jinbi[s]
                    ;
            }
            xiugai_wenzi
            (
                "shangdian_caidan/niudan_tishi"
            ).text =
                "Случайный получить [специальный Предметы] из каталога призов." +
                "\n" +
                "[специальный Предметы] можно использовать повторно."
            ;

        }
        else if (youxi.yuyanid == 4)
        {
            for (int s = 0; s < 5; s++)
            {
                xiugai_wenzi
                    (
                        "shangdian_caidan/mainiudan_anniu_" + (s + 1) + "/goumai_tishi"
                    ).text =

                        "아이템 Lv." + (s + 1) +
                        "\n완료 게임 무대" + jinru_xianzhi_dengji[s] +
                        "\n\n\n" +
                        "$ x " + niudan_xuyao_jinbi[s]
                    ;
            }
            xiugai_wenzi
            (
                "shangdian_caidan/niudan_tishi"
            ).text =
                "상품 카탈로그에서 [특별 아이템]을 무작위로 얻습니다. " +
                "\n" +
                "[특별 아이템]을 반복해서 사용할 수 있습니다."
            ;
        }
    }



    //---------------------------------------------------------------------------------------------------
    //关卡菜单
    //---------------------------------------------------------------------------------------------------



    //---------------------------------------------------------------------------------------------------
    //作用:初始化关卡列表
    //---------------------------------------------------------------------------------------------------
    public void chushihua_guanka_liebiao()
    {
        
        // The stage page is found first, since the icon group and the template sit under it.
        guanka_caidan = gameObject.transform.FindChild("guanka_caidan").gameObject;
        //-------------------
        //关卡列表参数
        //-------------------
        guanka_liebiao_kuan = 36;                               //长度
        guanka_liebiao_gao = 1;                                //高度
        // 36 × 1 = 36 stages.
        guanka_shuliang = guanka_liebiao_kuan * guanka_liebiao_gao;            //关卡总数
        guanka_liebiao = new GameObject[guanka_shuliang];   //生成列表
        guanka_liebiao_zu = guanka_caidan.transform.FindChild("guanka_liebiao_zu").gameObject;
        // The template guanka0 is cloned once per stage and destroyed at the end, so only the
        // clones remain.
        GameObject moban = guanka_liebiao_zu.transform.FindChild("guanka0").gameObject;
        int zhanshi_ceng = 0;
        int zhanshi_hang = 0;

        //-------------------
        //生成关卡列表
        //-------------------
        for (int s = 0; s < guanka_shuliang; s++)
        {
            // Each clone is placed at the template's world position and rotation; setting
            // transform.parent afterwards keeps that world position.
            guanka_liebiao[s] = (GameObject)Instantiate(moban, moban.transform.position, moban.transform.rotation);//生成,并记录ID
            guanka_liebiao[s].transform.parent = guanka_liebiao_zu.transform;
            ((TextMesh)guanka_liebiao[s].GetComponent(typeof(TextMesh))).text = "Lv." + (s + 1);
            guanka_liebiao[s].name = "guanka_" + (s + 1); //改名
            // The object is renamed guanka_n and its collider child is renamed "n".
            // shubiao_zhixing parses the child's name, so the icon object's own name is not what a
            // click sees.
            guanka_liebiao[s].transform.FindChild("guanka_tubiao0").name = "" + (s + 1);	//修改名

            //位置
            //短
            float jisuan_x = moban.transform.position.x + zhanshi_hang * 1.52f;
            // Column offset: x = template x + column × 1.52, so stage 36 (column 35) sits 53.2 to
            // the right.
            guanka_liebiao[s].transform.position = new Vector3(jisuan_x, guanka_liebiao[s].transform.position.y, guanka_liebiao[s].transform.position.z);
            //长
            float jisuan_y = moban.transform.position.y - zhanshi_ceng * 1.52f;
            // Row offset is 1.52 downward per row; with a single row, ceng stays 0 and y equals
            // the template's.
            guanka_liebiao[s].transform.position = new Vector3(guanka_liebiao[s].transform.position.x, jisuan_y, guanka_liebiao[s].transform.position.z);
            zhanshi_hang++;
            //----
            if (zhanshi_hang >= guanka_liebiao_kuan)
            {
                // After kuan columns, the next icon starts a new row.
                zhanshi_ceng++;
                zhanshi_hang = 0;
            }
        }




        //-------------------
        //删除 关卡0
        //-------------------
        Destroy(moban);
    }


    //---------------------------------------------------------------------------------------------------
    //初始化
    //---------------------------------------------------------------------------------------------------
    public void chushihua()
    {
        // The first uncleared stage becomes the selection: with wancheng_guanka_id = 5, stage 6 is
        // selected. Past the last stage, the selection is capped at 36.
        xuanzhong_guanka_id = youxi.wancheng_guanka_id + 1;
        if (xuanzhong_guanka_id > guanka_shuliang)
            xuanzhong_guanka_id = guanka_shuliang;


        //-------------------
        //生成关卡列表
        //-------------------
        for (int s = 0; s < guanka_shuliang; s++)
        {
            //打开过的关卡显示

            if (s <= youxi.wancheng_guanka_id)
            {
                // Icons up to index wancheng_guanka_id stay active, so with 5 completed, Lv.1 to
                // Lv.6 show. Inactive icons cannot be clicked, because colliders on inactive
                // objects are not hit by raycasts.
                guanka_liebiao[s].SetActive(true);
            }
            else
            {
                guanka_liebiao[s].SetActive(false);
            }
        }
    }







    //---------------------------------------------------------------------------------------------------
    //作用:切换选中关卡 
    //---------------------------------------------------------------------------------------------------
    public void qiehuan_xuanzhong_guanka()
    {

        // Runs before xianshi_nandu_tishi in Update, so this lower clamp is in place before that
        // method indexes guanka_liebiao[xuanzhong_guanka_id - 1].
        if (xuanzhong_guanka_id < 1)
            xuanzhong_guanka_id = 1;



        // Each frame, all icons are reset to scale 1.5 at local z 16 with their tip hidden. Then
        // only the selected one is enlarged to 2, moved to z 15 and given a visible tip, so
        // exactly one tip shows.
        for (int s = 0; s < guanka_shuliang; s++)
        {
            guanka_liebiao[s].transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
            guanka_liebiao[s].transform.localPosition = new Vector3(guanka_liebiao[s].transform.localPosition.x, guanka_liebiao[s].transform.localPosition.y, 16);
            guanka_liebiao[s].transform.FindChild("tishi").gameObject.SetActive(false);
        }
        guanka_liebiao[xuanzhong_guanka_id - 1].transform.localScale = new Vector3(2f, 2f, 2f);
        guanka_liebiao[xuanzhong_guanka_id - 1].transform.localPosition = new Vector3(guanka_liebiao[xuanzhong_guanka_id - 1].transform.localPosition.x, guanka_liebiao[xuanzhong_guanka_id - 1].transform.localPosition.y, 15);
        guanka_liebiao[xuanzhong_guanka_id - 1].transform.FindChild("tishi").gameObject.SetActive(true);

        //-----中心点在左边的
        float weizhi_x = (guanka_liebiao_zu.transform.localPosition.x + ((0 - (guanka_liebiao[xuanzhong_guanka_id - 1].transform.localPosition.x) - guanka_liebiao_zu.transform.localPosition.x) / 2));
        // The x on the previous line works out to (group x − icon x) / 2, halfway between the
        // group's current x and minus the selected icon's local x. Run each frame, it eases the
        // row: from 0 with the icon at 6, it goes to −3, −4.5, −5.25 and approaches −6.
        guanka_liebiao_zu.transform.localPosition = new Vector3(weizhi_x, guanka_liebiao_zu.transform.localPosition.y, guanka_liebiao_zu.transform.localPosition.z);
    }


    //---------------------------------------------------------------------------------------------------
    //菜单
    //---------------------------------------------------------------------------------------------------
    //------------------------
    //规则:隐藏所有界面菜单
    //------------------------
    public void yincang_caidan()
    {
        // Each page switch calls this first, so only the newly shown page is active afterwards.
        guanka_caidan.SetActive(false);		//关卡菜单
        tiaozhan_caidan.SetActive(false);		//挑战菜单
        shangdian_caidan.SetActive(false);		//商店菜单
    }
    //------------------------
    //规则:打开界面菜单
    //------------------------
    //作用:切换菜单
    public void xianshi_guanka_caidan()
    {
        yincang_caidan();
        guanka_caidan.SetActive(true);
        // Records the shown page by its object name.
        dangqian_caidan = "guanka_caidan";
    }
    //------------------------
    //规则:打开界面菜单
    //------------------------
    //作用:切换菜单
    public void xianshi_tiaozhan_caidan()
    {
        yincang_caidan();
        tiaozhan_caidan.SetActive(true);
        dangqian_caidan = "tiaozhan_caidan";
    }
    //------------------------
    //规则:打开界面菜单
    //------------------------
    //作用:切换菜单
    public void xianshi_shangdian_caidan()
    {
        yincang_caidan();
        shangdian_caidan.SetActive(true);
        dangqian_caidan = "shangdian_caidan";
    }




    //---------------------------------------------------------------------------------------------------
    // 特殊道具列表
    //---------------------------------------------------------------------------------------------------



    //---------------------------------------------------------------------------------------------------
    //作用:初始化特殊道具列表
    //---------------------------------------------------------------------------------------------------
    public void chushihua_teshu_daoju_liebiao()
    {
        // Found before the items, since the item group path lies beneath it; the page switches and
        // the hover-box lookup also use it.
        shangdian_caidan = gameObject.transform.FindChild("shangdian_caidan").gameObject;

        //-------------------
        //列表参数
        //-------------------
        teshu_daoju_zu = gameObject.transform.FindChild("shangdian_caidan/teshu_daoju_zu").gameObject;
        teshu_daoju_shuliang = 35;									//总数
        teshu_daoju_liebiao = new GameObject[teshu_daoju_shuliang];	//生成列表
        teshu_daoju_id = new int[teshu_daoju_shuliang];
        GameObject moban = null;

        // The template teshu_daoju_0 is cloned 35 times and then destroyed.
        moban = teshu_daoju_zu.transform.FindChild("teshu_daoju_0").gameObject;

        //-------------------
        //生成道具列表
        //-------------------
        for (int s = 0; s < teshu_daoju_shuliang; s++)
        {
            // Clones start at the template's world position; xiugai_teshu_daoju_tubiao later
            // offsets each one from there.
            teshu_daoju_liebiao[s] = (GameObject)Instantiate(moban, moban.transform.position, moban.transform.rotation);//生成,并记录ID
            teshu_daoju_liebiao[s].transform.parent = teshu_daoju_zu.transform;
            //改名
            teshu_daoju_liebiao[s].transform.name = "teshu_daoju_liebiao_tubiao";
        }
        //-------------------
        //删除 道具0
        //-------------------
        Destroy(moban);

        //-----------------------
        //定义初始图标
        //-----------------------
        xiugai_teshu_daoju_tubiao(0, 200001, 0, 0);
        // Arguments are icon index, item id, column offset and row offset; indexes 0 to 34 each
        // appear once, filling all 35 slots.
        xiugai_teshu_daoju_tubiao(1, 200051, 0, 1);
        xiugai_teshu_daoju_tubiao(2, 200053, 0, 2);
        xiugai_teshu_daoju_tubiao(3, 200054, 1, 0);
        xiugai_teshu_daoju_tubiao(4, 200055, 1, 1);
        xiugai_teshu_daoju_tubiao(5, 200056, 1, 2);
        xiugai_teshu_daoju_tubiao(6, 200002, 3.5f, 0);
        xiugai_teshu_daoju_tubiao(7, 200003, 3.5f, 1);
        xiugai_teshu_daoju_tubiao(8, 200004, 3.5f, 2);
        xiugai_teshu_daoju_tubiao(9, 200021, 3.5f, 3);
        xiugai_teshu_daoju_tubiao(10, 200031, 4.5f, 0);
        xiugai_teshu_daoju_tubiao(11, 200041, 4.5f, 1);
        xiugai_teshu_daoju_tubiao(12, 200161, 4.5f, 2);
        xiugai_teshu_daoju_tubiao(13, 200211, 4.5f, 3);
        xiugai_teshu_daoju_tubiao(14, 200005, 7, 0);
        xiugai_teshu_daoju_tubiao(15, 200006, 7, 1);
        xiugai_teshu_daoju_tubiao(16, 200022, 7, 2);
        xiugai_teshu_daoju_tubiao(17, 200032, 7, 3);
        xiugai_teshu_daoju_tubiao(18, 200042, 8, 0);
        xiugai_teshu_daoju_tubiao(19, 200162, 8, 1);
        xiugai_teshu_daoju_tubiao(20, 200212, 8, 2);
        xiugai_teshu_daoju_tubiao(21, 200061, 8, 3);


        // Columns 10.5 and 11.5 hold indexes 22 to 29, with four rows each.
        xiugai_teshu_daoju_tubiao(22, 201105, 10.5f, 0);
        xiugai_teshu_daoju_tubiao(23, 201106, 10.5f, 1);
        xiugai_teshu_daoju_tubiao(24, 202105, 10.5f, 2);
        xiugai_teshu_daoju_tubiao(25, 202106, 10.5f, 3);
        xiugai_teshu_daoju_tubiao(26, 203105, 11.5f, 0);
        xiugai_teshu_daoju_tubiao(27, 203106, 11.5f, 1);
        xiugai_teshu_daoju_tubiao(28, 204105, 11.5f, 2);
        xiugai_teshu_daoju_tubiao(29, 204106, 11.5f, 3);

        // The last group sits at columns 14 and 15; column 15 has only two rows.
        xiugai_teshu_daoju_tubiao(30, 200062, 14, 0);
        xiugai_teshu_daoju_tubiao(31, 200301, 14, 1);
        xiugai_teshu_daoju_tubiao(32, 200302, 14, 2);
        xiugai_teshu_daoju_tubiao(33, 200303, 15, 0);
        xiugai_teshu_daoju_tubiao(34, 200999, 15, 1);

    }




    //---------------------------------------------------------------------------------------------------
    //作用:修改特殊道具图标 (第bianhao个图标, 道具id, 第hang列, 第ceng行)
    //---------------------------------------------------------------------------------------------------
    public void xiugai_teshu_daoju_tubiao(int bianhao, int id, float hang, int ceng)
    {
        // Stores the id so the hover box can later show this item's picture.
        teshu_daoju_id[bianhao] = id;
        ((Renderer)teshu_daoju_liebiao[bianhao].GetComponent(typeof(Renderer))).material.mainTexture = youxi.zhuangbei.wupin_tietu(id);
        // Cells are 1.2 apart from where the template stood; the half columns leave a gap
        // between the five item levels.
        Vector3 weizhi = teshu_daoju_liebiao[bianhao].transform.localPosition;
        // Adds to the current local position, so a second call for the same index moves the icon
        // again. For example, index 9 (column 3.5, row 3) shifts by +4.2 in x and −3.6 in y.
        teshu_daoju_liebiao[bianhao].transform.localPosition = new Vector3(weizhi.x + hang * 1.2f, weizhi.y - ceng * 1.2f, weizhi.z);
    }




    //---------------------------------------------------------------------------------------------------
    //选中物品 选中框
    //---------------------------------------------------------------------------------------------------


    //---------------------------------------------------------------------------------------------------
    //作用:选中框 初始化
    //---------------------------------------------------------------------------------------------------
    public void chushihua_xuanfukuang()
    {
        // The hover box is a child of the item group, so it shares the icons' coordinate space.
        teshu_daoju_xuanfukuang = shangdian_caidan.transform.FindChild("teshu_daoju_zu/teshu_daoju_xuanfukuang").gameObject;
        xuanfu_diban = teshu_daoju_xuanfukuang.transform.FindChild("xuanfukuang_diban").gameObject;
    }
    //---------------------------------------------------------------------------------------------------
    //作用:选中框 显示
    //---------------------------------------------------------------------------------------------------
    public void xianshi_xuanfukuang()
    {
        // Hovering a shop icon puts the box, full size, on it with that item's picture.
        RaycastHit hit = new RaycastHit();
        // Nothing happens unless the nearest hit is one of the shop icons; the timer keeps running
        // down in yincang_xuanfukuang.
        if (!Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit, 1000) || hit.collider.name != "teshu_daoju_liebiao_tubiao")
        {
            return;
        }
        for (int s = 0; s < teshu_daoju_shuliang; s++)
        {
            // The loop finds the hovered clone by reference. The box takes that clone's x and y,
            // keeps its own z, and its scale returns to 1.
            if (teshu_daoju_liebiao[s] == hit.collider.gameObject)
            {
                xuanfu_jishi = 10;
                teshu_daoju_xuanfukuang.transform.position = new Vector3(teshu_daoju_liebiao[s].transform.position.x, teshu_daoju_liebiao[s].transform.position.y, teshu_daoju_xuanfukuang.transform.position.z);
                teshu_daoju_xuanfukuang.transform.localScale = new Vector3(1, 1, teshu_daoju_xuanfukuang.transform.localScale.z);
                ((Renderer)xuanfu_diban.GetComponent(typeof(Renderer))).material.mainTexture = youxi.zhuangbei.xuanfu_tietu(teshu_daoju_id[s]);
            }
        }
    }
    //---------------------------------------------------------------------------------------------------
    //作用:选中框 隐藏
    //---------------------------------------------------------------------------------------------------
    public void yincang_xuanfukuang()
    {
        // Counts down every frame with no lower bound; shrinking starts at 0 and stops once the x
        // scale is 0.001 or below.
        xuanfu_jishi--;
        if (xuanfu_jishi <= 0)
        {
            if (teshu_daoju_xuanfukuang.transform.localScale.x > 0.001f)
            {
                teshu_daoju_xuanfukuang.transform.localScale = new Vector3(
                    (teshu_daoju_xuanfukuang.transform.localScale.x * 0.65f),
                    (teshu_daoju_xuanfukuang.transform.localScale.y * 0.65f),
                    teshu_daoju_xuanfukuang.transform.localScale.z);
            }
        }
    }


    //---------------------------------------------------------------------------------------------------
    //作用:新手帮助
    //---------------------------------------------------------------------------------------------------
    public void xianshi_xinshou_bangzhu()
    {
        // The help shows while the pointer is on the help button, then shrinks like the item box.
        RaycastHit hit = new RaycastHit();
        // Here the reset and the countdown happen in the same method, which gives the same
        // 10-then-9 pattern as the item box. The panel stays full size while hovered and starts
        // shrinking by 0.65 per frame nine frames after the pointer leaves.
        if (Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit, 1000) && hit.collider.name == "xinshou_tishi_anniu")
        {
            xinshou_bangzhu_cd = 10;
            xinshou_bangzhu.transform.localScale = new Vector3(1, 1, xinshou_bangzhu.transform.localScale.z);
        }
        xinshou_bangzhu_cd--;
        if (xinshou_bangzhu_cd <= 0 && xinshou_bangzhu.transform.localScale.x > 0.001f)
        {
            xinshou_bangzhu.transform.localScale = new Vector3(
                (xinshou_bangzhu.transform.localScale.x * 0.65f),
                (xinshou_bangzhu.transform.localScale.y * 0.65f),
                xinshou_bangzhu.transform.localScale.z);
        }
    }
    //---------------------------------------------------------------------------------------------------
    //作用:难度提示 (写在选中关卡的提示上)
    //---------------------------------------------------------------------------------------------------
    public void xianshi_nandu_tishi()
    {
        // youxi.nandu (-800..800) raises or lowers the enemies of every stage.
        TextMesh tishi = (TextMesh)guanka_liebiao[xuanzhong_guanka_id - 1].transform.FindChild("tishi").GetComponent(typeof(TextMesh));
        // The label sits on the selected icon's tishi child, the one child that
        // qiehuan_xuanzhong_guanka keeps shown.
        if (youxi.yuyanid == 0)
            tishi.text = "难度: " + youxi.nandu;
        else if (youxi.yuyanid == 1)
            tishi.text = "Difficulty: " + youxi.nandu;
        else if (youxi.yuyanid == 2)
            tishi.text = "難易度: " + youxi.nandu;
        else if (youxi.yuyanid == 3)
            tishi.text = "Сложность: " + youxi.nandu;
        else if (youxi.yuyanid == 4)
            tishi.text = "난이도: " + youxi.nandu;
    }

    //---------------------------------------------------------------------------------------------------
    //界面文字显示
    //---------------------------------------------------------------------------------------------------
    public void xianshi_tiaozhan_tishi()
    {
        //-------------------------------------
        //普通模式
        //-------------------------------------
        int mubiao_shu;
        // Fixed values for the normal challenge: 5 waves, a level 2 item and 2000 on each of the
        // two currency lines.
        mubiao_shu = 5;
        int jiangli_dengji;
        jiangli_dengji = 2;
        int jiangli_xingyu;
        jiangli_xingyu = 2000;
        int jiangli_jinbi;
        jiangli_jinbi = 2000;
        if (youxi.yuyanid == 0)
        {
            xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_0/shengcun_miaoshu").text = "生存模式(普通)" +
                "\n\n" + "目标:" +
                "\n" + "  消灭 " + mubiao_shu + " 波敌人" +
                "\n\n" + "奖励:" +
                "\n" + "  解锁道具栏 x 1" +
                "\n" + "  " + jiangli_dengji + "级道具 x 1" +
                "\n" + "  $ x " + jiangli_xingyu +
                "\n" + "  星玉 x " + jiangli_jinbi;
        }
        else if (youxi.yuyanid == 1)
        {
            xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_0/shengcun_miaoshu").text = "Survival mode(Normal)" +
                "\n\n" + "Purpose:" +
                "\n" + "  Kill " + mubiao_shu + " waves of enemies" +
                "\n\n" + "Prize:" +
                "\n" + "  Unlock item grid x 1" +
                "\n" + "  Lv." + jiangli_dengji + " special item x 1" +
                "\n" + "  $ x " + jiangli_xingyu +
                "\n" + "  Stars x " + jiangli_jinbi;
        }
        else if (youxi.yuyanid == 2)
        {
            xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_0/shengcun_miaoshu").text = "サバイバルモード(正常)" +
                "\n\n" + "目当て:" +
                "\n" + "  敵の " + mubiao_shu + " 波を殺す" +
                "\n\n" + "報酬:" +
                "\n" + "  アイテム欄のロックを解除 x 1" +
                "\n" + "  Lv." + jiangli_dengji + "特製アイテム x 1" +
                "\n" + "  $ x " + jiangli_xingyu +
                "\n" + "  星が x " + jiangli_jinbi;
        }
        else if (youxi.yuyanid == 3)
        {
            xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_0/shengcun_miaoshu").text = "режиме выживания(Нормальный)" +
                "\n\n" + "цель:" +
                "\n" + "  убить " + mubiao_shu + " волну врагов" +
                "\n\n" + "награда:" +
                "\n" + "  Разблокировать паз предметов x 1" +
                "\n" + "  Lv." + jiangli_dengji + " специальный Предметы x 1" +
                "\n" + "  $ x " + jiangli_xingyu +
                "\n" + "  звезд x " + jiangli_jinbi;
        }
        else if (youxi.yuyanid == 4)
        {
            xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_0/shengcun_miaoshu").text = "서바이벌모드는(표준)" +
                "\n\n" + "목적:" +
                "\n" + "  적의 파도 " + mubiao_shu + " 명을 처치하십시오" +
                "\n\n" + "상:" +
                "\n" + "  항목 표시 줄 잠 금 해제 x 1" +
                "\n" + "  Lv." + jiangli_dengji + " 특별 아이템 x 1" +
                "\n" + "  $ x " + jiangli_xingyu +
                "\n" + "  별이 x " + jiangli_jinbi;
        }

        //-------------------------------------
        //困难模式
        //-------------------------------------
        mubiao_shu = 6;
        // Hard challenge: 6 waves, a level 3 item and 5000 on each currency line.
        jiangli_dengji = 3;
        jiangli_xingyu = 5000;
        jiangli_jinbi = 5000;
        if (youxi.yuyanid == 0)
        {
            xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_1/shengcun_miaoshu").text = "生存模式(困难)" +
                "\n\n" + "目标:" +
                "\n" + "  消灭" + mubiao_shu + "波敌人" +
                "\n\n" + "奖励:" +
                "\n" + "  解锁道具栏 x 1" +
                "\n" + "  " + jiangli_dengji + "级道具 x 1" +
                "\n" + "  $ x " + jiangli_xingyu +
                "\n" + "  星玉 x " + jiangli_jinbi;
        }
        else if (youxi.yuyanid == 1)
        {
            xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_1/shengcun_miaoshu").text = "Survival mode(Difficult)" +
                "\n\n" + "Purpose:" +
                "\n" + "  Kill " + mubiao_shu + " waves of enemies" +
                "\n\n" + "Prize:" +
                "\n" + "  Unlock item grid x 1" +
                "\n" + "  Lv." + jiangli_dengji + " special item x 1" +
                "\n" + "  $ x " + jiangli_xingyu +
                "\n" + "  Stars x " + jiangli_jinbi;
        }
        else if (youxi.yuyanid == 2)
        {
            xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_1/shengcun_miaoshu").text = "サバイバルモード(困難)" +
                "\n\n" + "目当て:" +
                "\n" + "  敵の " + mubiao_shu + " 波を殺す" +
                "\n\n" + "報酬:" +
                "\n" + "  アイテム欄のロックを解除 x 1" +
                "\n" + "  Lv." + jiangli_dengji + " 特製アイテム x 1" +
                "\n" + "  $ x " + jiangli_xingyu +
                "\n" + "  星が x " + jiangli_jinbi;
        }
        else if (youxi.yuyanid == 3)
        {
            xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_1/shengcun_miaoshu").text = "режиме выживания(трудность)" +
                "\n\n" + "цель:" +
                "\n" + "  убить " + mubiao_shu + " волну врагов" +
                "\n\n" + "награда:" +
                "\n" + "  Разблокировать паз предметов x 1" +
                "\n" + "  Lv." + jiangli_dengji + " специальный Предметы x 1" +
                "\n" + "  $ x " + jiangli_xingyu +
                "\n" + "  звезд x " + jiangli_jinbi;

        }
        else if (youxi.yuyanid == 4)
        {
            xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_1/shengcun_miaoshu").text = "서바이벌모드는(어려움)" +
            "\n\n" + "목적:" +
            "\n" + "  적의 파도 " + mubiao_shu + " 명을 처치하십시오" +
            "\n\n" + "상:" +
            "\n" + "  항목 표시 줄 잠 금 해제 x 1" +
            "\n" + "  Lv." + jiangli_dengji + " 특별 아이템 x 1" +
            "\n" + "  $ x " + jiangli_xingyu +
            "\n" + "  별이 x " + jiangli_jinbi;
        }
        //-------------------------------------
        //地狱模式
        //-------------------------------------
        mubiao_shu = 8;
        // Hell challenge: 8 waves, a level 4 item and 10500 on each currency line.
        jiangli_dengji = 4;
        jiangli_xingyu = 10500;
        jiangli_jinbi = 10500;
        if (youxi.yuyanid == 0)
        {
            xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_2/shengcun_miaoshu").text = "生存模式(地狱)" +
                "\n\n" + "目标:" +
                "\n" + "  消灭" + mubiao_shu + "波敌人" +
                "\n\n" + "奖励:" +
                "\n" + "  解锁道具栏 x 1" +
                "\n" + "  " + jiangli_dengji + "级道具 x 1" +
                "\n" + "  $ x " + jiangli_xingyu +
                "\n" + "  星玉 x " + jiangli_jinbi;
        }
        else if (youxi.yuyanid == 1)
        {
            xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_2/shengcun_miaoshu").text = "Survival mode(Hell)" +
                "\n\n" + "Purpose:" +
                "\n" + "  Kill " + mubiao_shu + " waves of enemies" +
                "\n\n" + "Prize:" +
                "\n" + "  Unlock item grid x 1" +
                "\n" + "  Lv." + jiangli_dengji + " special item x 1" +
                "\n" + "  $ x " + jiangli_xingyu +
                "\n" + "  Stars x " + jiangli_jinbi;
        }
        else if (youxi.yuyanid == 2)
        {
            xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_2/shengcun_miaoshu").text = "サバイバルモード(地獄)" +
                "\n\n" + "目当て:" +
                "\n" + "  敵の " + mubiao_shu + " 波を殺す" +
                "\n\n" + "報酬:" +
                "\n" + "  アイテム欄のロックを解除 x 1" +
                "\n" + "  Lv." + jiangli_dengji + " 特製アイテム x 1" +
                "\n" + "  $ x " + jiangli_xingyu +
                "\n" + "  星が x " + jiangli_jinbi;
        }
        else if (youxi.yuyanid == 3)
        {
            xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_2/shengcun_miaoshu").text = "режиме выживания(Ад)" +
            "\n\n" + "цель:" +
            "\n" + "  убить " + mubiao_shu + " волну врагов" +
            "\n\n" + "награда:" +
            "\n" + "  Разблокировать паз предметов x 1" +
            "\n" + "  Lv. " + jiangli_dengji + " специальный Предметы x 1" +
            "\n" + "  $ x " + jiangli_xingyu +
            "\n" + "  звезд x " + jiangli_jinbi;

        }
        else if (youxi.yuyanid == 4)
        {
            xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_2/shengcun_miaoshu").text = "서바이벌모드는(지옥)" +
            "\n\n" + "목적:" +
            "\n" + "  적의 파도 " + mubiao_shu + " 명을 처치하십시오" +
            "\n\n" + "상:" +
            "\n" + "  항목 표시 줄 잠 금 해제 x 1" +
            "\n" + "  Lv." + jiangli_dengji + "특별 아이템 x 1" +
            "\n" + "  $ x " + jiangli_xingyu +
            "\n" + "  별이 x " + jiangli_jinbi;
        }

        //-------------------------------------
        //挑战显示
        //-------------------------------------
        //读取通过挑战存档
        int i;
        // For challenges 0 to 2, the first assignment sets the requirement line and the completion
        // status is then appended. Because that first assignment replaces the text each frame, the
        // appended line does not pile up.
        for (i = 0; i < 3; i++)
        {
            if (youxi.yuyanid == 0)
            {
                xiugai_wenzi
                (
                    "tiaozhan_caidan/tiaozhan_anniu_" + i + "/shengcun_wancheng_tishi"
                ).text = "需要完成关卡Lv." + jinru_tiaozhan_dengji[i];
                // After the int cast, any nonzero value in youxi.jilu.wancheng_tiaozhan[i] counts
                // as completed.
                if ((int)(youxi.jilu.wancheng_tiaozhan[i]) == 0)
                {
                    xiugai_wenzi(("tiaozhan_caidan/tiaozhan_anniu_" + i + "/shengcun_wancheng_tishi")).text =
                    xiugai_wenzi(("tiaozhan_caidan/tiaozhan_anniu_" + i + "/shengcun_wancheng_tishi")).text +
                    "\n" + "未完成";
                }
                else
                {
                    xiugai_wenzi(("tiaozhan_caidan/tiaozhan_anniu_" + i + "/shengcun_wancheng_tishi")).text =
                    xiugai_wenzi(("tiaozhan_caidan/tiaozhan_anniu_" + i + "/shengcun_wancheng_tishi")).text +
                    "\n" + "已完成";
                }
            }
            else if (youxi.yuyanid == 1)
            {
                xiugai_wenzi
                (
                    "tiaozhan_caidan/tiaozhan_anniu_" + i + "/shengcun_wancheng_tishi"
                ).text = "Need completed stage Lv." + jinru_tiaozhan_dengji[i];
                if ((int)(youxi.jilu.wancheng_tiaozhan[i]) == 0)
                {
                    xiugai_wenzi(("tiaozhan_caidan/tiaozhan_anniu_" + i + "/shengcun_wancheng_tishi")).text =
                    xiugai_wenzi(("tiaozhan_caidan/tiaozhan_anniu_" + i + "/shengcun_wancheng_tishi")).text +
                    "\n" + "Incompleted";
                }
                else
                {
                    xiugai_wenzi(("tiaozhan_caidan/tiaozhan_anniu_" + i + "/shengcun_wancheng_tishi")).text =
                    xiugai_wenzi(("tiaozhan_caidan/tiaozhan_anniu_" + i + "/shengcun_wancheng_tishi")).text +
                    "\n" + "Completed";
                }
            }
            else if (youxi.yuyanid == 2)
            {
                xiugai_wenzi
                (
                    "tiaozhan_caidan/tiaozhan_anniu_" + i + "/shengcun_wancheng_tishi"
                ).text = "完成したステージLv. " + jinru_tiaozhan_dengji[i] + "必要";
                if ((int)(youxi.jilu.wancheng_tiaozhan[i]) == 0)
                {
                    xiugai_wenzi(("tiaozhan_caidan/tiaozhan_anniu_" + i + "/shengcun_wancheng_tishi")).text =
                    xiugai_wenzi(("tiaozhan_caidan/tiaozhan_anniu_" + i + "/shengcun_wancheng_tishi")).text +
                    "\n" + "未完成";
                }
                else
                {
                    xiugai_wenzi(("tiaozhan_caidan/tiaozhan_anniu_" + i + "/shengcun_wancheng_tishi")).text =
                    xiugai_wenzi(("tiaozhan_caidan/tiaozhan_anniu_" + i + "/shengcun_wancheng_tishi")).text +
                    "\n" + "完成した";
                }
            }
            else if (youxi.yuyanid == 3)
            {
                xiugai_wenzi
                (
                    "tiaozhan_caidan/tiaozhan_anniu_" + i + "/shengcun_wancheng_tishi"
                ).text = "Завершенная соревнование Lv." + jinru_tiaozhan_dengji[i];
                if ((int)(youxi.jilu.wancheng_tiaozhan[i]) == 0)
                {
                    xiugai_wenzi(("tiaozhan_caidan/tiaozhan_anniu_" + i + "/shengcun_wancheng_tishi")).text =
                    xiugai_wenzi(("tiaozhan_caidan/tiaozhan_anniu_" + i + "/shengcun_wancheng_tishi")).text +
                    "\n" + "незаконченный";
                }
                else
                {
                    xiugai_wenzi(("tiaozhan_caidan/tiaozhan_anniu_" + i + "/shengcun_wancheng_tishi")).text =
                    xiugai_wenzi(("tiaozhan_caidan/tiaozhan_anniu_" + i + "/shengcun_wancheng_tishi")).text +
                    "\n" + "Завершенный";
                }

            }
            else if (youxi.yuyanid == 4)
            {
                xiugai_wenzi
                (
                    "tiaozhan_caidan/tiaozhan_anniu_" + i + "/shengcun_wancheng_tishi"
                ).text = "완료 게임 무대Lv." + jinru_tiaozhan_dengji[i] + "필요";
                if ((int)(youxi.jilu.wancheng_tiaozhan[i]) == 0)
                {
                    xiugai_wenzi(("tiaozhan_caidan/tiaozhan_anniu_" + i + "/shengcun_wancheng_tishi")).text =
                    xiugai_wenzi(("tiaozhan_caidan/tiaozhan_anniu_" + i + "/shengcun_wancheng_tishi")).text +
                    "\n" + "미완성인";
                }
                else
                {
                    xiugai_wenzi(("tiaozhan_caidan/tiaozhan_anniu_" + i + "/shengcun_wancheng_tishi")).text =
                    xiugai_wenzi(("tiaozhan_caidan/tiaozhan_anniu_" + i + "/shengcun_wancheng_tishi")).text +
                    "\n" + "완료";
                }

            }
        }

        //其他窗口显示
        //显示排名
        int paiming = youxi.paihang.paihangmingci;
        //----------------------------
        //无限模式
        //----------------------------
        if (youxi.yuyanid == 0)
        {
            // Infinite challenge: the best score is truncated to int, and the wave count shows
            // zuida_zhandou_id + 1, so an id of 0 reads as 1 wave.
            xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_99/shengcun_miaoshu").text = "生存模式(无限)" +
                "\n\n" + "  最高得分: " + to_int((int)youxi.zuida_defen) +
                "\n" + "  最大消灭了 " + (youxi.zuida_zhandou_id + 1) + " 波敌人" +
                "\n\n" + "奖励:" +
                "\n" + "  你的得分越高，得到的奖品将越好。";
            // The rank appears only when both the best score and the rank are above 0; otherwise
            // the text is cleared, so an old rank does not stay on screen.
            if (youxi.zuida_defen > 0 && paiming > 0)
                xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_99/paiming_tishi").text = "你在steam上的排名:" + "\n\n" + paiming;
            else
                xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_99/paiming_tishi").text = "";
            // Uses threshold index 3, the same entry the tiaozhan_anniu_99 button checks.
            xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_" + 99 + "/shengcun_wancheng_tishi").text = "需要完成关卡Lv." + jinru_tiaozhan_dengji[3] + "\n";
        }
        else if (youxi.yuyanid == 1)
        {
            xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_99/shengcun_miaoshu").text = "Survival mode(Infinite)" +
                "\n\n" + "  Max score: " + to_int((int)youxi.zuida_defen) +
                "\n" + "  Max kill " + (youxi.zuida_zhandou_id + 1) + " waves of enemies" +
                "\n\n" + "Prize:" +
                "\n" + "  The higher your score," + "\n" + "  the better the prize you will get.";
            if (youxi.zuida_defen > 0 && paiming > 0)
                xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_99/paiming_tishi").text = "Rank on Steam:" + "\n\n" + paiming;
            else
                xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_99/paiming_tishi").text = "";
            xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_" + 99 + "/shengcun_wancheng_tishi").text = "Need completed stage Lv." + jinru_tiaozhan_dengji[3] + "\n";
        }
        else if (youxi.yuyanid == 2)
        {
            xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_99/shengcun_miaoshu").text = "サバイバルモード(無限)" +
                "\n\n" + "  最高スコア: " + to_int((int)youxi.zuida_defen) +
                "\n" + "  敵の " + (youxi.zuida_zhandou_id + 1) + " 波を殺す" +
                "\n\n" + "報酬:" +
                "\n" + "  スコアが高いほど、報酬が高くなります。";
            if (youxi.zuida_defen > 0 && paiming > 0)
                xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_99/paiming_tishi").text = "Steamのランキング:" + "\n\n" + paiming;
            else
                xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_99/paiming_tishi").text = "";
            xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_" + 99 + "/shengcun_wancheng_tishi").text = "完成したステージLv." + jinru_tiaozhan_dengji[3] + "必要" + "\n";
        }
        else if (youxi.yuyanid == 3)
        {
            xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_99/shengcun_miaoshu").text = "режиме выживания(неограниченный)" +
                "\n\n" + "  Самый высокий балл: " + to_int((int)youxi.zuida_defen) +
                "\n" + "  Самый высокий убить " + (youxi.zuida_zhandou_id + 1) + " волну врагов" +
                "\n\n" + "награда:" +
                "\n" + "  Чем выше ваш счет," + "\n" + "  тем лучше награда вы получите.";
            if (youxi.zuida_defen > 0 && paiming > 0)
                xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_99/paiming_tishi").text = "Рейтинг на Steam:" + "\n\n" + paiming;
            else
                xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_99/paiming_tishi").text = "";
            xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_" + 99 + "/shengcun_wancheng_tishi").text = "Нужны Завершенный соревнование Lv." + jinru_tiaozhan_dengji[3] + "\n";

        }
        else if (youxi.yuyanid == 4)
        {
            xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_99/shengcun_miaoshu").text = "서바이벌 모드 (무한)" +
                "\n\n" + "  최대 점수 : " + to_int((int)youxi.zuida_defen) +
                "\n" + "  적의 파도 " + (youxi.zuida_zhandou_id + 1) + "명을 처치하십시오" +
                "\n\n" + "상:" +
                "\n" + "  점수가 높을수록 보상 높아집니다.";
            if (youxi.zuida_defen > 0 && paiming > 0)
                xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_99/paiming_tishi").text = "Steam 순위:" + "\n\n" + paiming;
            else
                xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_99/paiming_tishi").text = "";
            xiugai_wenzi("tiaozhan_caidan/tiaozhan_anniu_" + 99 + "/shengcun_wancheng_tishi").text = "완료 게임 무대Lv." + jinru_tiaozhan_dengji[3] + "필요" + "\n";
        }

    }

    //---------------------------------------------------------------------------------------------------
    //界面文字显示
    //---------------------------------------------------------------------------------------------------
    public void xianshi_caidan_tishi()
    {
        // Main menu button captions, following the same language switch as the other labels.
        if (youxi.yuyanid == 0)
        {

            xiugai_wenzi("zhucaidan/tiaozhan_caidan_anniu/tiaozhan_caidan_anniu_tishi").text = "生存模式";

            xiugai_wenzi("zhucaidan/guanka_caidan_anniu/guanka_caidan_anniu_tishi").text = "关卡模式";

            xiugai_wenzi("zhucaidan/shangdian_caidan_anniu/shangdian_caidan_anniu_tishi").text = "商店";

            xiugai_wenzi("zhucaidan/shoucangpin_anniu/shoucangpin_anniu_tishi").text = "收藏品";

        }
        else if (youxi.yuyanid == 1)
        {

            xiugai_wenzi("zhucaidan/tiaozhan_caidan_anniu/tiaozhan_caidan_anniu_tishi").text = "Survival mode";

            xiugai_wenzi("zhucaidan/guanka_caidan_anniu/guanka_caidan_anniu_tishi").text = "Stage mode";

            xiugai_wenzi("zhucaidan/shangdian_caidan_anniu/shangdian_caidan_anniu_tishi").text = "Store";

            xiugai_wenzi("zhucaidan/shoucangpin_anniu/shoucangpin_anniu_tishi").text = "Collection";

        }
        else if (youxi.yuyanid == 2)
        {

            xiugai_wenzi("zhucaidan/tiaozhan_caidan_anniu/tiaozhan_caidan_anniu_tishi").text = "サバイバルモード";

            xiugai_wenzi("zhucaidan/guanka_caidan_anniu/guanka_caidan_anniu_tishi").text = "ステージルモード";

            xiugai_wenzi("zhucaidan/shangdian_caidan_anniu/shangdian_caidan_anniu_tishi").text = "お店";

            xiugai_wenzi("zhucaidan/shoucangpin_anniu/shoucangpin_anniu_tishi").text = "収蔵品";

        }
        else if (youxi.yuyanid == 3)
        {

            xiugai_wenzi("zhucaidan/tiaozhan_caidan_anniu/tiaozhan_caidan_anniu_tishi").text = "режиме \nвыживания";

            xiugai_wenzi("zhucaidan/guanka_caidan_anniu/guanka_caidan_anniu_tishi").text = "режиме \nсоревнование";

            xiugai_wenzi("zhucaidan/shangdian_caidan_anniu/shangdian_caidan_anniu_tishi").text = "магазин";

            xiugai_wenzi("zhucaidan/shoucangpin_anniu/shoucangpin_anniu_tishi").text = "Коллекция";

        }
        else if (youxi.yuyanid == 4)
        {

            xiugai_wenzi("zhucaidan/tiaozhan_caidan_anniu/tiaozhan_caidan_anniu_tishi").text = "서바이벌 모드는";

            xiugai_wenzi("zhucaidan/guanka_caidan_anniu/guanka_caidan_anniu_tishi").text = "게임 무대 모드는";

            xiugai_wenzi("zhucaidan/shangdian_caidan_anniu/shangdian_caidan_anniu_tishi").text = "가게";

            xiugai_wenzi("zhucaidan/shoucangpin_anniu/shoucangpin_anniu_tishi").text = "소장품";

        }
    }
}
