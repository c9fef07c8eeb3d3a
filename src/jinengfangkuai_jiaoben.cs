/*
 * Runs one tile of a board owned by jinengshu: it holds the tile's id and state, draws the
 * matching texture and carries out what opening the tile does. xiaochu works from the tile's
 * state. From state 1 it either turns the tile into a battle with a marker model, or opens it,
 * with a drop, healing and coins for id 100 and a mine blast for id 200. From state 2 it starts
 * the battle, and both paths then save through youxi.jilu. Update redraws only when zhuangtai
 * differs from dangqianzhuangtai, so every setter marks that copy -1 to force a redraw.
 */
using System;
using UnityEngine;
using UnityEngine.Audio;
using Boo.Lang.Runtime;
[Serializable]
public class jinengfangkuai_jiaoben : MonoBehaviour {
	public youxi_jiaoben youxi;
	public jinengshu_jiaoben jinengshu;
	public caizhi_jiaoben caizhiqiu;
	public GameObject lv_tubiao;
	public GameObject shanshuo;
	/// <summary>
	/// True while jiqiren holds a spawned marker, so cuihui_jiqiren destroys it only once.
	/// </summary>
	public bool fujia_moxing;
	public GameObject qi;
	public int id;
	public int lv;
	public long wupin_id;
	public int youzhandou;
	public int bianhao;
	public int zhuangtai;
	public int dangqianzhuangtai;
	public float welili;
	public float gongsu;
	public float zuidahp;
	public float fangyu;
	public GameObject jiqiren;
	/// <summary>
	/// Last flag value applied; -1 makes beibiaoji set qi on its next call.
	/// </summary>
	public int dangqian_biaoji;
	public int biaoji;
	public virtual float px(){
		return this.transform.position.x;
	}
	public virtual float py(){
		return this.transform.position.y;
	}
	public virtual float pz(){
		return this.transform.position.z;
	}
	public virtual int r(int r1, int r2){
		// Random.Range with ints excludes its upper bound, so the +1 makes r inclusive: r(89, 99)
		// returns 89 through 99.
		return UnityEngine.Random.Range(r1, r2+1);
	}
	public virtual long suijishuaguai(long a0, long a1, long a2, long a3, long a4, long a5, long a6, long a7, long a8, long a9){
		// r(0, 9) covers exactly the ten cases with equal chance, so default is never reached.
		switch (r(0, 9)){
			case 0:
				return a0;
			case 1:
				return a1;
			case 2:
				return a2;
			case 3:
				return a3;
			case 4:
				return a4;
			case 5:
				return a5;
			case 6:
				return a6;
			case 7:
				return a7;
			case 8:
				return a8;
			case 9:
				return a9;
			default:
				return 0;
		}
	}
	public virtual Texture huoqutietu(string tietumingzi){
		return ((Texture)Resources.Load(RuntimeServices.op_Addition("jinengtubiao/", tietumingzi), typeof(Texture)));
	}
	public virtual void xiaochu(){
		if (zhuangtai==1){
			// Ids above 499 are battle tiles. Opening one only switches it to state 2 and spawns
			// the marker; the battle itself starts on the next xiaochu.
			if (id>499){
				zhuangtai=2;
				shengcheng_jiqiren();
			}
			else {
				if (id==100){
					shua_wupin();
					{
						for (int i=0; i<4; ++i){
							// Each character regains 5% of its max hp, capped: 97 of 100 becomes
							// 102 and is cut back to 100.
							youxi.p_shuxing[i].hp=youxi.p_shuxing[i].hp+0.05f*youxi.p_shuxing[i].zuidahp;
							if (youxi.p_shuxing[i].hp > youxi.p_shuxing[i].zuidahp){
								youxi.p_shuxing[i].hp=youxi.p_shuxing[i].zuidahp;
							}
						}
					}
					youxi.zhuangbei.juese_caidan_jiaoben[0].zhenshu=0;
					youxi.zhuangbei.juese_caidan_jiaoben[1].zhenshu=0;
					youxi.zhuangbei.juese_caidan_jiaoben[2].zhenshu=0;
					youxi.zhuangbei.juese_caidan_jiaoben[3].zhenshu=0;
					// The coins are a roll of 89 to 99 times wujia, truncated: a roll of 90 with
					// wujia 1.5 gives 135.
					int jinbi_shuliang= (int)(r(89, 99)*youxi.wujia);
					youxi.xianshi_dongtaiwenzi(this.transform.position.x, this.transform.position.y, RuntimeServices.op_Addition("$ + ", (object)jinbi_shuliang), 2, new Color(1, 1, 0));
					youxi.jinbi=youxi.jinbi+jinbi_shuliang;
				}
				// Non-battle tiles end opened, and jinengshu recomputes which tiles can be opened
				// now.
				zhuangtai=3;
				jinengshu.xianshi_kedianjifangkuai();
				if (id==200){
					dilei_baozha();
				}
				else {
					// Every opened tile other than the mine plays these effects and the sound; the
					// mine has its own in dilei_baozha.
					youxi.fashezidan(1, "texiao", "dianjitexiao5", 0, 4, 15, this.transform.position.x, this.transform.position.y-0.3f, 0.5f, 3, r(0, 240), r(240, 360), 0, 0.130f, -0.0035f, 0, 0, 0, 0, 0.600f, 0.7f, -0.03f, 0, 0, 0, 0, 0, -1, 0, 0, "wu", 79, 8, 0, 0, 0, 1, 5, 0, 0);
					youxi.fashezidan(1, "texiao", "dianjitexiao5", 0, 4, 15, this.transform.position.x, this.transform.position.y-0.3f, 0.5f, 3, r(120, 360), r(240, 360), 0, 0.140f, -0.0035f, 0, 0, 0, 0, 0.600f, 0.7f, -0.03f, 0, 0, 0, 0, 0, -1, 0, 0, "wu", 79, 8, 0, 0, 0, 1, 5, 0, 0);
					youxi.fashezidan(1, "texiao", "dianjitexiao5", 0, 4, 15, this.transform.position.x, this.transform.position.y-0.3f, 0.5f, 3, r(0, 240), r(240, 360), 0, 0.150f, -0.0035f, 0, 0, 0, 0, 0.600f, 0.7f, -0.03f, 0, 0, 0, 0, 0, -1, 0, 0, "wu", 79, 8, 0, 0, 0, 1, 5, 0, 0);
					youxi.fashezidan(1, "texiao", "dianjitexiao5", 0, 4, 15, this.transform.position.x, this.transform.position.y-0.3f, 0.5f, 3, r(120, 360), r(240, 360), 0, 0.160f, -0.0035f, 0, 0, 0, 0, 0.600f, 0.7f, -0.03f, 0, 0, 0, 0, 0, -1, 0, 0, "wu", 79, 8, 0, 0, 0, 1, 5, 0, 0);
					youxi.fashezidan(1, "texiao", "dianjitexiao5", 0, 4, 15, this.transform.position.x, this.transform.position.y-0.3f, 0.5f, 3, r(0, 240), r(240, 360), 0, 0.130f, -0.0035f, 0, 0, 0, 0, 0.600f, 0.7f, -0.03f, 0, 0, 0, 0, 0, -1, 0, 0, "wu", 79, 8, 0, 0, 0, 1, 5, 0, 0);
					youxi.fashezidan(1, "texiao", "dianjitexiao5", 0, 4, 15, this.transform.position.x, this.transform.position.y-0.3f, 0.5f, 3, r(120, 360), r(240, 360), 0, 0.160f, -0.0035f, 0, 0, 0, 0, 0.600f, 0.7f, -0.03f, 0, 0, 0, 0, 0, -1, 0, 0, "wu", 79, 8, 0, 0, 0, 1, 5, 0, 0);
					youxi.fashezidan(1, "texiao", "dianjitexiao6", 0, 4, 15, this.transform.position.x, this.transform.position.y-0.3f, 0.5f, 1, r(-120, 120), r(210, 240), 0, 0.01f, 0, 0, 0, 0, 0, 0.7f, 0.8f, -0.02f, 0, 0, 0, 0, 0, -1, 0, 0, "wu", 79, 8, 0, 0, 0, 1, 5, 0, 0);
					youxi.fashezidan(1, "texiao", "dianjitexiao4", 0, 4, 15, this.transform.position.x, this.transform.position.y-0.3f, 0.5f, 2, r(-120, 120), r(210, 240), 0, 0.01f, 0, 0, 0, 0, 0, 0.7f, 0.8f, -0.02f, 0, 0, 0, 0, 0, -1, 0, 0, "wu", 79, 8, 0, 0, 0, 1, 5, 0, 0);
					jinengshu.xiaoichu_yinxiao.Play();
				}
			}
			// Autosave after each opening, including tiles that have just become battles.
			youxi.jilu.congyouxizhongduqu();
		}
		else 
		if (zhuangtai==2){
			// Battle mode 0 goes with id 1000, 2 with id 900 and 1 with every other battle id; the
			// id is passed along too.
			if (id==1000){
				youxi.gk.jinruzhandou(0, id);
			}
			else if (id==900){
				youxi.gk.jinruzhandou(2, id);
				// Once the id 900 battle is entered, jinengshu's selected entry is given id 100,
				// and jinengshu switches to its state 3.
				jinengshu.jineng_fangkuai_shuxing[jinengshu.dangqianxuanzhong].id=100;
				jinengshu.qiehuan_zhuangtai3();
			}
			else {
				youxi.gk.jinruzhandou(1, id);
			}
			youxi.jilu.congyouxizhongduqu();
		}
	}
	public virtual void shua_wupin(){
		// Two independent rolls decide the drop. 84 in 100 give no item (r(1,100) < 85 means 1 to
		// 84). Otherwise a second roll at or under half the level id plus one draws from
		// diaoluo_daoju, and anything else gives item 100002. At level 10 the threshold is 6,
		// which is about 0.96% overall.
		if (r(1, 100) < 85){
			wupin_id= 0L;
		}
		else if (r(1, 100) <= ((youxi.dangqian_guanka_id/2)+1)){
			wupin_id= youxi.jiesuan_shengli.diaoluo_daoju(youxi.dangqian_guanka_id);
		}
		else {
			wupin_id= 100002L;
		}
		if ((int)wupin_id==0){
			// No item gives 5 xingyu plus or minus up to 2, so between 3 and 7.
			youxi.huode_xingyu(5+r(-100, 100)*0.020f);
			youxi.fashezidan(0, "texiao", "xingyu", 0, 78, 200, this.transform.position.x, this.transform.position.y, -1.100f, 1, 0, 360, 0, 0, 0, 0, 0, 0, 0, 2.500f, 1, 0, 0, 0, 0, 0, 0, -1, 0, 0, "wu", 78, 0, 0, 0, 0, 1, 0, 0, 0.010f*r(10, 20));
		}
		else {
			youxi.zhuangbei.shiqu_jinbeibao(wupin_id);
			jinengshu.diaoluo_yinxiao.Play();
			// The effect's texture name is the item id.
			youxi.fashezidan(0, "texiao", RuntimeServices.op_Addition("", (object)wupin_id), 0, 78, 200, this.transform.position.x, this.transform.position.y, -1.100f, 1, 0, 360, 0, 0, 0, 0, 0, 0, 0, 2.500f, 1, 0, 0, 0, 0, 0, 0, -1, 0, 0, "wu", 78, 0, 0, 0, 0, 1, 0, 0, 0.010f*r(10, 20));
		}
		wupin_id=0;
	}
	public virtual void chushihua(float X, float Y, int id, int bianhao, int lv){
		// localPosition returns a Vector3 copy, so each axis is written back through weizhi; z is
		// forced to 0.
		Vector3 weizhi= this.transform.localPosition;
		weizhi.x= X;
		this.transform.localPosition= weizhi;
		weizhi= this.transform.localPosition;
		weizhi.y= Y;
		this.transform.localPosition= weizhi;
		weizhi= this.transform.localPosition;
		weizhi.z= 0;
		this.transform.localPosition= weizhi;
		this.bianhao=bianhao;
		this.id=id;
		this.lv=lv;
		this.zhuangtai=0;
		// -1 makes Update draw the texture on the next frame.
		this.dangqianzhuangtai=-1;
		this.youzhandou=0;
	}
	public virtual void chushihua_diejiashuxing(){
		qingchu_diejiashuxing();
		// Only these four ids fill a field, with the id itself as the value; any other id leaves
		// all four at zero.
		switch (id){
			case 200000:
				welili=id;
				break;
			case 200100:
				gongsu=id;
				break;
			case 200200:
				zuidahp=id;
				break;
			case 200300:
				fangyu=id;
				break;
		}
	}
	public virtual void qingchu_diejiashuxing(){
		welili=0;
		gongsu=0;
		zuidahp=0;
		fangyu=0;
	}
	public virtual void dilei_baozha(){
		jinengshu.bofang_caileiyinxiao();
		// Starts at a random character and walks round: a start of 2 checks 2, 3, 0, 1. The first
		// with hp above 0 takes cailei(10000). If all four are at 0, nobody is hit, but the
		// effects below still play.
		int juese= r(0, 3);
		{
			for (int i=0; i<4; ++i){
				{
					if (youxi.p_shuxing[juese].hp > 0){
						youxi.p_shuxing[juese].cailei(10000);
						break;
					}
				}
				juese++;
				if (juese > 3){
					juese=0;
				}
			}
		}
		youxi.fashezidan(0, "texiao", "caileibaozha2", 0, 0, 15, this.transform.position.x, this.transform.position.y, -0.2f, 1, 0, 1, 0, 0.050f, 0, 0, 0, 0, 0, 1, 1, 0.15f, 0, 0, 0, 0, 0, -1, 0, 0, "wu", 79, 0, 0, 0, 0, 1, 10, 0, 0);
		youxi.fashezidan(0, "texiao", "caileibaozha3", 0, 0, 9, this.transform.position.x, this.transform.position.y-0.5f, -0.3f, 1, 0, 1, 0, 0.020f, 0, 0, 0, 0, 0, 2, 1, 0.35f, 0, 0, 0, 0, 0, -1, 0, 0, "wu", 79, 0, 0, 0, 0, 1, 8, 0, 0);
		youxi.fashezidan(0, "texiao", "1103_texiao4", 0, 0, 35, this.transform.position.x, this.transform.position.y+0.5f, -0.2f, 1, 0, 360, 0, 0.020f, -0.0010f, 0, 0, 0, 0, r(185, 285)*0.010f, 1, 0.010f, 0, 0, 0, 0, 0, -1, 0, 0, "wu", 79, r(-1, 1), 0, 0, 0, 1, 30, 0, 0);
		youxi.fashezidan(0, "texiao", "1103_texiao7", 0, 0, 65, this.transform.position.x, this.transform.position.y+0.5f, -0.2f, 1, r(-80, 80), 360, 0, 0.010f, 0, 0, 0, 0, 0, r(160, 260)*0.010f, 1, 0.050f, 0, 0, 0, 0, 0, -1, 0, 0, "wu", 79, r(-1, 1), 0, 0, 0, 1, 20, 0, 0.020f);
		youxi.fashezidan(0, "texiao", "1103_texiao7", 0, 0, 65, this.transform.position.x, this.transform.position.y+0.5f, -0.2f, 1, r(-80, 80), 360, 0, 0.010f, 0, 0, 0, 0, 0, r(160, 260)*0.010f, 1, 0.050f, 0, 0, 0, 0, 0, -1, 0, 0, "wu", 79, r(-1, 1), 0, 0, 0, 1, 20, 0, 0.020f);
	}
	public virtual void shengcheng_jiqiren(){
		if (id==1000){
			jiqiren= ((GameObject)Instantiate(Resources.Load("zhandou_tishi_gaoji"), this.transform.position, Quaternion.identity));
		}
		else if (id==900){
			jiqiren= ((GameObject)Instantiate(Resources.Load("zhandou_tishi_yincang"), this.transform.position, Quaternion.identity));
		}
		else {
			jiqiren= ((GameObject)Instantiate(Resources.Load("zhandou_tishi"), this.transform.position, Quaternion.identity));
		}
		// The marker is parented to the tile and placed on it, then set 0.6 lower on z than the
		// tile.
		jiqiren.transform.SetParent(this.gameObject.transform);
		jiqiren.transform.position=this.gameObject.transform.position;
		Vector3 weizhi= jiqiren.transform.position;
		weizhi.z= this.gameObject.transform.position.z-0.6f;
		jiqiren.transform.position= weizhi;
		jiqiren.name=RuntimeServices.op_Addition("ceshi", (object)id);
		fujia_moxing=true;
	}
	public virtual void cuihui_jiqiren(){
		if (fujia_moxing){
			UnityEngine.Object.Destroy(jiqiren);
			fujia_moxing=false;
		}
	}
	public virtual void beibiaoji(){
		// Acts only on change, so qi is not toggled each frame; biaoji 0 hides the flag, and any
		// other value shows it.
		if (dangqian_biaoji!=biaoji){
			if (biaoji==0){
				qi.SetActive(false);
			}
			else {
				qi.SetActive(true);
			}
			dangqian_biaoji=biaoji;
		}
	}
	public virtual void duqu_jilu(int id, int zhuangtai, int biaoji, int lv){
		// Restores a saved tile; both -1 copies make Update redraw the texture and reapply the
		// flag.
		this.zhuangtai=zhuangtai;
		this.dangqianzhuangtai=-1;
		this.id=id;
		this.lv=lv;
		this.dangqian_biaoji=-1;
		this.biaoji=biaoji;
	}
	/// <summary>
	/// Puts the tile back for a new map: the battle marker goes, the flag comes off, and
	/// dangqianzhuangtai and dangqian_biaoji at -1 make Update show it afresh.
	/// </summary>
	public virtual void chongzhi(int id, int zhuangtai){
		cuihui_jiqiren();
		this.id=id;
		this.zhuangtai=zhuangtai;
		this.dangqianzhuangtai=-1;
		this.lv=0;
		this.youzhandou=0;
		this.biaoji=0;
		this.dangqian_biaoji=-1;
	}
	/// <summary>
	/// The tile's image follows its state: 0 unopened, 1 can be opened, 2 a battle, 3 opened,
	/// showing what the tile is and, when mines touch it, their count on lv_tubiao. The void
	/// (id 0) shows nothing in any state.
	/// </summary>
	public virtual void qiehuan_tietu(){
		string tietu= "weikaiqi";
		if (id==0){
			tietu= "kong";
		}
		else if (zhuangtai==1){
			tietu= "kedianji";
		}
		else if (zhuangtai==2){
			tietu= "zhandou";
		}
		else if (zhuangtai==3){
			tietu= RuntimeServices.op_Addition("", (object)id);
		}
		((Renderer)this.GetComponent(typeof(Renderer))).material.mainTexture=huoqutietu(tietu);
		// The level icon shows only on opened, non-void tiles with lv above 0; its lv texture is
		// loaded even while it is hidden.
		lv_tubiao.SetActive(id!=0 && zhuangtai==3 && lv>0);
		((Renderer)lv_tubiao.GetComponent(typeof(Renderer))).material.mainTexture=huoqutietu(RuntimeServices.op_Addition("lv", (object)lv));
		// Recording the drawn state stops Update from reloading textures on every frame.
		dangqianzhuangtai=zhuangtai;
	}
	public virtual void Update(){
		if (dangqianzhuangtai!=zhuangtai){
			qiehuan_tietu();
		}
		beibiaoji();
	}
	/// <summary>
	/// The tiles are made by jinengshu during youxi's loading, after youxi has found jinengshu.
	/// </summary>
	public virtual void Main(){
		youxi= ((youxi_jiaoben)GameObject.Find("youxi").GetComponent("youxi_jiaoben"));
		jinengshu= youxi.jinengshu;
		// FindChild needs children named qi and lv_tubiao under this tile.
		qi= this.transform.FindChild("qi").gameObject;
		lv_tubiao= this.transform.FindChild("lv_tubiao").gameObject;
	}
}
