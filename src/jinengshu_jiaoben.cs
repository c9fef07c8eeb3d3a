/*
 * Builds and runs a square board of tiles for a minesweeper-like stage. It spawns 625 tile objects
 * once. For each level it clears a margin so that only a centred square stays playable, places
 * battle tiles, marks mines around them in a level-chosen shape, and counts neighbouring mines
 * into each tile's lv. Both tile arrays share one index, y*bianchang+x, so every neighbour step is
 * ±1 for x and ±bianchang for y. Each frame Update pans and zooms the camera, turns clicks into
 * select, open or mark actions, moves the selection frame and tooltips, and checks for the loss
 * state. Main must run before jinengfangkuai_chuangjian, which fills the arrays that
 * shengcheng_ditu and Update then read.
 */
using UnityEngine;

[System.Serializable]
public partial class jinengshu_jiaoben : MonoBehaviour {
	
	/// <summary>
	/// Game controller looked up in Main; it supplies the level id, language id, state flags, the
	/// backpack counts and the panel objects used below.
	/// </summary>
	public youxi_jiaoben youxi;
	
	public caizhi_jiaoben  caizhiqiu;
	
	/// <summary>
	/// One raycast result shared by shubiao_zhixing and both tooltip methods; each reads it only
	/// right after its own Raycast call, since the next call overwrites it.
	/// </summary>
	public RaycastHit hit;
	public Camera cam;
	
	/// <summary>
	/// Object moved to pan the view; shubiao_zhixing clamps its local position and
	/// chongzhi_xiangji_weizhi resets it for each map.
	/// </summary>
	public GameObject cam_zujian;
	
	/// <summary>
	/// Frame that Update moves onto the tile at dangqianxuanzhong every frame.
	/// </summary>
	public GameObject xuanzhongkuang;
	
	/// <summary>
	/// Side length of the board, set to 25 in Main; every index sum and modulo below depends on it.
	/// </summary>
	public int bianchang = 0;
	
	/// <summary>
	/// Total tile count, bianchang squared (625), and the length of both tile arrays.
	/// </summary>
	public int jineng_shuliang = 0; //技能
	
	/// <summary>
	/// Spawned tile objects; entry i holds the same tile as jineng_fangkuai_shuxing[i].
	/// </summary>
	public GameObject[] jineng_fangkuai;
	
	public jinengfangkuai_jiaoben[] jineng_fangkuai_shuxing;
	
	/// <summary>
	/// Index of the selected tile, starting at the centre (312). A left click on it while it is
	/// already selected calls xiaochu on that tile.
	/// </summary>
	public int dangqianxuanzhong=0; //当前选中的
	
	/// <summary>
	/// Mine shape from 1 to 29, picked per level in tianjia_jineng; it decides which cells around
	/// each battle tile become mines and which hint picture xianshi_leiqu_tishi loads.
	/// </summary>
	public int leiqu_xingzhuang = 0; //类型
	
	/// <summary>
	/// Tile tooltip, shown by setting its scale to 1 and hidden by halving its scale;
	/// jineng_xuanfukuang below is the renderer that gets the picture.
	/// </summary>
	public GameObject jineng_xuanfu;
	public GameObject jineng_xuanfukuang;
	
	/// <summary>
	/// Frames left before each tooltip starts to shrink; the show methods set it to 2 while the
	/// pointer is on a matching tile.
	/// </summary>
	public int jinengxuanfu_jishi = 0;
	public int wanfaxuanfu_jishi = 0;
	
	/// <summary>
	/// Sound sources looked up by name in Main.
	/// </summary>
	public AudioSource cailei_yinxiao;
	public AudioSource xiaoichu_yinxiao;
	public AudioSource diaoluo_yinxiao;
	public AudioSource yincangguan_yinxiao;
	public AudioSource xialou_yinxiao;
	
	/// <summary>
	/// Random.Range with ints excludes the upper bound, so adding 1 makes both ends reachable:
	/// r(1,2) gives 1 or 2.
	/// </summary>
	public virtual int r(int r1, int r2) {
		return Random.Range(r1,r2 + 1);
	}
	
	/// <summary>
	/// Loads a texture by Resources path; Resources.Load returns null when no asset has that path.
	/// </summary>
	public virtual Texture huoqutietu(string tietumingzi) {
		return (Texture)Resources.Load(tietumingzi,typeof(Texture));
	}
	
	public virtual void jinengfangkuai_chuangjian() {
		var x = 0;
		var y = 0;
		// The parent's z rotation is zeroed while tiles are attached, so the 180° each tile gets
		// is taken against an unrotated parent and the whole board turns together afterwards.
		var jiaodu = transform.eulerAngles;
		jiaodu.z = 0;
		transform.eulerAngles = jiaodu;
		
		for (var i=0; i < jineng_shuliang; i++) {
			// Every tile spawns at the parent's position with no rotation, then is flipped 180° on
			// z.
			jineng_fangkuai[i] = (GameObject) Instantiate(Resources.Load("jineng_fangkuai_ceshi"),transform.position,Quaternion.identity);
			var fangkuai_jiaodu = jineng_fangkuai[i].transform.eulerAngles;
			fangkuai_jiaodu.z = 180;
			jineng_fangkuai[i].transform.eulerAngles = fangkuai_jiaodu;
			jineng_fangkuai_shuxing[i] = (jinengfangkuai_jiaoben) jineng_fangkuai[i].GetComponent("jinengfangkuai_jiaoben");
			jineng_fangkuai[i].transform.SetParent(transform);
			// Passes the tile's grid column and row, 100, its array index and 0. For example, i=0
			// gets (0,0) and i=312 gets (12,12).
			jineng_fangkuai_shuxing[i].chushihua (x, y, 100, i, 0);
			x++;
			// Wraps to the next row after bianchang tiles: i=24 is (24,0) and i=25 is (0,1). This
			// is what makes the index equal y*bianchang+x.
			if (x >= bianchang) {
				x = 0;
				y++;
			}
		}
		
		// Turns the finished board 45° about z; the children follow because they are now parented.
		jiaodu = transform.eulerAngles;
		jiaodu.z = 45;
		transform.eulerAngles = jiaodu;
	}
	
	public virtual void shengcheng_ditu() {
		// Resets every tile with 100, the id that tianjia_jineng_fangkuai accepts as a free cell,
		// before the margin is cleared to 0 below.
		for (var i=0; i < jineng_shuliang; i++) jineng_fangkuai_shuxing[i].chongzhi (100,0);
		
		// Playable square by level band. Level 1–5 keeps 7×7, 6–10 keeps 9×9, 11–15 keeps 11×11,
		// and anything higher keeps 13×13.
		if (youxi.dangqian_guanka_id <= 5) chongzhi_bianjie(3);
		else if (youxi.dangqian_guanka_id <= 10) chongzhi_bianjie(4);
		else if (youxi.dangqian_guanka_id <= 15) chongzhi_bianjie(5);
		else if (youxi.dangqian_guanka_id <= 20) chongzhi_bianjie(6);
		else chongzhi_bianjie(6);
		
		
		// Order matters: tianjia_jineng sets leiqu_xingzhuang before xianshi_leiqu_tishi loads the
		// hint picture. The battle tiles must also exist before xianshi_zhandou_gezi reveals them.
		tianjia_jineng();
		xianshi_leiqu_tishi();
		chongzhi_xiangji_weizhi();
		xianshi_zhandou_gezi();
	}
	
	public virtual void chongzhi_xiangji_weizhi() {
		var weizhi_x = cam_zujian.transform.localPosition;
		// bianchang/2 is integer division, so for 25 the camera goes to x = 12 - 1.5 = 10.5 and y
		// = 12 + 1.5 = 13.5.
		weizhi_x.x = bianchang / 2 - 1.5f;
		cam_zujian.transform.localPosition = weizhi_x;
		var weizhi_y = cam_zujian.transform.localPosition;
		weizhi_y.y = bianchang / 2 + 1.5f;
		cam_zujian.transform.localPosition = weizhi_y;
	}
	
	public virtual void tianjia_jineng() {
		// The centre tile (index 312, column 12, row 12) becomes the opened start tile;
		// xianshi_kedianjifangkuai at the end exposes its four neighbours.
		jineng_fangkuai_shuxing[(bianchang * bianchang) / 2].id = 2; //在选中的那个位置添加一个起点
		jineng_fangkuai_shuxing[(bianchang * bianchang) / 2].zhuangtai = 3;
		
		// Places one 1000 tile and two 500 tiles, plus a third 500 tile above level 5. Each call
		// can place nothing if all its random tries fail.
		tianjia_jineng_fangkuai (0,1000);
		tianjia_jineng_fangkuai (0,500);
		tianjia_jineng_fangkuai (0,500);
		if (youxi.dangqian_guanka_id > 5) tianjia_jineng_fangkuai (0,500);
		
		// Count of extra random mines added after the shaped ones.
		var taniing_shuliang = 2;
		
		
		
		// Shape range by level: 1–3 pick 1–2, 4–5 pick 8–11, 6–19 pick 4–17, and 20 and above pick
		// 18–29.
		if (youxi.dangqian_guanka_id == 1) {
			leiqu_xingzhuang = r(1,2);
			taniing_shuliang = 2;
			
		}
		else if (youxi.dangqian_guanka_id == 2) {
			leiqu_xingzhuang = r(1,2);
			taniing_shuliang = 2;
		}
		else if (youxi.dangqian_guanka_id == 3) {
			leiqu_xingzhuang = r(1,2);
			taniing_shuliang = 2;
		}
		else if (youxi.dangqian_guanka_id == 4) {
			leiqu_xingzhuang = r(8,11);
			taniing_shuliang = 3;
		}
		else if (youxi.dangqian_guanka_id == 5) {
			leiqu_xingzhuang = r(8,11);
			taniing_shuliang = 3;
		}
		else if (youxi.dangqian_guanka_id == 6) {
			leiqu_xingzhuang = r(4,17);
			taniing_shuliang = 3;
		}
		else if (youxi.dangqian_guanka_id == 7) {
			leiqu_xingzhuang = r(4,17);
			taniing_shuliang = 4;
			
		}
		else if (youxi.dangqian_guanka_id == 8) {
			leiqu_xingzhuang = r(4,17);
			taniing_shuliang = 4;
		}
		else if (youxi.dangqian_guanka_id == 9) {
			leiqu_xingzhuang = r(4,17);
			taniing_shuliang = 4;
		}
		else if (youxi.dangqian_guanka_id == 10) {
			leiqu_xingzhuang = r(4,17);
			taniing_shuliang = 5;
		}
		else if (youxi.dangqian_guanka_id == 11) {
			leiqu_xingzhuang = r(4,17);
			taniing_shuliang = 5;
		}
		else if (youxi.dangqian_guanka_id == 12) {
			leiqu_xingzhuang = r(4,17);
			taniing_shuliang = 5;
		}
		else if (youxi.dangqian_guanka_id == 13) {
			leiqu_xingzhuang = r(4,17);
			taniing_shuliang = 5;
		}
		else if (youxi.dangqian_guanka_id == 14) {
			leiqu_xingzhuang = r(4,17);
			taniing_shuliang = 6;
		}
		else if (youxi.dangqian_guanka_id == 15) {
			leiqu_xingzhuang = r(4,17);
			taniing_shuliang = 6;
		}
		else if (youxi.dangqian_guanka_id == 16) {
			leiqu_xingzhuang = r(4,17);
			taniing_shuliang = 6;
		}
		else if (youxi.dangqian_guanka_id == 17) {
			leiqu_xingzhuang = r(4,17);
			taniing_shuliang = 6;
		}
		else if (youxi.dangqian_guanka_id == 18) {
			leiqu_xingzhuang = r(4,17);
			taniing_shuliang = 7;
		}
		else if (youxi.dangqian_guanka_id == 19) {
			leiqu_xingzhuang = r(4,17);
			taniing_shuliang = 7;
		}
		
		
		
		
		else if (youxi.dangqian_guanka_id == 20) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 7;
		}
		else if (youxi.dangqian_guanka_id == 21) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 7;
		}
		else if (youxi.dangqian_guanka_id == 22) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 8;
		}
		else if (youxi.dangqian_guanka_id == 23) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 8;
		}
		else if (youxi.dangqian_guanka_id == 24) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 8;
		}
		else if (youxi.dangqian_guanka_id == 25) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 8;
		}
		else if (youxi.dangqian_guanka_id == 26) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 9;
		}
		else if (youxi.dangqian_guanka_id == 27) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 9;
		}
		else if (youxi.dangqian_guanka_id == 28) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 9;
		}
		else if (youxi.dangqian_guanka_id == 29) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 9;
		}
		else if (youxi.dangqian_guanka_id == 30) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 10;
		}
		else if (youxi.dangqian_guanka_id == 31) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 10;
		}
		else if (youxi.dangqian_guanka_id == 32) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 10;
		}
		else if (youxi.dangqian_guanka_id == 33) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 10;
		}
		else if (youxi.dangqian_guanka_id == 34) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 2;
		}
		else if (youxi.dangqian_guanka_id == 35) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 3;
		}
		else if (youxi.dangqian_guanka_id == 36) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 4;
		}
		else if (youxi.dangqian_guanka_id == 37) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 3;
		}
		else if (youxi.dangqian_guanka_id == 38) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 3;
		}
		else if (youxi.dangqian_guanka_id == 39) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 3;
		}
		else if (youxi.dangqian_guanka_id == 40) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 4;
		}
		else if (youxi.dangqian_guanka_id == 41) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 4;
		}
		else if (youxi.dangqian_guanka_id == 42) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 4;
		}
		else if (youxi.dangqian_guanka_id == 43) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 5;
		}
		else if (youxi.dangqian_guanka_id == 44) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 5;
		}
		else if (youxi.dangqian_guanka_id == 45) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 5;
		}
		else if (youxi.dangqian_guanka_id == 46) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 5;
		}
		else if (youxi.dangqian_guanka_id == 47) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 6;
		}
		else if (youxi.dangqian_guanka_id == 48) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 6;
		}
		else if (youxi.dangqian_guanka_id == 49) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 6;
		}
		else if (youxi.dangqian_guanka_id == 50) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 6;
		}
		else if (youxi.dangqian_guanka_id == 51) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 7;
		}
		else if (youxi.dangqian_guanka_id == 52) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 7;
		}
		else if (youxi.dangqian_guanka_id == 53) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 7;
		}
		else if (youxi.dangqian_guanka_id == 54) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 7;
		}
		else if (youxi.dangqian_guanka_id == 55) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 8;
		}
		else if (youxi.dangqian_guanka_id == 56) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 8;
		}
		else if (youxi.dangqian_guanka_id == 57) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 8;
		}
		else if (youxi.dangqian_guanka_id == 58) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 8;
		}
		else if (youxi.dangqian_guanka_id == 59) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 9;
		}
		else if (youxi.dangqian_guanka_id == 60) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 9;
		}
		else if (youxi.dangqian_guanka_id == 61) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 9;
		}
		else if (youxi.dangqian_guanka_id == 62) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 9;
		}
		else if (youxi.dangqian_guanka_id == 63) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 10;
		}
		else if (youxi.dangqian_guanka_id == 64) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 10;
		}
		else if (youxi.dangqian_guanka_id == 65) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 10;
		}
		else if (youxi.dangqian_guanka_id >= 66) {
			leiqu_xingzhuang = r(18,29);
			taniing_shuliang = 10;
		}
		
		
		
		
		// The mine count used below is set here by level band, overriding the values from the
		// chain above; only leiqu_xingzhuang survives from that chain.
		if (youxi.dangqian_guanka_id <= 5) taniing_shuliang = 3;
		else if (youxi.dangqian_guanka_id <= 10) taniing_shuliang = 5;
		else if (youxi.dangqian_guanka_id <= 15) taniing_shuliang = 12;
		else if (youxi.dangqian_guanka_id <= 20) taniing_shuliang = 16;
		else taniing_shuliang = 15;
		
		
		
		
		// Matches tiles with id above 10000 or one of the listed hundreds. The board was just
		// reset, so on this pass those are the 500 and 1000 tiles placed above; the start tile (id
		// 2) is not matched.
		for (var i=0;i<bianchang*bianchang;i++) if (jineng_fangkuai_shuxing[i].id != 0 && jineng_fangkuai_shuxing[i].id > 10000 || jineng_fangkuai_shuxing[i].id == 500 || jineng_fangkuai_shuxing[i].id == 600 || jineng_fangkuai_shuxing[i].id == 700  || jineng_fangkuai_shuxing[i].id == 1000 || jineng_fangkuai_shuxing[i].id == 800 || jineng_fangkuai_shuxing[i].id == 900  || jineng_fangkuai_shuxing[i].id == 1100 || jineng_fangkuai_shuxing[i].id == 1200) {//设置四个角落的函数
			// Each shape turns only neighbours still at 100 into mines (200); cells holding a
			// start, battle tile or mine are left. +1 is the next column and +bianchang is the
			// next row.
			if (leiqu_xingzhuang == 1 && jineng_fangkuai_shuxing[i + 1].id == 100) jineng_fangkuai_shuxing[i + 1].id = 200;//右上 上 右
			if (leiqu_xingzhuang == 2 && jineng_fangkuai_shuxing[i + bianchang].id == 100) jineng_fangkuai_shuxing[i + bianchang].id = 200;//右上 上  
			if (leiqu_xingzhuang == 3 && jineng_fangkuai_shuxing[i - bianchang - 1].id == 100) jineng_fangkuai_shuxing[i - bianchang - 1].id = 200;//左下 下 左
			
			if (leiqu_xingzhuang == 4) {//左上 上 左
				if (jineng_fangkuai_shuxing[i + bianchang].id == 100) jineng_fangkuai_shuxing[i + bianchang].id = 200;//上
				if (jineng_fangkuai_shuxing[i + bianchang - 1].id == 100) jineng_fangkuai_shuxing[i + bianchang - 1].id = 200;//左
			}
			if (leiqu_xingzhuang == 5) {//右下 下 右
				if (jineng_fangkuai_shuxing[i - bianchang - 1].id == 100) jineng_fangkuai_shuxing[i - bianchang - 1].id = 200;//下
				if (jineng_fangkuai_shuxing[i - bianchang].id == 100) jineng_fangkuai_shuxing[i - bianchang].id = 200;//右
			}
			if (leiqu_xingzhuang == 6) {//右上 上 右
				if (jineng_fangkuai_shuxing[i - bianchang + 1].id == 100) jineng_fangkuai_shuxing[i - bianchang + 1].id = 200;//上
				if (jineng_fangkuai_shuxing[i + 1].id == 100) jineng_fangkuai_shuxing[i + 1].id = 200;//右
			}
			if (leiqu_xingzhuang == 7) {//左上 上 左
				if (jineng_fangkuai_shuxing[i + bianchang - 1].id == 100) jineng_fangkuai_shuxing[i + bianchang - 1].id = 200;//上
				if (jineng_fangkuai_shuxing[i - 1].id == 100) jineng_fangkuai_shuxing[i - 1].id = 200;//左
			}
			if (leiqu_xingzhuang == 8) {//右下 下 右
				if (jineng_fangkuai_shuxing[i + 1].id == 100) jineng_fangkuai_shuxing[i + 1].id = 200;
				if (jineng_fangkuai_shuxing[i - bianchang].id == 100) jineng_fangkuai_shuxing[i - bianchang].id = 200;
			}
			if (leiqu_xingzhuang == 9) {//左下 下 左
				if (jineng_fangkuai_shuxing[i - bianchang].id == 100) jineng_fangkuai_shuxing[i - bianchang].id = 200;
				if (jineng_fangkuai_shuxing[i - 1].id == 100) jineng_fangkuai_shuxing[i - 1].id = 200;
			}
			if (leiqu_xingzhuang == 10) {//左下 左 下
				if (jineng_fangkuai_shuxing[i - 1].id == 100) jineng_fangkuai_shuxing[i - 1].id = 200;
				if (jineng_fangkuai_shuxing[i + bianchang].id == 100) jineng_fangkuai_shuxing[i + bianchang].id = 200;
			}
			if (leiqu_xingzhuang == 11) {//右下 右 下
				if (jineng_fangkuai_shuxing[i + bianchang].id == 100) jineng_fangkuai_shuxing[i + bianchang].id = 200;
				if (jineng_fangkuai_shuxing[i + 1].id == 100) jineng_fangkuai_shuxing[i + 1].id = 200;
			}
			if (leiqu_xingzhuang == 12) {//右上 右 上
				if (jineng_fangkuai_shuxing[i + bianchang + 1].id == 100) jineng_fangkuai_shuxing[i + bianchang + 1].id = 200;//右
				if (jineng_fangkuai_shuxing[i - bianchang].id == 100) jineng_fangkuai_shuxing[i - bianchang].id = 200;//上
			}
			if (leiqu_xingzhuang == 13) {//右下 右 下
				if (jineng_fangkuai_shuxing[i - 1].id == 100) jineng_fangkuai_shuxing[i - 1].id = 200;
				if (jineng_fangkuai_shuxing[i - bianchang + 1].id == 100) jineng_fangkuai_shuxing[i - bianchang + 1].id = 200;
			}
			if (leiqu_xingzhuang == 14) {//左下 左 下
				if (jineng_fangkuai_shuxing[i + bianchang + 1].id == 100) jineng_fangkuai_shuxing[i + bianchang + 1].id = 200;
				if (jineng_fangkuai_shuxing[i + bianchang - 1].id == 100) jineng_fangkuai_shuxing[i + bianchang - 1].id = 200;
			}
			if (leiqu_xingzhuang == 15) {//左上 左 上
				if (jineng_fangkuai_shuxing[i - bianchang + 1].id == 100) jineng_fangkuai_shuxing[i - bianchang + 1].id = 200;//左
				if (jineng_fangkuai_shuxing[i - bianchang - 1].id == 100) jineng_fangkuai_shuxing[i - bianchang - 1].id = 200;//上
			}
			// For example, shape 16 on a battle tile at 260 (column 10, row 10) makes 259 and 261
			// mines if they are free.
			if (leiqu_xingzhuang == 16) {//右左
				if (jineng_fangkuai_shuxing[i + 1].id == 100) jineng_fangkuai_shuxing[i + 1].id = 200;
				if (jineng_fangkuai_shuxing[i - 1].id == 100) jineng_fangkuai_shuxing[i - 1].id = 200;
			}
			if (leiqu_xingzhuang == 17) {//上下
				if (jineng_fangkuai_shuxing[i + bianchang].id == 100) jineng_fangkuai_shuxing[i + bianchang].id = 200;
				if (jineng_fangkuai_shuxing[i - bianchang].id == 100) jineng_fangkuai_shuxing[i - bianchang].id = 200;
			}
			if (leiqu_xingzhuang == 18) {//右上左
				if (jineng_fangkuai_shuxing[i + bianchang].id == 100) jineng_fangkuai_shuxing[i + bianchang].id = 200;
				if (jineng_fangkuai_shuxing[i - bianchang].id == 100) jineng_fangkuai_shuxing[i - bianchang].id = 200;
				if (jineng_fangkuai_shuxing[i + 1].id == 100) jineng_fangkuai_shuxing[i + 1].id = 200;
			}
			if (leiqu_xingzhuang == 19) {//右上下
				if (jineng_fangkuai_shuxing[i - 1].id == 100) jineng_fangkuai_shuxing[i - 1].id = 200;
				if (jineng_fangkuai_shuxing[i - bianchang].id == 100) jineng_fangkuai_shuxing[i - bianchang].id = 200;
				if (jineng_fangkuai_shuxing[i + 1].id == 100) jineng_fangkuai_shuxing[i + 1].id = 200;
			}
			if (leiqu_xingzhuang == 20) {//左上下
				if (jineng_fangkuai_shuxing[i + bianchang - 1].id == 100) jineng_fangkuai_shuxing[i + bianchang - 1].id = 200;
				if (jineng_fangkuai_shuxing[i - bianchang].id == 100) jineng_fangkuai_shuxing[i - bianchang].id = 200;
				if (jineng_fangkuai_shuxing[i - 1].id == 100) jineng_fangkuai_shuxing[i - 1].id = 200;
			}
			if (leiqu_xingzhuang == 21) {//右下上
				if (jineng_fangkuai_shuxing[i + bianchang + 1].id == 100) jineng_fangkuai_shuxing[i + bianchang + 1].id = 200;
				if (jineng_fangkuai_shuxing[i - bianchang].id == 100) jineng_fangkuai_shuxing[i - bianchang].id = 200;
				if (jineng_fangkuai_shuxing[i + 1].id == 100) jineng_fangkuai_shuxing[i + 1].id = 200;
			}
			if (leiqu_xingzhuang == 22) {//左右下
				if (jineng_fangkuai_shuxing[i - 1].id == 100) jineng_fangkuai_shuxing[i - 1].id = 200;
				if (jineng_fangkuai_shuxing[i - bianchang - 1].id == 100) jineng_fangkuai_shuxing[i - bianchang - 1].id = 200;
				if (jineng_fangkuai_shuxing[i + bianchang - 1].id == 100) jineng_fangkuai_shuxing[i + bianchang - 1].id = 200;
			}
			
			if (leiqu_xingzhuang == 23) {//左下上右
				if (jineng_fangkuai_shuxing[i + bianchang - 1].id == 100) jineng_fangkuai_shuxing[i + bianchang - 1].id = 200;
				if (jineng_fangkuai_shuxing[i + bianchang].id == 100) jineng_fangkuai_shuxing[i + bianchang].id = 200;
				if (jineng_fangkuai_shuxing[i + bianchang + 1].id == 100) jineng_fangkuai_shuxing[i + bianchang + 1].id = 200;
			}
			if (leiqu_xingzhuang == 24) {//左下上右
				if (jineng_fangkuai_shuxing[i + bianchang - 1].id == 100) jineng_fangkuai_shuxing[i + bianchang - 1].id = 200;
				if (jineng_fangkuai_shuxing[i + bianchang].id == 100) jineng_fangkuai_shuxing[i + bianchang].id = 200;
				if (jineng_fangkuai_shuxing[i - bianchang].id == 100) jineng_fangkuai_shuxing[i - bianchang].id = 200;
			}
			if (leiqu_xingzhuang == 25) {//左下上左
				if (jineng_fangkuai_shuxing[i + bianchang - 1].id == 100) jineng_fangkuai_shuxing[i + bianchang - 1].id = 200;
				if (jineng_fangkuai_shuxing[i + 1].id == 100) jineng_fangkuai_shuxing[i + 1].id = 200;
				if (jineng_fangkuai_shuxing[i - 1].id == 100) jineng_fangkuai_shuxing[i - 1].id = 200;
			}
			if (leiqu_xingzhuang == 26) {//左下右下
				if (jineng_fangkuai_shuxing[i + bianchang - 1].id == 100) jineng_fangkuai_shuxing[i + bianchang - 1].id = 200;
				if (jineng_fangkuai_shuxing[i + 1].id == 100) jineng_fangkuai_shuxing[i + 1].id = 200;
				if (jineng_fangkuai_shuxing[i - bianchang].id == 100) jineng_fangkuai_shuxing[i - bianchang].id = 200;
			}
			if (leiqu_xingzhuang == 27) {//右下左上
				if (jineng_fangkuai_shuxing[i + bianchang].id == 100) jineng_fangkuai_shuxing[i + bianchang].id = 200;
				if (jineng_fangkuai_shuxing[i + 1].id == 100) jineng_fangkuai_shuxing[i + 1].id = 200;
				if (jineng_fangkuai_shuxing[i - bianchang - 1].id == 100) jineng_fangkuai_shuxing[i - bianchang - 1].id = 200;
			}
			if (leiqu_xingzhuang == 28) {//左下右下右上
				if (jineng_fangkuai_shuxing[i + bianchang - 1].id == 100) jineng_fangkuai_shuxing[i + bianchang - 1].id = 200;
				if (jineng_fangkuai_shuxing[i + bianchang + 1].id == 100) jineng_fangkuai_shuxing[i + bianchang + 1].id = 200;
				if (jineng_fangkuai_shuxing[i - bianchang - 1].id == 100) jineng_fangkuai_shuxing[i - bianchang - 1].id = 200;
			}
			if (leiqu_xingzhuang == 29) {//左下右上左上
				if (jineng_fangkuai_shuxing[i + bianchang - 1].id == 100) jineng_fangkuai_shuxing[i + bianchang - 1].id = 200;
				if (jineng_fangkuai_shuxing[i - bianchang + 1].id == 100) jineng_fangkuai_shuxing[i - bianchang + 1].id = 200;
				if (jineng_fangkuai_shuxing[i - bianchang - 1].id == 100) jineng_fangkuai_shuxing[i - bianchang - 1].id = 200;
			}
		}
		
		
		// Random mines come after the shaped ones, so tianjia_jineng_fangkuai's eight-neighbour
		// check keeps them from touching any mine already placed. They also keep their distance
		// from battle tiles.
		for (var i=0;i<taniing_shuliang;i++) tianjia_jineng_fangkuai (1,200); //障碍
		
		// Recomputes lv for every in-area tile, mines and battle tiles included, as the number of
		// its four neighbours that are mines (0 to 4). A tile with mines above it and to its left
		// gets 2. This replaces the lv given during placement.
		for (var i=0;i<bianchang*bianchang;i++) {
			if (jineng_fangkuai_shuxing[i].id == 0) continue;
			jineng_fangkuai_shuxing[i].lv=0;
			if (jineng_fangkuai_shuxing[i+bianchang].id==200) jineng_fangkuai_shuxing[i].lv++;
			if (jineng_fangkuai_shuxing[i-bianchang].id==200) jineng_fangkuai_shuxing[i].lv++;
			if (jineng_fangkuai_shuxing[i+1].id==200) jineng_fangkuai_shuxing[i].lv++;
			if (jineng_fangkuai_shuxing[i-1].id==200) jineng_fangkuai_shuxing[i].lv++;
		}
		
		// With only the start tile opened, this raises its four neighbours to state 1.
		xianshi_kedianjifangkuai();
	}
	
	/// <summary>
	/// Places one tile of the given id and lv on a random free cell, rejecting cells by the rules
	/// below.
	/// </summary>
	public virtual void tianjia_jineng_fangkuai(int lv ,int id) {
		
		// Stops after 10000 random tries; if none passes, nothing is placed and no error is
		// raised.
		for (var i=0;i<10000;i++) {
			// Draws over the whole array, but only cells at 100 pass, so the cleared margin (id 0)
			// and cells already used are rejected.
			var huoqu_shuzi = r(0,bianchang*bianchang-1);
			if (jineng_fangkuai_shuxing[huoqu_shuzi].id == 100) {
				// Keeps the 13 cells around the start tile free. For 25 these are 310–314, 262,
				// 287, 337, 362, 286, 288, 336 and 338.
				var zhongshu = bianchang*bianchang/2;
				if (huoqu_shuzi == zhongshu || 
				    huoqu_shuzi == zhongshu+1 || 
				    huoqu_shuzi == zhongshu+2 || 
				    huoqu_shuzi == zhongshu-1 ||
				    huoqu_shuzi == zhongshu-2 ||
				    huoqu_shuzi == zhongshu+bianchang ||
				    huoqu_shuzi == zhongshu+bianchang*2 ||
				    huoqu_shuzi == zhongshu+bianchang+1 ||
				    huoqu_shuzi == zhongshu+bianchang-1 ||
				    huoqu_shuzi == zhongshu-bianchang ||
				    huoqu_shuzi == zhongshu-bianchang*2 ||
				    huoqu_shuzi == zhongshu-bianchang+1 ||
				    huoqu_shuzi == zhongshu-bianchang-1
				    ) continue;
				
				// A battle tile (id ≥ 500) must have all four neighbours inside the playable area,
				// so it never sits on the area's edge. The margin of at least six cleared cells
				// keeps every offset used here inside the arrays.
				if (id > 499 && (
				    jineng_fangkuai_shuxing[huoqu_shuzi+1].id == 0 ||
				    jineng_fangkuai_shuxing[huoqu_shuzi-1].id == 0 ||
				    jineng_fangkuai_shuxing[huoqu_shuzi+bianchang].id == 0 ||
				    jineng_fangkuai_shuxing[huoqu_shuzi-bianchang].id == 0)
				   ) continue; //出生点不是空的
				
				// Rejects any cell that touches a mine, diagonals included.
				if (jineng_fangkuai_shuxing[huoqu_shuzi+1].id == 200 ||
				    jineng_fangkuai_shuxing[huoqu_shuzi-1].id == 200 ||
				    jineng_fangkuai_shuxing[huoqu_shuzi+bianchang].id == 200 ||
				    jineng_fangkuai_shuxing[huoqu_shuzi-bianchang].id == 200 ||
				    jineng_fangkuai_shuxing[huoqu_shuzi+bianchang+1].id == 200 ||
				    jineng_fangkuai_shuxing[huoqu_shuzi+bianchang-1].id == 200 ||
				    jineng_fangkuai_shuxing[huoqu_shuzi-bianchang+1].id == 200 ||
				    jineng_fangkuai_shuxing[huoqu_shuzi-bianchang-1].id == 200) continue;
				
				// Rejects a cell when any of the 12 cells within two steps in a straight line, or
				// one step diagonally, holds a battle tile. This keeps battle tiles apart and
				// keeps new mines off them.
				if (jineng_fangkuai_shuxing[huoqu_shuzi+1].id > 499 ||
				    jineng_fangkuai_shuxing[huoqu_shuzi-1].id > 499 ||
				    jineng_fangkuai_shuxing[huoqu_shuzi-2].id > 499 ||
				    jineng_fangkuai_shuxing[huoqu_shuzi+2].id > 499 ||
				    jineng_fangkuai_shuxing[huoqu_shuzi+bianchang].id > 499 ||
				    jineng_fangkuai_shuxing[huoqu_shuzi-bianchang].id > 499 ||
				    jineng_fangkuai_shuxing[huoqu_shuzi+bianchang*2].id > 499 ||
				    jineng_fangkuai_shuxing[huoqu_shuzi-bianchang*2].id > 499 ||
				    jineng_fangkuai_shuxing[huoqu_shuzi+bianchang+1].id > 499 ||
				    jineng_fangkuai_shuxing[huoqu_shuzi+bianchang-1].id > 499 ||
				    jineng_fangkuai_shuxing[huoqu_shuzi-bianchang+1].id > 499 ||
				    jineng_fangkuai_shuxing[huoqu_shuzi-bianchang-1].id > 499) continue;
				
				jineng_fangkuai_shuxing[huoqu_shuzi].id = id;
				jineng_fangkuai_shuxing[huoqu_shuzi].lv = lv;
				break;
			}
		}
	}
	
	/// <summary>
	/// Raises each existing four-neighbour's lv to at least lv and never lowers it.
	/// weizhi%bianchang==0 is column 0 (only x+1 is checked), and (weizhi+1)%bianchang==0 is the
	/// last column (only x-1), so no step wraps into another row.
	/// </summary>
	public virtual void dengji_shan(int weizhi ,int lv) {
		
		var shang = weizhi+bianchang;
		if (shang < bianchang*bianchang) if (jineng_fangkuai_shuxing[shang].lv < lv) jineng_fangkuai_shuxing[shang].lv = lv;
		
		
		var xia = weizhi-bianchang;
		if (xia >= 0) if (jineng_fangkuai_shuxing[xia].lv < lv) jineng_fangkuai_shuxing[xia].lv = lv;
		
		
		if (weizhi%bianchang==0) {
			if (jineng_fangkuai_shuxing[weizhi+1].lv < lv) jineng_fangkuai_shuxing[weizhi+1].lv = lv;
		}
		else if ((weizhi+1)%bianchang==0) {
			if (jineng_fangkuai_shuxing[weizhi-1].lv < lv) jineng_fangkuai_shuxing[weizhi-1].lv = lv;
		}
		else {
			if (jineng_fangkuai_shuxing[weizhi+1].lv < lv) jineng_fangkuai_shuxing[weizhi+1].lv = lv;
			if (jineng_fangkuai_shuxing[weizhi-1].lv < lv) jineng_fangkuai_shuxing[weizhi-1].lv = lv;
		}
	}
	
	/// <summary>
	/// Every opened tile (state 3) raises its four neighbours to state 1, using the same row and
	/// column bounds as dengji_shan. Tiles already at 1, 2 or 3 keep their state, so shown battle
	/// tiles are not downgraded.
	/// </summary>
	public virtual void xianshi_kedianjifangkuai() {
		for (var i=0;i<bianchang*bianchang;i++) {
			if (jineng_fangkuai_shuxing[i].zhuangtai == 3) {
				
				var shang = i+bianchang;
				if (shang < bianchang*bianchang) if (jineng_fangkuai_shuxing[shang].zhuangtai < 1) jineng_fangkuai_shuxing[shang].zhuangtai = 1;
				var xia = i-bianchang;
				if (xia >= 0) if (jineng_fangkuai_shuxing[xia].zhuangtai < 1) jineng_fangkuai_shuxing[xia].zhuangtai = 1;
				
				if (i%bianchang==0) {
					if (jineng_fangkuai_shuxing[i+1].zhuangtai < 1) jineng_fangkuai_shuxing[i+1].zhuangtai = 1;
				}
				else if ((i+1)%bianchang==0) {
					if (jineng_fangkuai_shuxing[i-1].zhuangtai < 1) jineng_fangkuai_shuxing[i-1].zhuangtai = 1;
				}
				else {
					if (jineng_fangkuai_shuxing[i+1].zhuangtai < 1) jineng_fangkuai_shuxing[i+1].zhuangtai = 1;
					if (jineng_fangkuai_shuxing[i-1].zhuangtai < 1) jineng_fangkuai_shuxing[i-1].zhuangtai = 1;
				}
				
				
			}
		}
	}
	
	public virtual void chongzhi_bianjie(int daxiao) {
		
		// Width of the margin on each side. For daxiao 3: (25 - 7)/2 = 9, so columns and rows 9–15
		// stay. For daxiao 6: (25 - 13)/2 = 6, so 6–18 stay. Cells outside get id 0 and cells
		// inside are left as they were.
		var bianjie = (bianchang-(daxiao*2+1))/2;
		for (var i=0;i<bianchang*bianchang;i++) {
			if (i%bianchang < bianjie) jineng_fangkuai_shuxing[i].id = 0;
			if (i%bianchang >= bianchang-bianjie) jineng_fangkuai_shuxing[i].id = 0;
			if (i < bianchang*bianjie) jineng_fangkuai_shuxing[i].id = 0;
			if (i >= bianchang*(bianchang-bianjie)) jineng_fangkuai_shuxing[i].id = 0;
		}
	}
	
	public virtual void shubiao_zhixing() {
		
		// No camera or click handling while youxi.jiesuanzhong is set.
		if (youxi.jiesuanzhong) return;
		
		// Pointer position as a fraction of the screen, 0 at the left or bottom and 1 at the right
		// or top.
		var wzbl_x = Input.mousePosition.x / Screen.width;
		var wzbl_y = Input.mousePosition.y / Screen.height;
		
		Vector3 xiangji_weizhi;
		
		// Within 1% of a screen edge the view moves 0.11 per frame, not per second. For 25 it is
		// clamped to x between 5 and 19 here.
		if (wzbl_x < 0.01f) {
			xiangji_weizhi = cam_zujian.transform.localPosition;
			xiangji_weizhi.x -= 0.11f;
			cam_zujian.transform.localPosition = xiangji_weizhi;
			if (cam_zujian.transform.localPosition.x < 5) {
				xiangji_weizhi = cam_zujian.transform.localPosition;
				xiangji_weizhi.x = 5;
				cam_zujian.transform.localPosition = xiangji_weizhi;
			}
		}
		else if (wzbl_x > 0.99f) {
			xiangji_weizhi = cam_zujian.transform.localPosition;
			xiangji_weizhi.x += 0.11f;
			cam_zujian.transform.localPosition = xiangji_weizhi;
			if (cam_zujian.transform.localPosition.x > bianchang-6) {
				xiangji_weizhi = cam_zujian.transform.localPosition;
				xiangji_weizhi.x = bianchang-6;
				cam_zujian.transform.localPosition = xiangji_weizhi;
			}
		}
		// Vertical edge pan, clamped to y between 4 and 20 for 25.
		if (wzbl_y < 0.01f) {
			xiangji_weizhi = cam_zujian.transform.localPosition;
			xiangji_weizhi.y -= 0.11f;
			cam_zujian.transform.localPosition = xiangji_weizhi;
			if (cam_zujian.transform.localPosition.y < 4) {
				xiangji_weizhi = cam_zujian.transform.localPosition;
				xiangji_weizhi.y = 4;
				cam_zujian.transform.localPosition = xiangji_weizhi;
			}
		}
		else if (wzbl_y > 0.99f) {
			xiangji_weizhi = cam_zujian.transform.localPosition;
			xiangji_weizhi.y += 0.11f;
			cam_zujian.transform.localPosition = xiangji_weizhi;
			if (cam_zujian.transform.localPosition.y > bianchang-5) {
				xiangji_weizhi = cam_zujian.transform.localPosition;
				xiangji_weizhi.y = bianchang-5;
				cam_zujian.transform.localPosition = xiangji_weizhi;
			}
		}
		
		
		// Clicks are taken only in the left 70% of the screen.
		if (wzbl_x < 0.7f && Input.GetMouseButtonDown (0)) {
			if (Physics.Raycast (cam.ScreenPointToRay (Input.mousePosition), out hit, 1000)) {
				// Anything other than a tile collider tagged ditu ends the method.
				if (hit.collider.tag != "ditu") return;
				
				// First match wins. A marked tile is unmarked instead of opened. A full backpack
				// shows its popup and blocks everything else. Clicking the selected tile again
				// calls xiaochu on it. Any other tile only becomes the selection.
				if (((jinengfangkuai_jiaoben) hit.collider.GetComponent("jinengfangkuai_jiaoben")).dangqian_biaoji == 1 ) ((jinengfangkuai_jiaoben) hit.collider.GetComponent("jinengfangkuai_jiaoben")).biaoji = 0;
				else if (youxi.zhuangbei.dangqian_beibao_shuliang >= youxi.zhuangbei.beibao_shuliang) youxi.zhuangbei.xianshi_tankuang_beibaoman(); //大于备包
				
				else if (dangqianxuanzhong == ((jinengfangkuai_jiaoben) hit.collider.GetComponent("jinengfangkuai_jiaoben")).bianhao) ((jinengfangkuai_jiaoben) hit.collider.GetComponent("jinengfangkuai_jiaoben")).xiaochu();
				else dangqianxuanzhong = ((jinengfangkuai_jiaoben) hit.collider.GetComponent("jinengfangkuai_jiaoben")).bianhao;
			}
		}
		else if (wzbl_x < 0.7f && Input.GetMouseButtonDown (1)) {
			if (Physics.Raycast (cam.ScreenPointToRay (Input.mousePosition), out hit, 1000)) {
				if (hit.collider.tag != "ditu") return;
				// Right click toggles the mark only on tiles in state 1. It reads dangqian_biaoji
				// and writes the opposite value to biaoji.
				if (((jinengfangkuai_jiaoben) hit.collider.GetComponent("jinengfangkuai_jiaoben")).zhuangtai == 1) {
					if (((jinengfangkuai_jiaoben) hit.collider.GetComponent("jinengfangkuai_jiaoben")).dangqian_biaoji == 0) ((jinengfangkuai_jiaoben) hit.collider.GetComponent("jinengfangkuai_jiaoben")).biaoji = 1;
					else if (((jinengfangkuai_jiaoben) hit.collider.GetComponent("jinengfangkuai_jiaoben")).dangqian_biaoji == 1) ((jinengfangkuai_jiaoben) hit.collider.GetComponent("jinengfangkuai_jiaoben")).biaoji = 0;
				}
			}
		}
	}
	
	
	public virtual void Update() {
		// Nothing runs until youxi.wancheng_lord is set; the selection frame reads
		// jineng_fangkuai, so the tiles must already exist by then.
		if (youxi.wancheng_lord) {
			gunlun_suofang();
			shubiao_zhixing();
			var kuang_weizhi = xuanzhongkuang.transform.position;
			kuang_weizhi.x = jineng_fangkuai[dangqianxuanzhong].transform.position.x;
			kuang_weizhi.y = jineng_fangkuai[dangqianxuanzhong].transform.position.y;
			kuang_weizhi.z = jineng_fangkuai[dangqianxuanzhong].transform.position.z;
			xuanzhongkuang.transform.position = kuang_weizhi;
			
			// Show runs before hide. While the pointer stays on a tile, show sets the counter to 2
			// and hide drops it to 1, so the tooltip stays. On the first frame off the tile the
			// counter reaches 0 and shrinking begins.
			xianshi_jinengxuanfu();
			yincang_jinengxuanfu();
			xianshi_wanfaxuanfu();
			yincang_wanfaxuanfu();
			saolei_siwang_panduan();
		}
		
	}
	
	public virtual void xiangji_suofang(float zengliang) {
		
		// Adds the step to the field of view and clamps it to 25–70. For example, 26 - 3.1 = 22.9
		// is raised to 25.
		cam.fieldOfView = cam.fieldOfView + zengliang;
		
		if(cam.fieldOfView <= 25) //这果又增大了
			cam.fieldOfView = 25;
		if(cam.fieldOfView >=70) //这果y又缩小了
			cam.fieldOfView = 70;
	}
	
	public virtual void gunlun_suofang() {
		if (Input.GetAxis ("Mouse ScrollWheel") == 0) return;
		// Scrolling up lowers the field of view by 3.1, zooming in; scrolling down widens it.
		if (Input.GetAxis ("Mouse ScrollWheel") > 0) xiangji_suofang(-3.1f);
		else xiangji_suofang(3.1f);
	}
	
	public virtual void saolei_siwang_panduan() {//扫雷失败判断
		// Fires only when all four players' zhuangtai is siwang. It pauses the game and opens the
		// window again on each frame this holds, until youxi.jiesuanzhong is true.
		if ( youxi.p0shuxing.zhuangtai == "siwang" &&  youxi.p1shuxing.zhuangtai == "siwang" &&  youxi.p2shuxing.zhuangtai == "siwang" &&  youxi.p3shuxing.zhuangtai == "siwang")
		{
			if (youxi.jiesuanzhong == false) {
				youxi.zanting = true;
				youxi.uigongneng.zhixing("xianshi_zhandousiwang_chuangkou");
			}
		}
	}
	
	public virtual void yincang_jinengxuanfu() {
		// Counts down every frame and shrinks only once the count reaches 0 or below. Each frame
		// halves the width and height, so from scale 1 ten frames reach about 0.00098, under the
		// 0.001 cutoff.
		jinengxuanfu_jishi--;
		if (jinengxuanfu_jishi>0) return;
		if (jineng_xuanfu.transform.localScale.x > 0.001f) {
			var suofang_x = jineng_xuanfu.transform.localScale;
			suofang_x.x = jineng_xuanfu.transform.localScale.x * 0.5f;
			jineng_xuanfu.transform.localScale = suofang_x;
			var suofang_y = jineng_xuanfu.transform.localScale;
			suofang_y.y = jineng_xuanfu.transform.localScale.y * 0.5f;
			jineng_xuanfu.transform.localScale = suofang_y;
		}
	}
	
	/// <summary>
	/// Pointing at a battle tile pops its tooltip over it, with the picture of that battle in the
	/// player's language. The counter keeps it up while the pointer stays.
	/// </summary>
	public virtual void xianshi_jinengxuanfu() {
		if (!Physics.Raycast (cam.ScreenPointToRay (Input.mousePosition), out hit, 1000)) return;
		if (hit.collider.tag != "ditu") return;
		var fangkuai = (jinengfangkuai_jiaoben) hit.collider.GetComponent("jinengfangkuai_jiaoben");
		// Only tiles in state 2 get this tooltip.
		if (fangkuai.zhuangtai != 2) return;
		jinengxuanfu_jishi = 2;
		var weizhi = fangkuai.transform.position;
		// Sits one unit along -z from the tile, at the tile's x and y.
		weizhi.z -= 1;
		jineng_xuanfu.transform.position = weizhi;
		var suofang = jineng_xuanfu.transform.localScale;
		suofang.x = 1;
		suofang.y = 1;
		jineng_xuanfu.transform.localScale = suofang;
		((Renderer) jineng_xuanfukuang.GetComponent(typeof(Renderer))).material.mainTexture = huoqutietu("jineng_xuanfu/" + youxi.yuyanid + "/" + fangkuai.id);
	}
	
	/// <summary>
	/// Pointing at a tile that can be opened brings up the how-to-play box of the panel
	/// (zhuangbei's wanfatishi_xuanfukuang) in the player's language.
	/// </summary>
	public virtual void xianshi_wanfaxuanfu() {
		if (!Physics.Raycast (cam.ScreenPointToRay (Input.mousePosition), out hit, 1000)) return;
		if (hit.collider.tag != "ditu") return;
		// Only tiles in state 1 bring up this box.
		if (((jinengfangkuai_jiaoben) hit.collider.GetComponent("jinengfangkuai_jiaoben")).zhuangtai != 1) return;
		wanfaxuanfu_jishi = 2;
		var suofang = youxi.zhuangbei.wanfatishi_xuanfukuang.transform.localScale;
		suofang.x = 1;
		suofang.y = 1;
		youxi.zhuangbei.wanfatishi_xuanfukuang.transform.localScale = suofang;
		((Renderer) youxi.zhuangbei.wanfatishi_xuanfukuang.GetComponent(typeof(Renderer))).material.mainTexture = huoqutietu("wanfa_tishi/" + youxi.yuyanid);
	}
	
	/// <summary>
	/// Shrinks the how-to-play box as yincang_jinengxuanfu does the tile tooltip.
	/// </summary>
	public virtual void yincang_wanfaxuanfu() {
		wanfaxuanfu_jishi--;
		if (wanfaxuanfu_jishi>0) return;
		// Unlike the tile tooltip, both axes are halved from one read of the scale.
		var kuang = youxi.zhuangbei.wanfatishi_xuanfukuang;
		if (kuang.transform.localScale.x > 0.001f) {
			var suofang = kuang.transform.localScale;
			suofang.x = kuang.transform.localScale.x * 0.5f;
			suofang.y = kuang.transform.localScale.y * 0.5f;
			kuang.transform.localScale = suofang;
		}
	}
	
	/// <summary>
	/// Shows the new map's mine shape (leiqu_xingzhuang) in the panel's leiqu_tishikuang, so the
	/// player knows which tiles round the battles hold mines.
	/// </summary>
	public virtual void xianshi_leiqu_tishi() {
		((Renderer) youxi.zhuangbei.leiqu_tishikuang.GetComponent(typeof(Renderer))).material.mainTexture = huoqutietu("leiqu_tishi/" + leiqu_xingzhuang);
	}
	
	public virtual void zairu_shenchengmoxing()  {
		// Respawns the model of every tile in state 2; huanyuan_shenchengmoxing does the same.
		for (var i=0; i < jineng_shuliang; i++) if (jineng_fangkuai_shuxing[i].zhuangtai == 2) jineng_fangkuai_shuxing[i].shengcheng_jiqiren();
	}
	
	public virtual void xianshi_xialoutishi() {
		return;
	}
	
	public virtual void zhandouhou_xiugai_gezi(long id) {
		
		// The 1000 tile keeps its id. For any other tile, the incoming id decides what the
		// selected tile becomes. Above 1.5e18 gives 600, above 1e18 gives 500, and above 100000
		// gives 700. Values between 10000 and 30000 are copied as they are, so 20000 becomes
		// 20000. Anything else, such as 5000, leaves the id unchanged.
		if (jineng_fangkuai_shuxing[dangqianxuanzhong].id!=1000) {//不是空格才处理
			if (id > 1500000000000000000) jineng_fangkuai_shuxing[dangqianxuanzhong].id = 600; //随机1元
			else if (id > 1000000000000000000) jineng_fangkuai_shuxing[dangqianxuanzhong].id = 500; //随机2元绿
			else if (id > 100000) jineng_fangkuai_shuxing[dangqianxuanzhong].id = 700; //随机4元金
			else if (id > 10000 && id < 30000) jineng_fangkuai_shuxing[dangqianxuanzhong].id = (int) id;
		}
		
		// The tile is opened first so it is in state 3, which both reveal methods skip. A finished
		// 1000 tile then reveals every hidden battle tile, and any other battle tile reveals one
		// more.
		qiehuan_zhuangtai3();
		if (jineng_fangkuai_shuxing[dangqianxuanzhong].id == 1000) xianshi_zhandou_gezi();
		else if (jineng_fangkuai_shuxing[dangqianxuanzhong].id > 499) xianshi_yige_zhandou_gezi();
	}
	
	/// <summary>
	/// Tiles that are cleared or already shown are skipped, so models are not spawned twice.
	/// </summary>
	public virtual void xianshi_zhandou_gezi() {//战斗完全显示
		for (var i=0;i<jineng_shuliang;i++) {
			// The 1000 tile is never revealed here; only xianshi_yige_zhandou_gezi shows it, once
			// no other hidden battle tile remains.
			if (jineng_fangkuai_shuxing[i].id == 1000) continue;
			if (jineng_fangkuai_shuxing[i].id > 499 && jineng_fangkuai_shuxing[i].zhuangtai != 3 && jineng_fangkuai_shuxing[i].zhuangtai !=2) {
				jineng_fangkuai_shuxing[i].zhuangtai = 2;
				jineng_fangkuai_shuxing[i].shengcheng_jiqiren();
			}
		}
	}
	
	public virtual void xianshi_yige_zhandou_gezi() {//显示一个战斗格
		
		// Reveals the first hidden battle tile other than 1000 in index order and stops there.
		for (var i=0;i<jineng_shuliang;i++) if (jineng_fangkuai_shuxing[i].id > 499 && jineng_fangkuai_shuxing[i].id != 1000 && jineng_fangkuai_shuxing[i].zhuangtai != 3 && jineng_fangkuai_shuxing[i].zhuangtai !=2) {
			jineng_fangkuai_shuxing[i].zhuangtai = 2;
			jineng_fangkuai_shuxing[i].shengcheng_jiqiren();
			return;
		}

		// Reached only when no other hidden battle tile is left, so the 1000 tile is shown last.
		for (var i=0;i<jineng_shuliang;i++) if (jineng_fangkuai_shuxing[i].id == 1000 && jineng_fangkuai_shuxing[i].zhuangtai != 3 && jineng_fangkuai_shuxing[i].zhuangtai !=2) {
			jineng_fangkuai_shuxing[i].zhuangtai = 2;
			jineng_fangkuai_shuxing[i].shengcheng_jiqiren();
			break;
		}
	}
	
	public virtual void kaiqi_yincang_fangjian(int aa) {
		// Makes tile aa a shown battle tile with id 900 and rebuilds its model to match.
		jineng_fangkuai_shuxing[aa].zhuangtai = 2; //改为可点击
		jineng_fangkuai_shuxing[aa].id = 900;
		jineng_fangkuai_shuxing[aa].shengcheng_jiqiren(); //重新生成
		
		yincangguan_yinxiao.Play();
		// Six effect spawns at the tile, half a unit lower and at z -0.3, with the argument lists
		// as given. The last four differ only in some of the values they draw from r.
		youxi.fashezidan (0,"texiao","yincangtexiao1",0,0,15,jineng_fangkuai_shuxing[aa].px(),jineng_fangkuai_shuxing[aa].py()-0.5f,-0.3f,1,0,1,0,0,0,0,0,0,0,2,1,0.1f,0,0,0,0,0,-1,0,0,"wu",79,0,0,0,0,1,15,0,0);
		youxi.fashezidan (0,"texiao","yincangtexiao2",0,0,30,jineng_fangkuai_shuxing[aa].px(),jineng_fangkuai_shuxing[aa].py()-0.5f,-0.3f,1,0,1,0,0,0,0,0,0,0,3,1,0.3f,0,0,0,0,0,-1,0,0,"wu",79,8,0,0,0,1,25,0,0);
		youxi.fashezidan (1,"texiao","yincangtexiao3",0,0,10,jineng_fangkuai_shuxing[aa].px(),jineng_fangkuai_shuxing[aa].py()-0.5f,-0.3f,3,r(-35,-15),r(330,360),0,r(50,60)*0.02f,-0.05f,0,0,0,0,r(14,15),1,-1.4f,0,0,0,0,0,-1,0,0,"wu",79,0,0,0,0,1,10,0,0);
		youxi.fashezidan (1,"texiao","yincangtexiao3",0,0,10,jineng_fangkuai_shuxing[aa].px(),jineng_fangkuai_shuxing[aa].py()-0.5f,-0.3f,3,r(70,85),r(330,360),0,r(50,60)*0.02f,-0.05f,0,0,0,0,r(14,15),1,-1.4f,0,0,0,0,0,-1,0,0,"wu",79,0,0,0,0,1,10,0,0);
		youxi.fashezidan (1,"texiao","yincangtexiao3",0,0,10,jineng_fangkuai_shuxing[aa].px(),jineng_fangkuai_shuxing[aa].py()-0.5f,-0.3f,2,r(15,30),r(170,190),0,r(50,60)*0.02f,-0.05f,0,0,0,0,r(14,15),1,-1.4f,0,0,0,0,0,-1,0,0,"wu",79,0,0,0,0,1,10,0,0);
		youxi.fashezidan (1,"texiao","yincangtexiao3",0,0,10,jineng_fangkuai_shuxing[aa].px(),jineng_fangkuai_shuxing[aa].py()-0.5f,-0.3f,2,r(100,125),r(170,190),0,r(50,60)*0.02f,-0.05f,0,0,0,0,r(14,15),1,-1.4f,0,0,0,0,0,-1,0,0,"wu",79,0,0,0,0,1,10,0,0);
		
	}
	
	public virtual void qiehuan_zhuangtai3() {
		// Removes the selected tile's model and marks it opened, then reopens the neighbours of
		// all opened tiles.
		jineng_fangkuai_shuxing[dangqianxuanzhong].cuihui_jiqiren();
		jineng_fangkuai_shuxing[dangqianxuanzhong].zhuangtai = 3;
		xianshi_kedianjifangkuai();
	}
	
	public virtual void bofang_caileiyinxiao() {
		cailei_yinxiao.Play();
	}
	
	public virtual void huanyuan_shenchengmoxing() {
		for (var i=0; i < jineng_shuliang; i++) if (jineng_fangkuai_shuxing[i].zhuangtai == 2) jineng_fangkuai_shuxing[i].shengcheng_jiqiren();
	}
	
	public virtual void Main() {
		// Looks up the scene objects by name and sets the board to 25×25. It allocates both
		// 625-entry arrays empty, for jinengfangkuai_chuangjian to fill, and selects the centre
		// tile, 625/2 = 312.
		youxi = (youxi_jiaoben) GameObject.Find("youxi").GetComponent("youxi_jiaoben");
		caizhiqiu = (caizhi_jiaoben) GameObject.Find("caizhi_jineng").GetComponent("caizhi_jiaoben");
		xuanzhongkuang = transform.FindChild("xuanzhongkuang").gameObject;
		bianchang = 25;
		jineng_shuliang = bianchang * bianchang;
		jineng_fangkuai = new GameObject[jineng_shuliang];
		jineng_fangkuai_shuxing = new jinengfangkuai_jiaoben[jineng_shuliang];
		dangqianxuanzhong = bianchang * bianchang / 2;
		jineng_xuanfu = GameObject.Find("jineng_xuanfu");
		jineng_xuanfukuang = GameObject.Find("jineng_xuanfukuang");
		cailei_yinxiao = (AudioSource) GameObject.Find("cailei_yinxiao").GetComponent(typeof(AudioSource));
		xiaoichu_yinxiao = (AudioSource) GameObject.Find("xiaoichu_yinxiao").GetComponent(typeof(AudioSource));
		diaoluo_yinxiao = (AudioSource) GameObject.Find("diaoluo_yinxiao").GetComponent(typeof(AudioSource));
		yincangguan_yinxiao = (AudioSource) GameObject.Find("yincangguan_yinxiao").GetComponent(typeof(AudioSource));
		xialou_yinxiao = (AudioSource) GameObject.Find("xialou_yinxiao").GetComponent(typeof(AudioSource));
	}
}
