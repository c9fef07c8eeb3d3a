/*
 * Runs a click-to-clear board of four block rows next to the battle, drawing every block from a
 * fixed pool of 120 prefab instances that Main creates. Update feeds blocks in from the right at x
 * = 92, from the fangkuai_kucun stock, from a 150-tick timer and from rewards, and eases each
 * block toward its slot. During battle it also handles clicks, removes blocks whose hp has reached
 * 0 and closes the gaps left in each row. The id of a removed block decides the result: ids 0..3
 * add attacks for a party member and may spawn a skill block, ids 1000..99999 make member
 * (id/1000)-1 attack, and ids of 100000 and above apply an item through daoju_xiaoguo. Each row is
 * tracked twice, as a slot array (hang_1..hang_4, also reached through hang[1..4]) and as a fill
 * count in hang_shuliang[1..4], and the add, remove, compact and clear methods all keep the two in
 * step.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public partial class fangkuaiyouxi_jiaoben : MonoBehaviour
{
    /// <summary>
    /// Shared game controller; its battle state, pause flag, tick counter, party stats and effect
    /// spawner drive almost everything here.
    /// </summary>
    public youxi_jiaoben youxi;
    public caizhi_jiaoben caizhiqiu;
    /// <summary>
    /// Single RaycastHit reused by the click and hover raycasts; each Physics.Raycast call
    /// overwrites it.
    /// </summary>
    public RaycastHit hit;
    public Camera cam;
    public int zuidafangkuaishuliang;
    /// <summary>
    /// Row of the most recently clicked block, copied from its fangkuai_jiaoben.
    /// </summary>
    public int zaisheng_hang;
    /// <summary>
    /// World x of the last clicked block; xiaochu_fangkuai shows the cleared count as floating text
    /// at this point.
    /// </summary>
    public float jizhongzuobiao_x;
    public float jizhongzuobiao_y;
    /// <summary>
    /// Fill count per row at indices 1..4, with index 0 left null so a row number indexes it
    /// directly. Each count is also the index of that row's next free slot.
    /// </summary>
    public UnityScript.Lang.Array hang_shuliang;
    /// <summary>
    /// Slots per row, set to 30 in Main; it sizes hang_1..hang_4 and caps every row.
    /// </summary>
    public int huang_fangkuaishuliang;
    /// <summary>
    /// Row slot arrays. A slot holds a pooled block or null, and qianyi keeps the occupied slots
    /// packed from index 0.
    /// </summary>
    public GameObject[] hang_1;
    public GameObject[] hang_2;
    public GameObject[] hang_3;
    public GameObject[] hang_4;
    /// <summary>
    /// Indices 1..4 hold the same array objects as hang_1..hang_4, so tianjia_fangkuai can pick a
    /// row by number and write straight into those arrays.
    /// </summary>
    public UnityScript.Lang.Array hang;
    public GameObject fangkai_miaoshu;
    public GameObject fangkuai_miaoshu_diban;
    /// <summary>
    /// Number of consecutive frames the pointer has stayed on the same whole pixel; ceshi_fangkuai
    /// shows the description panel once this reaches 30.
    /// </summary>
    public int shubiaomeidong;
    public int mousexx;
    public int mouseyy;
    /// <summary>
    /// True while the description panel is hidden, so qingchu_fangkuaineirong calls
    /// SetActive(false) only once per showing.
    /// </summary>
    public bool yiqingchu;
    /// <summary>
    /// Blocks waiting to enter the board. Update spends up to four per frame, one per row, while
    /// fewer than 64 blocks are active, and dedao_jinengfangkuai adds to it.
    /// </summary>
    public int fangkuai_kucun;
    public GameObject fangkuai_zong;
    /// <summary>
    /// Pool size, 120 after Main; fangkuai and fangkuai_shuxing are parallel arrays of this length.
    /// </summary>
    public int fangkuai_shuliang;
    public GameObject[] fangkuai;
    public fangkuai_jiaoben[] fangkuai_shuxing;
    /// <summary>
    /// Blocks currently marked cunzai; tianjia_fangkuai raises it, xiaochu_fangkuai lowers it and
    /// qingchu_fangkuai zeroes it.
    /// </summary>
    public int fangkuai_dangqianshuliang;
    /// <summary>
    /// Blocks removed in the current xiaochu_fangkuai pass. dedao_jinengfangkuai zeroes it once it
    /// has been turned into a skill block.
    /// </summary>
    public int xiaochushuliang;
    /// <summary>
    /// Totals built up by shuxing_diejia from every pooled block's stats.
    /// </summary>
    public float zong_welili;
    public float zong_gongsu;
    public float zong_zuidahp;
    public float zong_fangyu;
    public float zong_shanghaifantan;
    public GameObject dongtai_dengguang;
    public GameObject dongtai_dengguang2;
    public AudioSource fangkuaiyouxi_yinxiao;

    /// <summary>
    /// Creates both dynamic arrays empty; Main then fills their indices 0..4.
    /// </summary>
    public fangkuaiyouxi_jiaoben()
    {
        this.hang_shuliang = new UnityScript.Lang.Array();
        this.hang = new UnityScript.Lang.Array();
    }

    /// <summary>
    /// Loads a texture from a Resources path. A missing path makes Resources.Load return null, so
    /// the result is null rather than an exception.
    /// </summary>
    public virtual Texture huoqutietu(string tietumingzi)
    {
        return ((Texture)Resources.Load(tietumingzi, typeof(Texture)));
    }

    /// <summary>
    /// Click handling during battle only, and never while youxi.jiesuanzhong is set. A click on a
    /// block tagged "fangkuai" removes it, and any frame without a fresh left press runs the hover
    /// check instead.
    /// </summary>
    public virtual void shubiao_zhixing()
    {
        if (this.youxi.gk.zhuangtai != "zhandouzhong") { return; }
        if (this.youxi.jiesuanzhong) { return; }
        if (Input.GetMouseButtonDown(0))
        {
            // Ray from the camera through the pointer, with a reach of 1000 units.
            if (Physics.Raycast(this.cam.ScreenPointToRay(Input.mousePosition), out this.hit, 1000))
            {
                if (this.hit.collider.tag != "fangkuai") { return; }
                // Calls xiaochu on the clicked block through reflection. The block itself leaves
                // the board later in the same Update, when xiaochu_fangkuai finds its hp at 0 or
                // below.
                UnityRuntimeServices.Invoke(this.hit.collider.GetComponent("fangkuai_jiaoben"), "xiaochu", new object[0], typeof(MonoBehaviour));
                this.zaisheng_hang = RuntimeServices.UnboxInt32(UnityRuntimeServices.GetProperty(this.hit.collider.GetComponent("fangkuai_jiaoben"), "hang"));
                // Keeps the click point so the cleared count can be shown where the player
                // clicked.
                this.jizhongzuobiao_x = this.hit.collider.transform.position.x;
                this.jizhongzuobiao_y = this.hit.collider.transform.position.y;
                // A click restarts the hover timer and hides the panel, so a description never
                // stays over a block that has just been cleared.
                this.shubiaomeidong = 0;
                this.qingchu_fangkuaineirong();
            }
        }
        else
        {
            this.ceshi_fangkuai();
        }
    }

    /// <summary>
    /// Hover check. Once the pointer has rested for 30 frames on a block of the board, the
    /// description panel moves onto that block and shows its picture. Moving the pointer or a
    /// click hides it.
    /// </summary>
    public virtual void ceshi_fangkuai()
    {
        // The pointer is truncated to whole pixels, so movement within one pixel still counts as
        // keeping still. Any real move stores the new pixel, zeroes the counter and hides the
        // panel. Example: after 30 frames on the same pixel the counter reaches 30 and the raycast
        // below runs on every further still frame.
        if (((int)Input.mousePosition.x == this.mousexx) && ((int)Input.mousePosition.y == this.mouseyy)) { this.shubiaomeidong++; }
        else
        {
            this.mousexx = (int)Input.mousePosition.x;
            this.mouseyy = (int)Input.mousePosition.y;
            this.shubiaomeidong = 0;
            this.qingchu_fangkuaineirong();
        }
        if (this.shubiaomeidong < 30) { return; }
        // Nothing is shown unless the ray hits a collider tagged "fangkuai" within 1000 units.
        if (!Physics.Raycast(this.cam.ScreenPointToRay(Input.mousePosition), out this.hit, 1000)) { return; }
        if (this.hit.collider.tag != "fangkuai") { return; }
        fangkuai_jiaoben fk = (fangkuai_jiaoben)this.hit.collider.GetComponent("fangkuai_jiaoben");
        // Parked pool blocks have cunzai false, so only blocks in play on the board get a
        // description.
        if (!fk.cunzai) { return; }
        // Only x and y follow the block; the panel keeps its own z.
        Vector3 weizhi = this.fangkai_miaoshu.transform.position;
        weizhi.x = this.hit.collider.transform.position.x;
        weizhi.y = this.hit.collider.transform.position.y;
        this.fangkai_miaoshu.transform.position = weizhi;
        ((Renderer)this.fangkuai_miaoshu_diban.GetComponent(typeof(Renderer))).material.mainTexture = this.huoqutietu(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("fangkuai_miaoshu/", this.youxi.yuyanid), "/"), fk.id));
        this.fangkai_miaoshu.SetActive(true);
        // Marks the panel as shown so that the next move or click really hides it.
        this.yiqingchu = false;
    }

    /// <summary>
    /// Inclusive random integer. Unity's integer Random.Range excludes its upper bound, so r2 + 1
    /// is passed; r(0, 3) can return 0, 1, 2 or 3.
    /// </summary>
    public virtual int r(int r1, int r2)
    {
        return UnityEngine.Random.Range(r1, r2 + 1);
    }

    /// <summary>
    /// Per-frame driver. The lights follow the pointer even while paused, and everything after the
    /// pause check stops during a pause. In battle the order click, remove, compact lets a block
    /// clicked this frame leave the board within the same Update.
    /// </summary>
    public virtual void Update()
    {
        this.dengguang_yunxing();
        if (this.youxi.zanting) { return; }
        // The 64 limit is checked once before all four adds. At 63 active blocks and enough stock,
        // four blocks still arrive and the count reaches 67.
        if (this.fangkuai_dangqianshuliang < 64)
        {
            if (this.fangkuai_kucun > 0)
            {
                // One stock block per row, each a random basic id 0..3, entering at x = 92. When
                // the stock runs out part way, only the lower rows get one.
                this.tianjia_fangkuai(92, 1, this.r(0, 3));
                this.fangkuai_kucun--;
            }
            if (this.fangkuai_kucun > 0)
            {
                this.tianjia_fangkuai(92, 2, this.r(0, 3));
                this.fangkuai_kucun--;
            }
            if (this.fangkuai_kucun > 0)
            {
                this.tianjia_fangkuai(92, 3, this.r(0, 3));
                this.fangkuai_kucun--;
            }
            if (this.fangkuai_kucun > 0)
            {
                this.tianjia_fangkuai(92, 4, this.r(0, 3));
                this.fangkuai_kucun--;
            }
        }
        // Adds one random basic block whenever youxi.shijian is a multiple of 150 (0, 150, 300,
        // ...), unless a scene-change wait is still counting down.
        if (this.youxi.shijian % 150 == 0 && this.youxi.gk.qiehuanchangjingdengdai <= 0) { this.tianjia_fangkuai(92, this.r(1, 4), this.r(0, 3)); }
        // Easing runs every unpaused frame, in and out of battle, so blocks keep sliding to their
        // slots.
        this.yidong_fangkuai();
        if (this.youxi.gk.zhuangtai != "zhandouzhong")
        {
            for (int i = 0; i < this.fangkuai_shuliang; i++)
            {
                // Outside battle, every pool block, active or not, gets wudi set to 2 through
                // reflection on every frame.
                RuntimeServices.SetProperty(this.fangkuai[i].GetComponent("fangkuai_jiaoben"), "wudi", 2);
            }
        }
        else
        {
            this.shubiao_zhixing();
            this.xiaochu_fangkuai();
            this.qianyi();
        }
    }

    /// <summary>
    /// Builds the pool: 120 instances of the "fangkuai" resource, each named f_ plus its index, put
    /// under the fangkuai_zong object and given a cached fangkuai_jiaoben in fangkuai_shuxing. Main
    /// must allocate fangkuai and fangkuai_shuxing first.
    /// </summary>
    public virtual void xiaoditu_chuangjian()
    {
        for (int i = 0; i < this.fangkuai_shuliang; i++)
        {
            // Spawned at this object's position and moved away right below.
            this.fangkuai[i] = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("fangkuai"), this.transform.position, Quaternion.identity);
            this.fangkuai_shuxing[i] = ((fangkuai_jiaoben)this.fangkuai[i].GetComponent("fangkuai_jiaoben"));
            this.fangkuai[i].transform.SetParent(this.fangkuai_zong.transform);
            this.fangkuai[i].name = RuntimeServices.op_Addition("f_", i);
            Vector3 weizhi = this.fangkuai[i].transform.position;
            // x = 100000 keeps every unused block far outside the camera's view until
            // tianjia_fangkuai places it.
            weizhi.x = 100000;
            this.fangkuai[i].transform.position = weizhi;
            weizhi = this.fangkuai[i].transform.position;
            weizhi.y = 0;
            this.fangkuai[i].transform.position = weizhi;
            weizhi = this.fangkuai[i].transform.position;
            weizhi.z = 0;
            this.fangkuai[i].transform.position = weizhi;
        }
    }

    /// <summary>
    /// Takes the first free block of the pool and puts it in the next slot of row hang (1..4),
    /// at x = a, y = -hang; yidong_fangkuai then slides it to its slot. Nothing is added while the
    /// row's slots are full or every block is in use.
    /// </summary>
    public virtual void tianjia_fangkuai(int a, int hang, int id)
    {
        // The row's fill count is also the index of its next free slot. Example: with 5 blocks in
        // row 2, the new block goes to hang_2[5] and the count becomes 6.
        int caowei = RuntimeServices.UnboxInt32(this.hang_shuliang[hang]);
        if (caowei >= this.huang_fangkuaishuliang) { return; }
        // Linear search for the first block not in play; with all 120 in play, nothing is added
        // and the counts stay unchanged.
        for (int i = 0; i < this.fangkuai_shuliang; i++)
        {
            if (this.fangkuai_shuxing[i].cunzai) { continue; }
            this.fangkuai_shuxing[i].id = id;
            this.fangkuai_shuxing[i].hang = hang;
            // Every new block starts with hp 1, so one hit brings it to 0 and xiaochu_fangkuai can
            // remove it.
            this.fangkuai_shuxing[i].hp = 1;
            this.fangkuai_shuxing[i].cunzai = true;
            // y = -hang puts row 1 at y = -1 down to row 4 at y = -4; yidong_fangkuai changes only
            // x, so the row height stays fixed.
            this.fangkuai[i].transform.position = new Vector3(a, -hang, 0);
            ((Renderer)this.fangkuai[i].GetComponent(typeof(Renderer))).material.mainTexture = this.huoqutietu(RuntimeServices.op_Addition("fangkuai/", id));
            ((GameObject[])this.hang[hang])[caowei] = this.fangkuai[i];
            this.hang_shuliang[hang] = caowei + 1;
            this.fangkuai_dangqianshuliang++;
            return;
        }
    }

    /// <summary>
    /// Removes every active block with hp at or below 0, plays its clear effects, parks it and
    /// fixes the row counts. It then turns the whole batch into one outcome, chosen by the id of
    /// the last removed block in pool order.
    /// </summary>
    public virtual void xiaochu_fangkuai()
    {
        this.xiaochushuliang = 0;
        int fangkuai_id = 0;
        for (int i = 0; i < this.fangkuai_shuliang; i++)
        {
            // Both the cunzai flag and hp are read through reflection on fangkuai_jiaoben on every
            // pass over the pool.
            if (RuntimeServices.ToBool(UnityRuntimeServices.GetProperty(this.fangkuai[i].GetComponent("fangkuai_jiaoben"), "cunzai")) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", UnityRuntimeServices.GetProperty(this.fangkuai[i].GetComponent("fangkuai_jiaoben"), "hp"), 0)))
            {
                // Overwritten for each removed block; after the loop only the last one's id is
                // left, and the outcome below uses it for the entire count.
                fangkuai_id = RuntimeServices.UnboxInt32(UnityRuntimeServices.GetProperty(this.fangkuai[i].GetComponent("fangkuai_jiaoben"), "id"));
                // Ids above 4, the skill and item blocks, all use the six effects whose names
                // start with 4; basic ids 0..4 use effects named after their own id.
                if (fangkuai_id > 4)
                {
                    youxi.fashezidan(1, "texiao", RuntimeServices.op_Addition(4, "_xiaochutexiao1"), 0, 0, 20, this.fangkuai[i].transform.position.x, this.fangkuai[i].transform.position.y, -1, 1, r(0, 360), 360, 0, 0, 0, 0, 0, 0, 0, 0.5f, 0.5f, 0.16666667f, 0, 0, 0, 0, 0, -1, 0, 0, "wu", 0, 0, 0, 0, 0, 1, 20, 0, 0);
                    youxi.fashezidan(1, "texiao", RuntimeServices.op_Addition(4, "_xiaochutexiao3"), 0, 4, 10, this.fangkuai[i].transform.position.x, this.fangkuai[i].transform.position.y, -1, 1, r(0, 360), 360, 0, 0, 0, 0, 0, 0, 0, 3.5f, 1, 0, 0, 0, 0, 0, 0, -1, 0, 0, "wu", 0, 2, 0, 0, 0, 1, 20, 0, 0);
                    youxi.fashezidan(1, "texiao", RuntimeServices.op_Addition(4, "_xiaochutexiao5"), 0, 4, 15, this.fangkuai[i].transform.position.x, this.fangkuai[i].transform.position.y, -1, 2, r(0, 360), r(180, 360), 0, 0.03f, -0.001f, 0, 0, 0, 0, 0.300f, 0.500f, 0, 0, 0, 0, 0, 0, -1, 0, 0, "wu", 0, 18, 0, 0, 0, 1, 5, r(-1, 1) * 0.08f, 0);
                    youxi.fashezidan(1, "texiao", RuntimeServices.op_Addition(4, "_xiaochutexiao5"), 0, 4, 15, this.fangkuai[i].transform.position.x, this.fangkuai[i].transform.position.y, -1, 3, r(0, 360), r(180, 360), 0, 0.050f, -0.001f, 0, 0, 0, 0, 0.500f, 0.500f, 0, 0, 0, 0, 0, 0, -1, 0, 0, "wu", 0, 18, 0, 0, 0, 1, 5, r(-1, 1) * 0.08f, 0);
                    youxi.fashezidan(1, "texiao", RuntimeServices.op_Addition(4, "_xiaochutexiao4"), 0, 4, 15, this.fangkuai[i].transform.position.x, this.fangkuai[i].transform.position.y, -1, 2, r(0, 360), r(180, 360), 0, 0.050f, -0.001f, 0, 0, 0, 0, 0.500f, 0.500f, 0, 0, 0, 0, 0, 0, -1, 0, 0, "wu", 0, 18, 0, 0, 0, 1, 5, r(-1, 1) * 0.08f, 0);
                    youxi.fashezidan(1, "texiao", RuntimeServices.op_Addition(4, "_xiaochutexiao2"), 0, 4, 15, this.fangkuai[i].transform.position.x, this.fangkuai[i].transform.position.y, -1, 1, r(0, 360), 360, 0, 0, 0, 0, 0, 0, 0, 1f, 1f, 0.11666667f, 0, 0, 0, 0, 0, -1, 0, 0, "wu", 0, 0, 0, 0, 0, 1, 5, 0, 0);
                }
                else
                {
                    youxi.fashezidan(1, "texiao", RuntimeServices.op_Addition(fangkuai_id, "_xiaochutexiao1"), 0, 0, 20, this.fangkuai[i].transform.position.x, this.fangkuai[i].transform.position.y, -1, 1, r(0, 360), 360, 0, 0, 0, 0, 0, 0, 0, 0.5f, 0.5f, 0.16666667f, 0, 0, 0, 0, 0, -1, 0, 0, "wu", 0, 0, 0, 0, 0, 1, 20, 0, 0);
                    youxi.fashezidan(1, "texiao", RuntimeServices.op_Addition(fangkuai_id, "_xiaochutexiao3"), 0, 4, 10, this.fangkuai[i].transform.position.x, this.fangkuai[i].transform.position.y, -1, 1, r(0, 360), 360, 0, 0, 0, 0, 0, 0, 0, 3.5f, 1, 0, 0, 0, 0, 0, 0, -1, 0, 0, "wu", 0, 2, 0, 0, 0, 1, 20, 0, 0);
                    youxi.fashezidan(1, "texiao", RuntimeServices.op_Addition(fangkuai_id, "_xiaochutexiao5"), 0, 4, 15, this.fangkuai[i].transform.position.x, this.fangkuai[i].transform.position.y, -1, 2, r(0, 360), r(180, 360), 0, 0.03f, -0.001f, 0, 0, 0, 0, 0.300f, 0.500f, 0, 0, 0, 0, 0, 0, -1, 0, 0, "wu", 0, 18, 0, 0, 0, 1, 5, r(-1, 1) * 0.08f, 0);
                    youxi.fashezidan(1, "texiao", RuntimeServices.op_Addition(fangkuai_id, "_xiaochutexiao5"), 0, 4, 15, this.fangkuai[i].transform.position.x, this.fangkuai[i].transform.position.y, -1, 3, r(0, 360), r(180, 360), 0, 0.050f, -0.001f, 0, 0, 0, 0, 0.500f, 0.500f, 0, 0, 0, 0, 0, 0, -1, 0, 0, "wu", 0, 18, 0, 0, 0, 1, 5, r(-1, 1) * 0.08f, 0);
                    youxi.fashezidan(1, "texiao", RuntimeServices.op_Addition(fangkuai_id, "_xiaochutexiao4"), 0, 4, 15, this.fangkuai[i].transform.position.x, this.fangkuai[i].transform.position.y, -1, 2, r(0, 360), r(180, 360), 0, 0.050f, -0.001f, 0, 0, 0, 0, 0.500f, 0.500f, 0, 0, 0, 0, 0, 0, -1, 0, 0, "wu", 0, 18, 0, 0, 0, 1, 5, r(-1, 1) * 0.08f, 0);
                    youxi.fashezidan(1, "texiao", RuntimeServices.op_Addition(fangkuai_id, "_xiaochutexiao2"), 0, 4, 15, this.fangkuai[i].transform.position.x, this.fangkuai[i].transform.position.y, -1, 1, r(0, 360), 360, 0, 0, 0, 0, 0, 0, 0, 1f, 1f, 0.11666667f, 0, 0, 0, 0, 0, -1, 0, 0, "wu", 0, 0, 0, 0, 0, 1, 5, 0, 0);
                }
                Vector3 weizhi = this.fangkuai[i].transform.position;
                // y = 100 hides the block. Clearing cunzai hands it back to the pool for
                // tianjia_fangkuai to reuse.
                weizhi.y = 100;
                this.fangkuai[i].transform.position = weizhi;
                RuntimeServices.SetProperty(this.fangkuai[i].GetComponent("fangkuai_jiaoben"), "cunzai", false);
                this.xiaochushuliang++;
                this.fangkuai_dangqianshuliang--;
                // The row count must drop here, or tianjia_fangkuai would keep writing past the
                // packed end of the row. A hang outside 1..4 leaves all the counts alone.
                if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(this.fangkuai[i].GetComponent("fangkuai_jiaoben"), "hang"), 1)) { this.hang_shuliang[1] = RuntimeServices.InvokeBinaryOperator("op_Subtraction", this.hang_shuliang[1], 1); }
                else if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(this.fangkuai[i].GetComponent("fangkuai_jiaoben"), "hang"), 2)) { this.hang_shuliang[2] = RuntimeServices.InvokeBinaryOperator("op_Subtraction", this.hang_shuliang[2], 1); }
                else if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(this.fangkuai[i].GetComponent("fangkuai_jiaoben"), "hang"), 3)) { this.hang_shuliang[3] = RuntimeServices.InvokeBinaryOperator("op_Subtraction", this.hang_shuliang[3], 1); }
                else if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(this.fangkuai[i].GetComponent("fangkuai_jiaoben"), "hang"), 4)) { this.hang_shuliang[4] = RuntimeServices.InvokeBinaryOperator("op_Subtraction", this.hang_shuliang[4], 1); }
                // Compacts once for each removed block, so a cleared run closes faster than with
                // the single qianyi call at the end of Update.
                this.qianyi();
            }
        }
        // Only a pass that actually removed something gives a result; an empty pass leaves
        // fangkuai_id at 0 and is ignored.
        if (this.xiaochushuliang > 0)
        {
            // Shows the count as white floating text at the clicked position, with 1.5 as the size
            // argument.
            youxi.xianshi_dongtaiwenzi(this.jizhongzuobiao_x, this.jizhongzuobiao_y, RuntimeServices.op_Addition(string.Empty, this.xiaochushuliang), 1.5f, new Color(1f, 1f, 1f));
            // Ids 0..3 are the basic blocks. Id 4, the black block, falls through every branch
            // below, so clearing it shows the count and nothing more.
            if (fangkuai_id >= 0 && fangkuai_id <= 3)
            {
                // Four or more cleared at once switches to the sound used when a skill block is
                // earned.
                if (this.xiaochushuliang >= 4)
                {
                    this.bofang_fangkuaiyouxiyinxiao("xiaofangkuai_huodejineng");
                }
                else
                {
                    this.bofang_fangkuaiyouxiyinxiao("xiaofangkuai");
                }
                if (fangkuai_id == 2)
                {
                    youxi.zhuangbei.jineng_335();
                }
                if (fangkuai_id == 3)
                {
                    youxi.zhuangbei.jineng_434(this.xiaochushuliang);
                }
                // Adds the whole cleared count to that member's gongjicishu before
                // dedao_jinengfangkuai may zero xiaochushuliang.
                youxi.p_shuxing[fangkuai_id].gongjicishu = (youxi.p_shuxing[fangkuai_id].gongjicishu + this.xiaochushuliang);
                this.dedao_jinengfangkuai(fangkuai_id);
            }
            else if (fangkuai_id >= 1000 && fangkuai_id < 100000)
            {
                // Skill block ids are (member + 1) * 1000 plus a code. Example: 3104 / 1000 = 3 in
                // integer division, so member index 2 attacks and gets the full id.
                youxi.p_shuxing[(fangkuai_id / 1000) - 1].gongji(fangkuai_id);
                this.bofang_fangkuaiyouxiyinxiao("shiyongfangkuai");
            }
            else if (fangkuai_id >= 100000)
            {
                // Item block ids start at 100000 and are decoded by daoju_xiaoguo.
                this.daoju_xiaoguo(fangkuai_id);
                this.bofang_fangkuaiyouxiyinxiao("shiyongfangkuai");
            }
        }
    }

    /// <summary>
    /// Turns a large clear of basic id leixing into one skill block at x = 21 on a random row. The
    /// tier is the highest one both the count and that member's juese_jineng_dengji allow, and
    /// clears beyond the tier's minimum go back to the stock. Example: 10 cleared with level 2
    /// skips the first three tiers and takes the &gt; 5 branch, giving id leixing * 1000 + 1103 and
    /// adding 10 - 6 = 4 to fangkuai_kucun.
    /// </summary>
    public virtual void dedao_jinengfangkuai(int leixing)
    {
        if (this.xiaochushuliang > 8 && youxi.zhuangbei.juese_jineng_dengji[leixing] >= 5)
        {
            // Highest tier, needing 9 or more cleared and level 5. For leixing 1 the id is 1000 +
            // 1106 = 2106, which later makes member index 1 attack.
            this.tianjia_fangkuai(21, this.r(1, 4), (leixing * 1000) + 1106);
            this.fangkuai_kucun += this.xiaochushuliang - 9;
            // Zeroing the count means only one skill block is earned per clear.
            this.xiaochushuliang = 0;
        }
        else if (this.xiaochushuliang > 7 && youxi.zhuangbei.juese_jineng_dengji[leixing] >= 4)
        {
            this.tianjia_fangkuai(21, this.r(1, 4), (leixing * 1000) + 1105);
            this.fangkuai_kucun += this.xiaochushuliang - 8;
            this.xiaochushuliang = 0;
        }
        else if (this.xiaochushuliang > 6 && youxi.zhuangbei.juese_jineng_dengji[leixing] >= 3)
        {
            this.tianjia_fangkuai(21, this.r(1, 4), (leixing * 1000) + 1104);
            this.fangkuai_kucun += this.xiaochushuliang - 7;
            this.xiaochushuliang = 0;
        }
        else if (this.xiaochushuliang > 5 && youxi.zhuangbei.juese_jineng_dengji[leixing] >= 2)
        {
            this.tianjia_fangkuai(21, this.r(1, 4), (leixing * 1000) + 1103);
            this.fangkuai_kucun += this.xiaochushuliang - 6;
            this.xiaochushuliang = 0;
        }
        else if (this.xiaochushuliang > 4 && youxi.zhuangbei.juese_jineng_dengji[leixing] >= 1)
        {
            this.tianjia_fangkuai(21, this.r(1, 4), (leixing * 1000) + 1102);
            this.fangkuai_kucun += this.xiaochushuliang - 5;
            this.xiaochushuliang = 0;
        }
        else if (this.xiaochushuliang > 3)
        {
            // Base tier, with no level needed: exactly 4 cleared gives leixing * 1000 + 1101 and
            // adds nothing to the stock.
            this.tianjia_fangkuai(21, this.r(1, 4), (leixing * 1000) + 1101);
            this.fangkuai_kucun += this.xiaochushuliang - 4;
            this.xiaochushuliang = 0;
        }
    }

    /// <summary>
    /// Shifts each row left by at most one slot per call. An empty or removed slot takes its right
    /// neighbour, and the neighbour is nulled. A gap several slots wide therefore closes over
    /// several frames. The last left slot is count-2, so the last slot moves up as well.
    /// </summary>
    public virtual void qianyi()
    {
        // The four rows are compacted independently in the same pass.
        for (int i = 0; i < (this.huang_fangkuaishuliang - 1); i++)
        {
            if ((this.hang_1[i] == null) || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(this.hang_1[i].GetComponent("fangkuai_jiaoben"), "cunzai"), false))
            {
                this.hang_1[i] = this.hang_1[i + 1];
                this.hang_1[i + 1] = null;
            }
            if ((this.hang_2[i] == null) || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(this.hang_2[i].GetComponent("fangkuai_jiaoben"), "cunzai"), false))
            {
                this.hang_2[i] = this.hang_2[i + 1];
                this.hang_2[i + 1] = null;
            }
            if ((this.hang_3[i] == null) || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(this.hang_3[i].GetComponent("fangkuai_jiaoben"), "cunzai"), false))
            {
                this.hang_3[i] = this.hang_3[i + 1];
                this.hang_3[i + 1] = null;
            }
            if ((this.hang_4[i] == null) || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(this.hang_4[i].GetComponent("fangkuai_jiaoben"), "cunzai"), false))
            {
                this.hang_4[i] = this.hang_4[i + 1];
                this.hang_4[i + 1] = null;
            }
        }
    }

    /// <summary>
    /// Eases each row's occupant toward x = i - 19.1 by a tenth of the remaining distance per
    /// frame. Example: a new block at x = 92 in slot 0 has 111.1 to go and moves to 80.89 on its
    /// first frame.
    /// </summary>
    public virtual void yidong_fangkuai()
    {
        for (int i = 0; i < this.huang_fangkuaishuliang; i++)
        {
            if (this.hang_1[i] != null)
            {
                float mubiao_x = this.hang_1[i].transform.position.x + (((i - 19.1f) - this.hang_1[i].transform.position.x) / 10);
                Vector3 weizhi = this.hang_1[i].transform.position;
                weizhi.x = mubiao_x;
                this.hang_1[i].transform.position = weizhi;
                // The z rotation is the remaining distance times 90 degrees, taken after the move,
                // so the block rolls while moving and reaches 0 degrees as it settles. Example:
                // 99.99 still to go gives about -8999 degrees.
                float mubiao_z = ((i - 19.1f) - this.hang_1[i].transform.position.x) * 90;
                Vector3 jiaodu = this.hang_1[i].transform.eulerAngles;
                jiaodu.z = mubiao_z;
                this.hang_1[i].transform.eulerAngles = jiaodu;
            }
            if (this.hang_2[i] != null)
            {
                float mubiao_x = this.hang_2[i].transform.position.x + (((i - 19.1f) - this.hang_2[i].transform.position.x) / 10);
                Vector3 weizhi = this.hang_2[i].transform.position;
                weizhi.x = mubiao_x;
                this.hang_2[i].transform.position = weizhi;
                float mubiao_z = ((i - 19.1f) - this.hang_2[i].transform.position.x) * 90;
                Vector3 jiaodu = this.hang_2[i].transform.eulerAngles;
                jiaodu.z = mubiao_z;
                this.hang_2[i].transform.eulerAngles = jiaodu;
            }
            if (this.hang_3[i] != null)
            {
                float mubiao_x = this.hang_3[i].transform.position.x + (((i - 19.1f) - this.hang_3[i].transform.position.x) / 10);
                Vector3 weizhi = this.hang_3[i].transform.position;
                weizhi.x = mubiao_x;
                this.hang_3[i].transform.position = weizhi;
                float mubiao_z = ((i - 19.1f) - this.hang_3[i].transform.position.x) * 90;
                Vector3 jiaodu = this.hang_3[i].transform.eulerAngles;
                jiaodu.z = mubiao_z;
                this.hang_3[i].transform.eulerAngles = jiaodu;
            }
            if (this.hang_4[i] != null)
            {
                float mubiao_x = this.hang_4[i].transform.position.x + (((i - 19.1f) - this.hang_4[i].transform.position.x) / 10);
                Vector3 weizhi = this.hang_4[i].transform.position;
                weizhi.x = mubiao_x;
                this.hang_4[i].transform.position = weizhi;
                float mubiao_z = ((i - 19.1f) - this.hang_4[i].transform.position.x) * 90;
                Vector3 jiaodu = this.hang_4[i].transform.eulerAngles;
                jiaodu.z = mubiao_z;
                this.hang_4[i].transform.eulerAngles = jiaodu;
            }
        }
    }

    /// <summary>
    /// Empties the whole board: every pool block is parked at y = 100 with id 0 and cunzai false,
    /// all four counts are zeroed and every slot is nulled. The pool objects stay for reuse, and
    /// fangkuai_kucun is left unchanged.
    /// </summary>
    public virtual void qingchu_fangkuai()
    {
        for (int i = 0; i < this.fangkuai_shuliang; i++)
        {
            Vector3 weizhi = this.fangkuai[i].transform.position;
            weizhi.y = 100;
            this.fangkuai[i].transform.position = weizhi;
            RuntimeServices.SetProperty(this.fangkuai[i].GetComponent("fangkuai_jiaoben"), "id", 0);
            RuntimeServices.SetProperty(this.fangkuai[i].GetComponent("fangkuai_jiaoben"), "cunzai", false);
        }
        this.fangkuai_dangqianshuliang = 0;
        this.hang_shuliang[1] = 0;
        this.hang_shuliang[2] = 0;
        this.hang_shuliang[3] = 0;
        this.hang_shuliang[4] = 0;
        // Slots must be nulled as well as the counts zeroed, or yidong_fangkuai would keep moving
        // the parked blocks.
        for (int i = 0; i < this.huang_fangkuaishuliang; i++)
        {
            this.hang_1[i] = null;
            this.hang_2[i] = null;
            this.hang_3[i] = null;
            this.hang_4[i] = null;
        }
    }

    /// <summary>
    /// Only the value 3 earns a block: one random basic block on a random row. Any other count adds
    /// nothing.
    /// </summary>
    public virtual void jishajiangli_fangkuai(int shuliang)
    {
        if (shuliang == 3)
        {
            this.tianjia_fangkuai(92, this.r(1, 4), this.r(0, 3));
        }
    }

    /// <summary>
    /// Applies an item id of 100000 and above. jineng_431 and jineng_433 run for every item first,
    /// so an id matching no branch still triggers them. Party effects hit members 0..3 alike. Buff
    /// methods get 480 or 2700, and block items go through tianjia_fangkuai, so row and pool limits
    /// still apply.
    /// </summary>
    public virtual void daoju_xiaoguo(int bianhao)
    {
        youxi.zhuangbei.jineng_431();
        youxi.zhuangbei.jineng_433();
        int daoju_id = bianhao;
        if (daoju_id == 100001)
        {
            // huifu_shijian is set, not added to, so a larger remaining value is replaced by 500.
            youxi.p_shuxing[0].huifu_shijian = 500;
            youxi.p_shuxing[1].huifu_shijian = 500;
            youxi.p_shuxing[2].huifu_shijian = 500;
            youxi.p_shuxing[3].huifu_shijian = 500;
        }
        else if (daoju_id == 100002)
        {
            // Each heal adds a fraction of each member's own zuidahp to its hp. The hp is not
            // capped here. Example: with zuidahp 1000, the 0.15 item adds 150 to that member.
            youxi.p_shuxing[0].hp = youxi.p_shuxing[0].hp + (0.15f * youxi.p_shuxing[0].zuidahp);
            youxi.p_shuxing[0].zhiliao_texiao_cd = 20;
            youxi.p_shuxing[1].hp = youxi.p_shuxing[1].hp + (0.15f * youxi.p_shuxing[1].zuidahp);
            youxi.p_shuxing[1].zhiliao_texiao_cd = 20;
            youxi.p_shuxing[2].hp = youxi.p_shuxing[2].hp + (0.15f * youxi.p_shuxing[2].zuidahp);
            youxi.p_shuxing[2].zhiliao_texiao_cd = 20;
            youxi.p_shuxing[3].hp = youxi.p_shuxing[3].hp + (0.15f * youxi.p_shuxing[3].zuidahp);
            youxi.p_shuxing[3].zhiliao_texiao_cd = 20;
        }
        else if (daoju_id == 100003)
        {
            youxi.p_shuxing[0].huifu_shijian = 1000;
            youxi.p_shuxing[1].huifu_shijian = 1000;
            youxi.p_shuxing[2].huifu_shijian = 1000;
            youxi.p_shuxing[3].huifu_shijian = 1000;
        }
        else if (daoju_id == 100004)
        {
            youxi.p_shuxing[0].hp = youxi.p_shuxing[0].hp + (0.3f * youxi.p_shuxing[0].zuidahp);
            youxi.p_shuxing[0].zhiliao_texiao_cd = 20;
            youxi.p_shuxing[1].hp = youxi.p_shuxing[1].hp + (0.3f * youxi.p_shuxing[1].zuidahp);
            youxi.p_shuxing[1].zhiliao_texiao_cd = 20;
            youxi.p_shuxing[2].hp = youxi.p_shuxing[2].hp + (0.3f * youxi.p_shuxing[2].zuidahp);
            youxi.p_shuxing[2].zhiliao_texiao_cd = 20;
            youxi.p_shuxing[3].hp = youxi.p_shuxing[3].hp + (0.3f * youxi.p_shuxing[3].zuidahp);
            youxi.p_shuxing[3].zhiliao_texiao_cd = 20;
        }
        else if (daoju_id == 100005)
        {
            youxi.p_shuxing[0].huifu_shijian = 1500;
            youxi.p_shuxing[1].huifu_shijian = 1500;
            youxi.p_shuxing[2].huifu_shijian = 1500;
            youxi.p_shuxing[3].huifu_shijian = 1500;
        }
        else if (daoju_id == 100006)
        {
            youxi.p_shuxing[0].hp = youxi.p_shuxing[0].hp + (0.45f * youxi.p_shuxing[0].zuidahp);
            youxi.p_shuxing[0].zhiliao_texiao_cd = 20;
            youxi.p_shuxing[1].hp = youxi.p_shuxing[1].hp + (0.45f * youxi.p_shuxing[1].zuidahp);
            youxi.p_shuxing[1].zhiliao_texiao_cd = 20;
            youxi.p_shuxing[2].hp = youxi.p_shuxing[2].hp + (0.45f * youxi.p_shuxing[2].zuidahp);
            youxi.p_shuxing[2].zhiliao_texiao_cd = 20;
            youxi.p_shuxing[3].hp = youxi.p_shuxing[3].hp + (0.45f * youxi.p_shuxing[3].zuidahp);
            youxi.p_shuxing[3].zhiliao_texiao_cd = 20;
        }
        else if (daoju_id == 100021)
        {
            youxi.p_shuxing[0].tianjia_weilibuff(480);
            youxi.p_shuxing[1].tianjia_weilibuff(480);
            youxi.p_shuxing[2].tianjia_weilibuff(480);
            youxi.p_shuxing[3].tianjia_weilibuff(480);
        }
        else if (daoju_id == 100022)
        {
            youxi.p_shuxing[0].tianjia_weilibuff(2700);
            youxi.p_shuxing[1].tianjia_weilibuff(2700);
            youxi.p_shuxing[2].tianjia_weilibuff(2700);
            youxi.p_shuxing[3].tianjia_weilibuff(2700);
        }
        else if (daoju_id == 100031)
        {
            youxi.p_shuxing[0].tianjia_hudunbuff(480);
            youxi.p_shuxing[1].tianjia_hudunbuff(480);
            youxi.p_shuxing[2].tianjia_hudunbuff(480);
            youxi.p_shuxing[3].tianjia_hudunbuff(480);
        }
        else if (daoju_id == 100032)
        {
            youxi.p_shuxing[0].tianjia_hudunbuff(2700);
            youxi.p_shuxing[1].tianjia_hudunbuff(2700);
            youxi.p_shuxing[2].tianjia_hudunbuff(2700);
            youxi.p_shuxing[3].tianjia_hudunbuff(2700);
        }
        else if (daoju_id == 100041)
        {
            youxi.p_shuxing[0].tianjia_gongsubuff(480);
            youxi.p_shuxing[1].tianjia_gongsubuff(480);
            youxi.p_shuxing[2].tianjia_gongsubuff(480);
            youxi.p_shuxing[3].tianjia_gongsubuff(480);
        }
        else if (daoju_id == 100042)
        {
            youxi.p_shuxing[0].tianjia_gongsubuff(2700);
            youxi.p_shuxing[1].tianjia_gongsubuff(2700);
            youxi.p_shuxing[2].tianjia_gongsubuff(2700);
            youxi.p_shuxing[3].tianjia_gongsubuff(2700);
        }
        else if (daoju_id == 100051)
        {
            // Four random basic blocks on random rows; two can land in the same row.
            this.tianjia_fangkuai(92, this.r(1, 4), this.r(0, 3));
            this.tianjia_fangkuai(92, this.r(1, 4), this.r(0, 3));
            this.tianjia_fangkuai(92, this.r(1, 4), this.r(0, 3));
            this.tianjia_fangkuai(92, this.r(1, 4), this.r(0, 3));
        }
        else if (daoju_id == 100052)
        {
            this.tianjia_fangkuai(92, this.r(1, 4), this.r(0, 3));
            this.tianjia_fangkuai(92, this.r(1, 4), this.r(0, 3));
            this.tianjia_fangkuai(92, this.r(1, 4), this.r(0, 3));
            this.tianjia_fangkuai(92, this.r(1, 4), this.r(0, 3));
            this.tianjia_fangkuai(92, this.r(1, 4), this.r(0, 3));
            this.tianjia_fangkuai(92, this.r(1, 4), this.r(0, 3));
            this.tianjia_fangkuai(92, this.r(1, 4), this.r(0, 3));
            this.tianjia_fangkuai(92, this.r(1, 4), this.r(0, 3));
            this.tianjia_fangkuai(92, this.r(1, 4), this.r(0, 3));
            this.tianjia_fangkuai(92, this.r(1, 4), this.r(0, 3));
            this.tianjia_fangkuai(92, this.r(1, 4), this.r(0, 3));
            this.tianjia_fangkuai(92, this.r(1, 4), this.r(0, 3));
        }
        else if (daoju_id == 100053)
        {
            // One block of a single basic id in each row: 0 for 100053 through 3 for 100056.
            this.tianjia_fangkuai(92, 1, 0);
            this.tianjia_fangkuai(92, 2, 0);
            this.tianjia_fangkuai(92, 3, 0);
            this.tianjia_fangkuai(92, 4, 0);
        }
        else if (daoju_id == 100054)
        {
            this.tianjia_fangkuai(92, 1, 1);
            this.tianjia_fangkuai(92, 2, 1);
            this.tianjia_fangkuai(92, 3, 1);
            this.tianjia_fangkuai(92, 4, 1);
        }
        else if (daoju_id == 100055)
        {
            this.tianjia_fangkuai(92, 1, 2);
            this.tianjia_fangkuai(92, 2, 2);
            this.tianjia_fangkuai(92, 3, 2);
            this.tianjia_fangkuai(92, 4, 2);
        }
        else if (daoju_id == 100056)
        {
            this.tianjia_fangkuai(92, 1, 3);
            this.tianjia_fangkuai(92, 2, 3);
            this.tianjia_fangkuai(92, 3, 3);
            this.tianjia_fangkuai(92, 4, 3);
        }
        else if (daoju_id == 100151)
        {
            // Random member and tier: r(1, 4) * 1000 + 100 + r(4, 5) yields for example 3105, a
            // tier-5 skill block for member index 2.
            this.tianjia_fangkuai(92, this.r(1, 4), (this.r(1, 4) * 1000) + 100 + this.r(4, 5));
        }
        else if (daoju_id == 100152)
        {
            this.tianjia_fangkuai(92, this.r(1, 4), (this.r(1, 4) * 1000) + 100 + this.r(4, 5));
            this.tianjia_fangkuai(92, this.r(1, 4), (this.r(1, 4) * 1000) + 100 + this.r(4, 5));
        }
        else if (daoju_id == 100153)
        {
            this.tianjia_fangkuai(92, this.r(1, 4), (this.r(1, 4) * 1000) + 100 + this.r(4, 5));
            this.tianjia_fangkuai(92, this.r(1, 4), (this.r(1, 4) * 1000) + 100 + this.r(4, 5));
            this.tianjia_fangkuai(92, this.r(1, 4), (this.r(1, 4) * 1000) + 100 + this.r(4, 5));
        }
        else if (daoju_id == 100161)
        {
            // The daodanshuliang items set the count to 8, 11, 14, 17 or 20 rather than adding to
            // it; the jiguangshuliang items below do the same.
            youxi.gk.daodanshuliang = 8;
        }
        else if (daoju_id == 100162)
        {
            youxi.gk.daodanshuliang = 11;
        }
        else if (daoju_id == 100163)
        {
            youxi.gk.daodanshuliang = 14;
        }
        else if (daoju_id == 100164)
        {
            youxi.gk.daodanshuliang = 17;
        }
        else if (daoju_id == 100165)
        {
            youxi.gk.daodanshuliang = 20;
        }
        else if (daoju_id == 100211)
        {
            youxi.gk.jiguangshuliang = 8;
        }
        else if (daoju_id == 100212)
        {
            youxi.gk.jiguangshuliang = 11;
        }
        else if (daoju_id == 100213)
        {
            youxi.gk.jiguangshuliang = 14;
        }
        else if (daoju_id == 100214)
        {
            youxi.gk.jiguangshuliang = 17;
        }
        else if (daoju_id == 100215)
        {
            youxi.gk.jiguangshuliang = 20;
        }
        else if (daoju_id == 100261)
        {
            // This one adds 240 to youxi.guaiwu_bunenggongji, so repeated use stacks.
            youxi.guaiwu_bunenggongji = youxi.guaiwu_bunenggongji + 240;
        }
        else if (daoju_id == 200001)
        {
            youxi.p_shuxing[0].huifu_shijian = 500;
            youxi.p_shuxing[1].huifu_shijian = 500;
            youxi.p_shuxing[2].huifu_shijian = 500;
            youxi.p_shuxing[3].huifu_shijian = 500;
        }
        else if (daoju_id == 200002)
        {
            youxi.p_shuxing[0].hp = youxi.p_shuxing[0].hp + (0.15f * youxi.p_shuxing[0].zuidahp);
            youxi.p_shuxing[0].zhiliao_texiao_cd = 20;
            youxi.p_shuxing[1].hp = youxi.p_shuxing[1].hp + (0.15f * youxi.p_shuxing[1].zuidahp);
            youxi.p_shuxing[1].zhiliao_texiao_cd = 20;
            youxi.p_shuxing[2].hp = youxi.p_shuxing[2].hp + (0.15f * youxi.p_shuxing[2].zuidahp);
            youxi.p_shuxing[2].zhiliao_texiao_cd = 20;
            youxi.p_shuxing[3].hp = youxi.p_shuxing[3].hp + (0.15f * youxi.p_shuxing[3].zuidahp);
            youxi.p_shuxing[3].zhiliao_texiao_cd = 20;
        }
        else if (daoju_id == 200003)
        {
            youxi.p_shuxing[0].huifu_shijian = 1000;
            youxi.p_shuxing[1].huifu_shijian = 1000;
            youxi.p_shuxing[2].huifu_shijian = 1000;
            youxi.p_shuxing[3].huifu_shijian = 1000;
        }
        else if (daoju_id == 200004)
        {
            youxi.p_shuxing[0].hp = youxi.p_shuxing[0].hp + (0.3f * youxi.p_shuxing[0].zuidahp);
            youxi.p_shuxing[0].zhiliao_texiao_cd = 20;
            youxi.p_shuxing[1].hp = youxi.p_shuxing[1].hp + (0.3f * youxi.p_shuxing[1].zuidahp);
            youxi.p_shuxing[1].zhiliao_texiao_cd = 20;
            youxi.p_shuxing[2].hp = youxi.p_shuxing[2].hp + (0.3f * youxi.p_shuxing[2].zuidahp);
            youxi.p_shuxing[2].zhiliao_texiao_cd = 20;
            youxi.p_shuxing[3].hp = youxi.p_shuxing[3].hp + (0.3f * youxi.p_shuxing[3].zuidahp);
            youxi.p_shuxing[3].zhiliao_texiao_cd = 20;
        }
        else if (daoju_id == 200005)
        {
            youxi.p_shuxing[0].huifu_shijian = 1500;
            youxi.p_shuxing[1].huifu_shijian = 1500;
            youxi.p_shuxing[2].huifu_shijian = 1500;
            youxi.p_shuxing[3].huifu_shijian = 1500;
        }
        else if (daoju_id == 200006)
        {
            youxi.p_shuxing[0].hp = youxi.p_shuxing[0].hp + (0.45f * youxi.p_shuxing[0].zuidahp);
            youxi.p_shuxing[0].zhiliao_texiao_cd = 20;
            youxi.p_shuxing[1].hp = youxi.p_shuxing[1].hp + (0.45f * youxi.p_shuxing[1].zuidahp);
            youxi.p_shuxing[1].zhiliao_texiao_cd = 20;
            youxi.p_shuxing[2].hp = youxi.p_shuxing[2].hp + (0.45f * youxi.p_shuxing[2].zuidahp);
            youxi.p_shuxing[2].zhiliao_texiao_cd = 20;
            youxi.p_shuxing[3].hp = youxi.p_shuxing[3].hp + (0.45f * youxi.p_shuxing[3].zuidahp);
            youxi.p_shuxing[3].zhiliao_texiao_cd = 20;
        }
        else if (daoju_id == 200021)
        {
            youxi.p_shuxing[0].tianjia_weilibuff(480);
            youxi.p_shuxing[1].tianjia_weilibuff(480);
            youxi.p_shuxing[2].tianjia_weilibuff(480);
            youxi.p_shuxing[3].tianjia_weilibuff(480);
        }
        else if (daoju_id == 200022)
        {
            youxi.p_shuxing[0].tianjia_weilibuff(2700);
            youxi.p_shuxing[1].tianjia_weilibuff(2700);
            youxi.p_shuxing[2].tianjia_weilibuff(2700);
            youxi.p_shuxing[3].tianjia_weilibuff(2700);
        }
        else if (daoju_id == 200031)
        {
            youxi.p_shuxing[0].tianjia_hudunbuff(480);
            youxi.p_shuxing[1].tianjia_hudunbuff(480);
            youxi.p_shuxing[2].tianjia_hudunbuff(480);
            youxi.p_shuxing[3].tianjia_hudunbuff(480);
        }
        else if (daoju_id == 200032)
        {
            youxi.p_shuxing[0].tianjia_hudunbuff(2700);
            youxi.p_shuxing[1].tianjia_hudunbuff(2700);
            youxi.p_shuxing[2].tianjia_hudunbuff(2700);
            youxi.p_shuxing[3].tianjia_hudunbuff(2700);
        }
        else if (daoju_id == 200041)
        {
            youxi.p_shuxing[0].tianjia_gongsubuff(480);
            youxi.p_shuxing[1].tianjia_gongsubuff(480);
            youxi.p_shuxing[2].tianjia_gongsubuff(480);
            youxi.p_shuxing[3].tianjia_gongsubuff(480);
        }
        else if (daoju_id == 200042)
        {
            youxi.p_shuxing[0].tianjia_gongsubuff(2700);
            youxi.p_shuxing[1].tianjia_gongsubuff(2700);
            youxi.p_shuxing[2].tianjia_gongsubuff(2700);
            youxi.p_shuxing[3].tianjia_gongsubuff(2700);
        }
        else if (daoju_id == 201105)
        {
            // Places a fixed skill block: 201105 gives 1105 for member index 0, and the next seven
            // ids cover tiers 5 and 6 for members 1..3.
            this.tianjia_fangkuai(92, this.r(1, 4), 1105);
        }
        else if (daoju_id == 201106)
        {
            this.tianjia_fangkuai(92, this.r(1, 4), 1106);
        }
        else if (daoju_id == 202105)
        {
            this.tianjia_fangkuai(92, this.r(1, 4), 2105);
        }
        else if (daoju_id == 202106)
        {
            this.tianjia_fangkuai(92, this.r(1, 4), 2106);
        }
        else if (daoju_id == 203105)
        {
            this.tianjia_fangkuai(92, this.r(1, 4), 3105);
        }
        else if (daoju_id == 203106)
        {
            this.tianjia_fangkuai(92, this.r(1, 4), 3106);
        }
        else if (daoju_id == 204105)
        {
            this.tianjia_fangkuai(92, this.r(1, 4), 4105);
        }
        else if (daoju_id == 204106)
        {
            this.tianjia_fangkuai(92, this.r(1, 4), 4106);
        }
        else if (daoju_id == 200051)
        {
            this.tianjia_fangkuai(92, 1, this.r(0, 3));
            this.tianjia_fangkuai(92, 2, this.r(0, 3));
            this.tianjia_fangkuai(92, 3, this.r(0, 3));
            this.tianjia_fangkuai(92, 4, this.r(0, 3));
        }
        else if (daoju_id == 200053)
        {
            this.tianjia_fangkuai(92, 1, 0);
            this.tianjia_fangkuai(92, 2, 0);
            this.tianjia_fangkuai(92, 3, 0);
            this.tianjia_fangkuai(92, 4, 0);
        }
        else if (daoju_id == 200054)
        {
            this.tianjia_fangkuai(92, 1, 1);
            this.tianjia_fangkuai(92, 2, 1);
            this.tianjia_fangkuai(92, 3, 1);
            this.tianjia_fangkuai(92, 4, 1);
        }
        else if (daoju_id == 200055)
        {
            this.tianjia_fangkuai(92, 1, 2);
            this.tianjia_fangkuai(92, 2, 2);
            this.tianjia_fangkuai(92, 3, 2);
            this.tianjia_fangkuai(92, 4, 2);
        }
        else if (daoju_id == 200056)
        {
            this.tianjia_fangkuai(92, 1, 3);
            this.tianjia_fangkuai(92, 2, 3);
            this.tianjia_fangkuai(92, 3, 3);
            this.tianjia_fangkuai(92, 4, 3);
        }
        else if (daoju_id == 200061)
        {
            // Sets huifu_shijian to 500 and gives all three buffs with 480 to every member; 200062
            // does the same with 1500 and 2700.
            youxi.p_shuxing[0].huifu_shijian = 500;
            youxi.p_shuxing[1].huifu_shijian = 500;
            youxi.p_shuxing[2].huifu_shijian = 500;
            youxi.p_shuxing[3].huifu_shijian = 500;
            youxi.p_shuxing[0].tianjia_gongsubuff(480);
            youxi.p_shuxing[1].tianjia_gongsubuff(480);
            youxi.p_shuxing[2].tianjia_gongsubuff(480);
            youxi.p_shuxing[3].tianjia_gongsubuff(480);
            youxi.p_shuxing[0].tianjia_hudunbuff(480);
            youxi.p_shuxing[1].tianjia_hudunbuff(480);
            youxi.p_shuxing[2].tianjia_hudunbuff(480);
            youxi.p_shuxing[3].tianjia_hudunbuff(480);
            youxi.p_shuxing[0].tianjia_weilibuff(480);
            youxi.p_shuxing[1].tianjia_weilibuff(480);
            youxi.p_shuxing[2].tianjia_weilibuff(480);
            youxi.p_shuxing[3].tianjia_weilibuff(480);
        }
        else if (daoju_id == 200062)
        {
            youxi.p_shuxing[0].huifu_shijian = 1500;
            youxi.p_shuxing[1].huifu_shijian = 1500;
            youxi.p_shuxing[2].huifu_shijian = 1500;
            youxi.p_shuxing[3].huifu_shijian = 1500;
            youxi.p_shuxing[0].tianjia_gongsubuff(2700);
            youxi.p_shuxing[1].tianjia_gongsubuff(2700);
            youxi.p_shuxing[2].tianjia_gongsubuff(2700);
            youxi.p_shuxing[3].tianjia_gongsubuff(2700);
            youxi.p_shuxing[0].tianjia_hudunbuff(2700);
            youxi.p_shuxing[1].tianjia_hudunbuff(2700);
            youxi.p_shuxing[2].tianjia_hudunbuff(2700);
            youxi.p_shuxing[3].tianjia_hudunbuff(2700);
            youxi.p_shuxing[0].tianjia_weilibuff(2700);
            youxi.p_shuxing[1].tianjia_weilibuff(2700);
            youxi.p_shuxing[2].tianjia_weilibuff(2700);
            youxi.p_shuxing[3].tianjia_weilibuff(2700);
        }
        else if (daoju_id == 200161)
        {
            youxi.gk.daodanshuliang = 8;
        }
        else if (daoju_id == 200162)
        {
            youxi.gk.daodanshuliang = 20;
        }
        else if (daoju_id == 200211)
        {
            youxi.gk.jiguangshuliang = 8;
        }
        else if (daoju_id == 200212)
        {
            youxi.gk.jiguangshuliang = 20;
        }
        else if (daoju_id == 200301)
        {
            youxi.gk.heidong();
        }
        else if (daoju_id == 200302)
        {
            // The storm and explosion items add to the existing timers, so they stack.
            youxi.gk.fengbao_shijian = youxi.gk.fengbao_shijian + 240;
        }
        else if (daoju_id == 200303)
        {
            youxi.gk.baozha_shijian = youxi.gk.baozha_shijian + 80;
        }
        else if (daoju_id == 200999)
        {
            youxi.zhuangbei.shuaxing_teshu_daoju();
        }
    }

    /// <summary>
    /// Returns one of ten values, each with chance 1 in 10. r(0, 9) never returns anything outside
    /// 0..9, so the trailing 0 cannot be reached.
    /// </summary>
    public virtual int chouqian(int a0, int a1, int a2, int a3, int a4, int a5, int a6, int a7, int a8, int a9)
    {
        int xuanzhong = this.r(0, 9);
        return ((xuanzhong == 0) ? a0 : ((xuanzhong == 1) ? a1 : ((xuanzhong == 2) ? a2 : ((xuanzhong == 3) ? a3 : ((xuanzhong == 4) ? a4 : ((xuanzhong == 5) ? a5 : ((xuanzhong == 6) ? a6 : ((xuanzhong == 7) ? a7 : ((xuanzhong == 8) ? a8 : ((xuanzhong == 9) ? a9 : 0))))))))));
    }

    /// <summary>
    /// Spawns one random item block at x = 0x5c (92) on a random row. The chosen table value plus
    /// 0x186a0 (100000) forms an id that daoju_xiaoguo handles; for example, 0x33 = 51 gives
    /// 100051.
    /// </summary>
    public virtual void jiangli_daoju()
    {
        long daoju_id;
        // r(0, 100) has 101 outcomes, so the rare table is used 3 times in 101, about 3 percent.
        if (this.r(0, 100) < 3)
        {
            daoju_id = this.chouqian(5, 6, 0x105, 0x97, 0x34, 0x16, 0x20, 0x2a, 0xa5, 0xd7) + 0x186a0;
        }
        else if (youxi.dangqian_guanka_id < 4)
        {
            // Stages below 4 get 0xa1 and 0xd3, ids 100161 and 100211, which set the two counts to
            // 8. Each later stage band moves both one step higher, up to 100165 and 100215 (20)
            // from stage 16 on.
            daoju_id = this.chouqian(1, 2, 3, 4, 0x33, 0x15, 0x1f, 0x29, 0xa1, 0xd3) + 0x186a0;
        }
        else if (youxi.dangqian_guanka_id < 8)
        {
            daoju_id = this.chouqian(1, 2, 3, 4, 0x33, 0x15, 0x1f, 0x29, 0xa2, 0xd4) + 0x186a0;
        }
        else if (youxi.dangqian_guanka_id < 12)
        {
            daoju_id = this.chouqian(1, 2, 3, 4, 0x33, 0x15, 0x1f, 0x29, 0xa3, 0xd5) + 0x186a0;
        }
        else if (youxi.dangqian_guanka_id < 0x10)
        {
            daoju_id = this.chouqian(1, 2, 3, 4, 0x33, 0x15, 0x1f, 0x29, 0xa4, 0xd6) + 0x186a0;
        }
        else
        {
            daoju_id = this.chouqian(1, 2, 3, 4, 0x33, 0x15, 0x1f, 0x29, 0xa5, 0xd7) + 0x186a0;
        }
        this.tianjia_fangkuai(0x5c, this.r(1, 4), (int)daoju_id);
    }

    /// <summary>
    /// Adds the stats of all 120 pool blocks, in play or not, onto the zong_ fields. They are not
    /// reset here, so a second call adds the same amounts again.
    /// </summary>
    public virtual void shuxing_diejia()
    {
        for (int i = 0; i < this.fangkuai_shuliang; i++)
        {
            this.zong_welili += this.fangkuai_shuxing[i].welili;
            this.zong_gongsu += this.fangkuai_shuxing[i].gongsu;
            this.zong_zuidahp += this.fangkuai_shuxing[i].zuidahp;
            this.zong_fangyu += this.fangkuai_shuxing[i].fangyu;
            this.zong_shanghaifantan += this.fangkuai_shuxing[i].shanghaifantan;
        }
    }

    /// <summary>
    /// The yiqingchu flag limits this to one SetActive(false) per showing of the panel.
    /// </summary>
    public virtual void qingchu_fangkuaineirong()
    {
        if (!this.yiqingchu)
        {
            this.fangkai_miaoshu.SetActive(false);
            this.yiqingchu = true;
        }
    }

    public virtual void dengguang_yunxing()
    {
        float shubiaobili_x;
        float shubiaobili_y;
        float mubiao_x = this.dongtai_dengguang.transform.position.x + 0.8f;
        Vector3 weizhi = this.dongtai_dengguang.transform.position;
        weizhi.x = mubiao_x;
        this.dongtai_dengguang.transform.position = weizhi;
        if (this.dongtai_dengguang.transform.position.x > 20)
        {
            weizhi = this.dongtai_dengguang.transform.position;
            weizhi.x = -100;
            this.dongtai_dengguang.transform.position = weizhi;
        }
        // The pointer's screen fraction sets the light's position. Example: a pointer at the
        // screen centre (0.5, 0.5) gives x = 0.5 * 45 - 30 = -7.5 and local y = 0.5 * 20 - 3 = 7,
        // which the clamp below lowers to 5.
        shubiaobili_x = Input.mousePosition.x / Screen.width;
        shubiaobili_y = Input.mousePosition.y / Screen.height;
        weizhi = this.dongtai_dengguang.transform.position;
        weizhi.x = (shubiaobili_x * 45) - 30;
        this.dongtai_dengguang.transform.position = weizhi;
        Vector3 bendiweizhi = this.dongtai_dengguang.transform.localPosition;
        bendiweizhi.y = (shubiaobili_y * 20) - 3;
        this.dongtai_dengguang.transform.localPosition = bendiweizhi;
        // Any y fraction above 0.4 would lift the light past 5, so it is held at 5 there.
        if (this.dongtai_dengguang.transform.localPosition.y > 5)
        {
            bendiweizhi = this.dongtai_dengguang.transform.localPosition;
            bendiweizhi.y = 5;
            this.dongtai_dengguang.transform.localPosition = bendiweizhi;
        }
        // The second light follows the pointer on x only.
        weizhi = this.dongtai_dengguang2.transform.position;
        weizhi.x = (shubiaobili_x * 45) - 30;
        this.dongtai_dengguang2.transform.position = weizhi;
    }

    /// <summary>
    /// An enemy's taunt adds a black block (id 4) at the end of each row. Cleared, it gives
    /// nothing.
    /// </summary>
    public virtual void shuachu_heifangkuai()
    {
        this.tianjia_fangkuai(92, 1, 4);
        this.tianjia_fangkuai(92, 2, 4);
        this.tianjia_fangkuai(92, 3, 4);
        this.tianjia_fangkuai(92, 4, 4);
    }

    /// <summary>
    /// Loads the clip from yinxiao/qitayinxiao/ and plays it on the one shared AudioSource, so a
    /// new sound cuts off the one still playing.
    /// </summary>
    public virtual void bofang_fangkuaiyouxiyinxiao(string a)
    {
        this.fangkuaiyouxi_yinxiao.clip = ((AudioClip)Resources.Load(RuntimeServices.op_Addition("yinxiao/qitayinxiao/", a), typeof(AudioClip)));
        this.fangkuaiyouxi_yinxiao.Play();
    }

    public virtual void Main()
    {
        // Looks up the scene objects by name. If one is missing, GameObject.Find returns null and
        // the GetComponent call after it throws.
        this.youxi = (youxi_jiaoben)GameObject.Find("youxi").GetComponent("youxi_jiaoben");
        this.caizhiqiu = (caizhi_jiaoben)GameObject.Find("caizhi_fangkuai").GetComponent("caizhi_jiaoben");
        this.zuidafangkuaishuliang = 16;
        // Index 0 stays null so that row numbers 1..4 index hang_shuliang and hang directly.
        this.hang_shuliang[0] = null;
        this.hang_shuliang[1] = 0;
        this.hang_shuliang[2] = 0;
        this.hang_shuliang[3] = 0;
        this.hang_shuliang[4] = 0;
        this.huang_fangkuaishuliang = 30;
        this.hang_1 = new GameObject[this.huang_fangkuaishuliang];
        this.hang_2 = new GameObject[this.huang_fangkuaishuliang];
        this.hang_3 = new GameObject[this.huang_fangkuaishuliang];
        this.hang_4 = new GameObject[this.huang_fangkuaishuliang];
        this.hang[0] = null;
        // Puts the row arrays into hang by reference; later writes through hang[n] change
        // hang_1..hang_4.
        this.hang[1] = this.hang_1;
        this.hang[2] = this.hang_2;
        this.hang[3] = this.hang_3;
        this.hang[4] = this.hang_4;
        this.fangkai_miaoshu = GameObject.Find("fangkai_miaoshu");
        // The panel's background is found under this object's own child path, not by a scene-wide
        // search.
        this.fangkuai_miaoshu_diban = this.gameObject.transform.FindChild("fangkai_miaoshu/fangkuai_miaoshu_diban").gameObject;
        this.fangkuai_kucun = 0;
        this.fangkuai_zong = GameObject.Find("fangkuaiyouxi");
        // The pool size has to be set before the two arrays and xiaoditu_chuangjian, which use it.
        this.fangkuai_shuliang = 120;
        this.fangkuai = new GameObject[this.fangkuai_shuliang];
        this.fangkuai_shuxing = new fangkuai_jiaoben[this.fangkuai_shuliang];
        this.fangkuai_dangqianshuliang = 0;
        // Creates the pool only after both arrays exist; Update and tianjia_fangkuai index them on
        // every call.
        this.xiaoditu_chuangjian();
        this.dongtai_dengguang = GameObject.Find("dongtai_dengguang");
        this.dongtai_dengguang2 = GameObject.Find("dongtai_dengguang2");
        // AudioSource on the child named fangkuaiyouxi_yinxiao, used by
        // bofang_fangkuaiyouxiyinxiao.
        this.fangkuaiyouxi_yinxiao = (AudioSource)this.gameObject.transform.FindChild("fangkuaiyouxi_yinxiao").GetComponent(typeof(AudioSource));
    }
}
