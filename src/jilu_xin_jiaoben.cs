/*
 * Keeps the player's progress and settings in long fields and moves them between the game object
 * youxi and two jilu_cundang save slots. Main sizes the arrays. chushihua_diyici then fills them
 * with defaults and finds youxi and both slots. duqu loads the slots, and duqu_0 replaces the
 * defaults only when both slots report a save. congyouxizhongduqu later copies youxi's live values
 * in, writes them into slot 0 through baocun_0 and saves slot 1 as it stands; once shanchu has
 * run, the shanchu_zhong flag stops those writes.
 */
using System;
using UnityEngine;
using UnityEngine.Audio;
[Serializable]
public class jilu_xin_jiaoben : MonoBehaviour {
	public youxi_jiaoben youxi;
	/// <summary>
	/// Index 0 holds every value below at a fixed shuju index; index 1 is loaded and saved, but
	/// nothing here copies a value into it.
	/// </summary>
	public jilu_cundang[] cundang;
	public long youxibanben;
	public long jilubanben;
	public long jilu_yinliang;
	public long jilu_yuyanid;
	public long jilu_bgm_guanbi;
	public long jilu_guaiwuyuyin_guanbi;
	public long jilu_zhuangbei_shuliang;
	public long[] jilu_zhuangbei;
	/// <summary>
	/// Length of jilu_daoju, set to 9 in Main; every item loop in load, save and copy runs to this
	/// count.
	/// </summary>
	public int zuida_daoju_shuliang;
	public long jilu_daoju_shuliang;
	public long[] jilu_daoju;
	public long jilu_beibao_shuliang;
	public long[] jilu_beibao;
	public long jilu_xingyu;
	public long jilu_jinbi;
	public long jilu_wancheng_guanka_id;
	public long jilu_nandu;
	public long[] jilu_juese_dengji;
	public long[] jilu_juese_ewai_tianfu;
	public long[] jilu_juese_tianfu_0;
	public long[] jilu_juese_tianfu_1;
	public long[] jilu_juese_tianfu_2;
	public long[] wancheng_tiaozhan;
	public long jilu_choujiang_cishu;
	public long jilu_zuida_defen;
	public long jilu_zuida_zhandou_id;
	/// <summary>
	/// Set by shanchu; once true, congyouxizhongduqu returns at once, so no autosave writes the
	/// slot back. Nothing in this class clears it.
	/// </summary>
	public bool shanchu_zhong;
	public jilu_xin_jiaoben(){
	}
	/// <summary>
	/// Both return their argument, so values cross between fields and slot data unchanged.
	/// </summary>
	public virtual long to_long(long a){
		return a;
	}
	public virtual int to_int(int a){
		return a;
	}
	public virtual void chushihua_diyici(){
		// Needs scene objects named youxi, cundang0 and cundang1; Find returns null for a missing
		// one, and the GetComponent call on it throws.
		this.youxi= (youxi_jiaoben)GameObject.Find("youxi").GetComponent("youxi_jiaoben");
		// Defaults come first, so they remain whenever the load below is skipped.
		chushihua_canshu();
		this.cundang=new jilu_cundang[2];
		this.cundang[0]= (jilu_cundang)GameObject.Find("cundang0").GetComponent("jilu_cundang");
		this.cundang[1]= (jilu_cundang)GameObject.Find("cundang1").GetComponent("jilu_cundang");
	}
	public virtual void duqu(){
		// Each slot is prepared with its own file name and two numbers before any value is read
		// from it; duqu_0 relies on slot 0's shuju being ready.
		cundang[0].chushihua_duqu("//j1.cun", 19, 300);
		cundang[1].chushihua_duqu("//j2.cun", 11, 200);
		duqu_0();
		duqu_1();
	}
	public virtual void baocun_0(){
		// Each value is stored offset by chushi_canshu, and duqu_0 subtracts it back. With
		// chushi_canshu 1000, jinbi 150 goes out as 1150 and returns as -1000+1150=150. Every
		// index here must match the one duqu_0 reads.
		cundang[0].shuju[0]= cundang[0].chushi_canshu+to_long(youxibanben);
		cundang[0].shuju[1]= cundang[0].chushi_canshu+to_long(jilubanben);
		cundang[0].shuju[2]= cundang[0].chushi_canshu+to_long(jilu_yinliang);
		cundang[0].shuju[3]= cundang[0].chushi_canshu+to_long(jilu_yuyanid);
		cundang[0].shuju[4]= cundang[0].chushi_canshu+to_long(jilu_bgm_guanbi);
		cundang[0].shuju[5]= cundang[0].chushi_canshu+to_long(jilu_guaiwuyuyin_guanbi);
		cundang[0].shuju[50]= cundang[0].chushi_canshu+to_long(jilu_xingyu);
		cundang[0].shuju[51]= cundang[0].chushi_canshu+to_long(jilu_jinbi);
		cundang[0].shuju[52]= cundang[0].chushi_canshu+to_long(jilu_wancheng_guanka_id);
		cundang[0].shuju[53]= cundang[0].chushi_canshu+to_long(jilu_zhuangbei_shuliang);
		cundang[0].shuju[56]= cundang[0].chushi_canshu+to_long(jilu_nandu);
		cundang[0].shuju[57]= cundang[0].chushi_canshu+to_long(jilu_choujiang_cishu);
		cundang[0].shuju[58]= cundang[0].chushi_canshu+to_long(jilu_zuida_defen);
		cundang[0].shuju[59]= cundang[0].chushi_canshu+to_long(jilu_zuida_zhandou_id);
		{
			// Block layout: equipment at 70-75, items from 90, backpack at 110-157, the four
			// characters' five stats at 200, 210, 220, 230 and 240 plus the character index, and
			// challenges at 250-259.
			for (int i=0; i<6; ++i){
				cundang[0].shuju[70+i]= cundang[0].chushi_canshu+to_long(jilu_zhuangbei[i]);
			}
		}
		{
			for (int i=0; i<zuida_daoju_shuliang; ++i){
				cundang[0].shuju[90+i]= cundang[0].chushi_canshu+to_long(jilu_daoju[i]);
			}
		}
		{
			for (int i=0; i<48; ++i){
				cundang[0].shuju[110+i]= cundang[0].chushi_canshu+to_long(jilu_beibao[i]);
			}
		}
		{
			for (int i=0; i<4; ++i){
				cundang[0].shuju[200+i]= cundang[0].chushi_canshu+to_long(jilu_juese_dengji[i]);
				cundang[0].shuju[210+i]= cundang[0].chushi_canshu+to_long(jilu_juese_ewai_tianfu[i]);
				cundang[0].shuju[220+i]= cundang[0].chushi_canshu+to_long(jilu_juese_tianfu_0[i]);
				cundang[0].shuju[230+i]= cundang[0].chushi_canshu+to_long(jilu_juese_tianfu_1[i]);
				cundang[0].shuju[240+i]= cundang[0].chushi_canshu+to_long(jilu_juese_tianfu_2[i]);
			}
		}
		{
			for (int i=0; i<10; ++i){
				cundang[0].shuju[250+i]= cundang[0].chushi_canshu+to_long(wancheng_tiaozhan[i]);
			}
		}
		cundang[0].baocun();
	}
	public virtual void duqu_0(){
		// Loads only when both slots have a save; otherwise the defaults from chushihua_canshu
		// stay.
		if ((cundang[0].youcundang && cundang[1].youcundang)){
			// Most values pass through an int cast and come back intact only while they fit in
			// int. xingyu, jinbi, the best score and the equipment, item and backpack arrays stay
			// long.
			youxibanben= to_int((int)((-1L * cundang[0].chushi_canshu+cundang[0].shuju[0])));
			jilubanben= to_int((int)((-1L * cundang[0].chushi_canshu+cundang[0].shuju[1])));
			jilu_yinliang= to_int((int)((-1L * cundang[0].chushi_canshu+cundang[0].shuju[2])));
			jilu_yuyanid= to_int((int)((-1L * cundang[0].chushi_canshu+cundang[0].shuju[3])));
			jilu_bgm_guanbi= to_int((int)((-1L * cundang[0].chushi_canshu+cundang[0].shuju[4])));
			jilu_guaiwuyuyin_guanbi= to_int((int)((-1L * cundang[0].chushi_canshu+cundang[0].shuju[5])));
			jilu_xingyu= to_long(-1L * cundang[0].chushi_canshu+cundang[0].shuju[50]);
			jilu_jinbi= to_long(-1L * cundang[0].chushi_canshu+cundang[0].shuju[51]);
			jilu_wancheng_guanka_id= to_int((int)((-1L * cundang[0].chushi_canshu+cundang[0].shuju[52])));
			jilu_zhuangbei_shuliang= to_int((int)((-1L * cundang[0].chushi_canshu+cundang[0].shuju[53])));
			jilu_nandu= to_int((int)((-1L * cundang[0].chushi_canshu+cundang[0].shuju[56])));
			jilu_choujiang_cishu= to_int((int)((-1L * cundang[0].chushi_canshu+cundang[0].shuju[57])));
			jilu_zuida_defen= to_long(-1L * cundang[0].chushi_canshu+cundang[0].shuju[58]);
			jilu_zuida_zhandou_id= to_int((int)((-1L * cundang[0].chushi_canshu+cundang[0].shuju[59])));
			{
				// Challenges are read before items because the item loop checks them.
				for (int i=0; i<10; ++i){
					wancheng_tiaozhan[i]=to_int((int)(-1L * cundang[0].chushi_canshu+cundang[0].shuju[250+i]));
				}
			}
			{
				for (int i=0; i<6; ++i){
					jilu_zhuangbei[i]=to_long(-1L * cundang[0].chushi_canshu+cundang[0].shuju[70+i]);
				}
			}
			jilu_daoju_shuliang=0L;
			{
				for (int i=0; i<zuida_daoju_shuliang; ++i){
					jilu_daoju[i]=to_long(-1L * cundang[0].chushi_canshu+cundang[0].shuju[90+i]);
					{
						// These checks run on every pass of the loop. When slot 6 is reached, its
						// saved value is read and then set to 999 again if challenge 0 is still
						// zero. So a finished challenge keeps the saved entry, and an unfinished
						// one always gives 999. Slots 7 and 8 follow challenges 1 and 2 the same
						// way.
						if ((int)wancheng_tiaozhan[0]==0){
							jilu_daoju[6]=999L;
						}
					}
					{
						if ((int)wancheng_tiaozhan[1]==0){
							jilu_daoju[7]=999L;
						}
					}
					{
						if ((int)wancheng_tiaozhan[2]==0){
							jilu_daoju[8]=999L;
						}
					}
					// Counted after the overrides, so a 999 entry counts as present.
					if ((jilu_daoju[i]>0L)){
						jilu_daoju_shuliang=jilu_daoju_shuliang+1L;
					}
				}
			}
			jilu_beibao_shuliang=0L;
			{
				for (int i=0; i<48; ++i){
					jilu_beibao[i]=to_long(-1L * cundang[0].chushi_canshu+cundang[0].shuju[110+i]);
					if ((jilu_beibao[i]>0L)){
						jilu_beibao_shuliang=jilu_beibao_shuliang+1L;
					}
				}
			}
			{
				for (int i=0; i<4; ++i){
					jilu_juese_dengji[i]=to_int((int)(-1L * cundang[0].chushi_canshu+cundang[0].shuju[200+i]));
					jilu_juese_ewai_tianfu[i]=to_int((int)(-1L * cundang[0].chushi_canshu+cundang[0].shuju[210+i]));
					jilu_juese_tianfu_0[i]=to_int((int)(-1L * cundang[0].chushi_canshu+cundang[0].shuju[220+i]));
					jilu_juese_tianfu_1[i]=to_int((int)(-1L * cundang[0].chushi_canshu+cundang[0].shuju[230+i]));
					jilu_juese_tianfu_2[i]=to_int((int)(-1L * cundang[0].chushi_canshu+cundang[0].shuju[240+i]));
				}
			}
		}
	}
	public virtual void baocun_1(){
		cundang[1].baocun();
	}
	public virtual void duqu_1(){
		if ((cundang[0].youcundang && cundang[1].youcundang)){
		}
	}
	public virtual void chushihua_canshu(){
		this.youxibanben= 0L;
		this.jilubanben= 0L;
		this.jilu_yinliang= 4L;
		this.jilu_yuyanid= 5L;
		// youxibanben, jilubanben and the two guanbi values are never copied from youxi, so the
		// value set here or loaded is the one that keeps being saved.
		this.jilu_bgm_guanbi= 1L;
		this.jilu_guaiwuyuyin_guanbi= 1L;
		this.jilu_zhuangbei_shuliang= 0L;
		{
			for (int i=0; i<6; ++i){
				this.jilu_zhuangbei[i]= 0L;
			}
		}
		// Every default entry below is positive, so the count starts at the full length.
		this.jilu_daoju_shuliang=zuida_daoju_shuliang;
		{
			for (int i=0; i<zuida_daoju_shuliang; ++i){
				this.jilu_daoju[i]= 100002L;
			}
		}
		// Slots 3, 4 and 5 keep the 100002 from the loop.
		this.jilu_daoju[0]= 200002L;
		this.jilu_daoju[1]= 200001L;
		this.jilu_daoju[2]= 200999L;
		this.jilu_daoju[6]= 999L;
		this.jilu_daoju[7]= 999L;
		this.jilu_daoju[8]= 999L;
		this.jilu_beibao_shuliang= 0L;
		{
			for (int i=0; i<48; ++i){
				this.jilu_beibao[i]= 0L;
			}
		}
		this.jilu_xingyu= 0L;
		this.jilu_jinbi= 0L;
		this.jilu_wancheng_guanka_id= 0L;
		// choujiang_cishu, the best score and battle id, and wancheng_tiaozhan are not reset here,
		// so on a first run they keep their zero initial values.
		this.jilu_nandu= -300L;
		{
			for (int i=0; i<4; ++i){
				this.jilu_juese_dengji[i]= 0L;
				this.jilu_juese_ewai_tianfu[i]= 0L;
				this.jilu_juese_tianfu_0[i]= 0L;
				this.jilu_juese_tianfu_1[i]= 0L;
				this.jilu_juese_tianfu_2[i]= 0L;
			}
		}
	}
	public virtual void congyouxizhongduqu(){
		if (shanchu_zhong){
			return;
		}
		jilu_yinliang= youxi.yinliang;
		jilu_yuyanid= youxi.yuyanid;
		jilu_zhuangbei_shuliang= youxi.zhuangbei.dangqian_zhuangbei_shuliang;
		{
			for (int i=0; i<6; ++i){
				jilu_zhuangbei[i]= youxi.zhuangbei.zhuangbei_id[i];
			}
		}
		{
			for (int i=0; i<zuida_daoju_shuliang; ++i){
				jilu_daoju[i]= youxi.zhuangbei.daoju_id[i];
			}
		}
		{
			for (int i=0; i<48; ++i){
				jilu_beibao[i]= youxi.zhuangbei.beibao_id[i];
			}
		}
		// The casts drop any fractional part, so 12.7 is saved as 12.
		jilu_xingyu= (long)youxi.xingyu;
		jilu_jinbi= (long)youxi.jinbi;
		jilu_wancheng_guanka_id= youxi.wancheng_guanka_id;
		jilu_nandu= youxi.nandu;
		jilu_choujiang_cishu= youxi.choujiang_cishu;
		jilu_zuida_defen= (long)youxi.zuida_defen;
		jilu_zuida_zhandou_id= youxi.zuida_zhandou_id;
		{
			for (int i=0; i<4; ++i){
				jilu_juese_dengji[i]= youxi.p_shuxing[i].dengji;
				jilu_juese_ewai_tianfu[i]= youxi.p_shuxing[i].ewai_tianfu;
				jilu_juese_tianfu_0[i]= youxi.p_shuxing[i].tianfu[0];
				jilu_juese_tianfu_1[i]= youxi.p_shuxing[i].tianfu[1];
				jilu_juese_tianfu_2[i]= youxi.p_shuxing[i].tianfu[2];
			}
		}
		// Slot 0 is rebuilt from the fields; slot 1 is written with whatever its data already
		// holds.
		baocun_0();
		baocun_1();
	}
	public virtual void shanchu(){
		// Only slot 0 is deleted; the flag then blocks the autosave that would recreate it.
		cundang[0].shanchu();
		shanchu_zhong=true;
	}
	public virtual void Main(){
		// The arrays are made before chushihua_diyici because its defaults write into them; duqu
		// then loads over those defaults.
		this.jilu_zhuangbei=new long[6];
		this.zuida_daoju_shuliang=9;
		this.jilu_daoju=new long[zuida_daoju_shuliang];
		this.jilu_beibao=new long[48];
		this.jilu_juese_dengji=new long[4];
		this.jilu_juese_ewai_tianfu=new long[4];
		this.jilu_juese_tianfu_0=new long[4];
		this.jilu_juese_tianfu_1=new long[4];
		this.jilu_juese_tianfu_2=new long[4];
		this.wancheng_tiaozhan=new long[10];
		chushihua_diyici();
		duqu();
	}
}
