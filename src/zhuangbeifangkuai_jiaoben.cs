/*
 * Keeps one slot block matching the slot in zhuangbei_jiaoben that chushihua assigns by kind and
 * index. Each frame Update reads that slot's id and reacts only when it changes. On a change it
 * clears the decoded stats, parses the id's decimal digits into stats and an icon number, and sets
 * the renderer's texture. Main must run first, since it finds zhuangbei and allocates
 * juese_jineng.
 */
using UnityEngine;
using System;
using System.Net.Sockets;
using Random = UnityEngine.Random;
using Boo.Lang;
[System.Serializable]
public partial class zhuangbeifangkuai_jiaoben : MonoBehaviour
{
	public zhuangbei_jiaoben zhuangbei;
	public long id;
	public int bianhao;
	public int leixing;
	public float hp;
	
	public Transform cd;
	public Transform hp_tiao;
	public long dangqian_id;
	public string zhuangbei_shuxing;
	public int zhuangbei_tubiao;
	public float[] juese_jineng;
	public int zhuangbei_duixiang;
	public float baozha;
	public float jiguang;
	public float chuanci;
	
	
	
	public  Texture huoquwuqitietu(String tietumingzi) {
		return (Texture)(Resources.Load(tietumingzi,typeof(Texture)));
	}
	///载入分块信息_特别
	public  void chushihua(long id, int leixing, int bianhao) {
		this.id = id;
		this.leixing = leixing;
		this.bianhao = bianhao;
	}
	public  void Update() {
		// An id of -5 freezes the block, so it no longer follows any slot.
		if (id == -5) {
			return;
		}
		qiehuan_tietu();
	}
	///切换贴图
	public virtual void qiehuan_tietu() {
		// The id comes from zhuangbei by leixing: 0 gear, 1 item slot, 2 backpack.
		if (leixing == 0) {
			id = zhuangbei.zhuangbei_id[bianhao];
		} else if (leixing == 1) {
			id = zhuangbei.daoju_id[bianhao];
		} else {
			id = zhuangbei.beibao_id[bianhao];
		}
		// An unchanged id skips decoding and the texture reload.
		if (id == dangqian_id) {
			return;
		}
		dangqian_id = id;
		// Gear is decoded (armour above 1.5e18) and shown by icon number; items, and 999 for a
		// locked slot, by id; an empty slot shows nothing.
		qingkong_shuju();
		if (id > 1500000000000000000) {
			fenge_fangjushuxing();
		} else if (id > 100000000000000000) {
			fenge_wuqishuxing();
		}
		((Renderer)GetComponent(typeof(Renderer))).material.mainTexture = zhuangbei.wupin_tietu(id);
	}
	///对战斗方的信息解释
	public  void fenge_wuqishuxing() {
		// Reads two-digit fields from the string's right end back to index 7, each divided by 100,
		// so "37" becomes 0.37.
		zhuangbei_shuxing = string.Empty + id;
		///搞到它的技能
		juese_jineng[0] = int.Parse(zhuangbei_shuxing.Substring(17, 2)) / 100f;
		juese_jineng[1] = int.Parse(zhuangbei_shuxing.Substring(15, 2)) / 100f;
		juese_jineng[2] = int.Parse(zhuangbei_shuxing.Substring(13, 2)) / 100f;
		juese_jineng[3] = int.Parse(zhuangbei_shuxing.Substring(11, 2)) / 100f;
		juese_jineng[4] = int.Parse(zhuangbei_shuxing.Substring(9, 2)) / 100f;
		juese_jineng[5] = int.Parse(zhuangbei_shuxing.Substring(7, 2)) / 100f;
		///它属于哪个种族
		zhuangbei_duixiang = int.Parse(zhuangbei_shuxing.Substring(1, 2));
		///找到它的图片
		zhuangbei_tubiao = int.Parse(zhuangbei_shuxing.Substring(1, 3));
	}
	///对方块属性的解析
	public  void fenge_fangjushuxing() {
		zhuangbei_shuxing = string.Empty + id;
		// Three-digit fields divided by 100, so "150" gives 1.5.
		baozha = int.Parse(zhuangbei_shuxing.Substring(16, 3)) / 100f;
		jiguang = int.Parse(zhuangbei_shuxing.Substring(13, 3)) / 100f;
		chuanci = int.Parse(zhuangbei_shuxing.Substring(10, 3)) / 100f;
		zhuangbei_tubiao = int.Parse(zhuangbei_shuxing.Substring(1, 3));
	}
	///清空消除的数据
	public  void qingkong_shuju() {
		// A slot that switches between weapon and armour keeps no stale stats from the other kind.
		zhuangbei_shuxing = string.Empty;
		zhuangbei_duixiang = 0;
		juese_jineng[0] = 0;
		juese_jineng[1] = 0;
		juese_jineng[2] = 0;
		juese_jineng[3] = 0;
		juese_jineng[4] = 0;
		juese_jineng[5] = 0;
		baozha = 0;
		jiguang = 0;
		chuanci = 0;
	}
	public  void Main() {
		zhuangbei = (zhuangbei_jiaoben)GameObject.Find("zhuangbei").GetComponent("zhuangbei_jiaoben");
		cd = transform.FindChild("cd");
		hp_tiao = transform.FindChild("hp");
		// Six entries, one per two-digit field decoded in fenge_wuqishuxing.
		juese_jineng = new float[6];
	}
}
