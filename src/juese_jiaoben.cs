/*
 * Drives one player character each frame: Update advances the per-frame logic through yunxing
 * unless the game is paused, and while paused it freezes the animation and mutes the audio.
 * Outside pause, buff timers tick down and spawn effects, attack charges build up over time, and
 * automatic basic attacks fire at the nearest enemy within 1400 horizontal units. Incoming damage
 * passes through shouji, which applies dodge, shield and equipment resistance before lowering hp.
 * chushihua sets up a newly created character; juese_chongzhi1 and juese_chongzhi2 reset it
 * between rounds.
 */
using UnityEngine;

[System.Serializable]
public partial class juese_jiaoben : MonoBehaviour {
	public youxi_jiaoben youxi;
	public guanka_jiaoben gk;
	public shengyin_kongzhi shengyin;
	public texiaokongzhi_jiaoben txkz;
	/// <summary>
	/// Stored basic-attack charges; yunxing adds one each time gongjicishu_cd runs out and spends
	/// one per automatic attack.
	/// </summary>
	public int gongjicishu;//攻击次数
	public int gongjicishu_cd;
	public int weilifanbei_shijian;
	public float weilifanbei;
	public int hudun_shijian;
	/// <summary>
	/// Multiplier applied to typed damage in shouji: 1 normally, 0.6 while the shield timer runs,
	/// so a shielded hit keeps 60% of its value.
	/// </summary>
	public float hudun;//吸收的伤害比例
	public int gongjicishufanbei_shijian;
	public float gongjicishufanbei;
	public int huifu_shijian;
	public AudioSource siwangyinxiao;
	public AudioSource shejiyinxiao;
	public AudioSource duihuayinxiao;
	public int shijian;
	public GameObject tuxing;
	public int dangqianjuese;//目前操控的角色
	public string zhuangtai;
	/// <summary>
	/// wudi and wuxiao count down by one per running frame in yunxing; while either is above zero,
	/// shouji applies no damage.
	/// </summary>
	public int wudi;//无敌
	public int wuxiao;//眩晕
	public GameObject mubiao;//目标
	public Animation donghua;
	public string dangqiandonghua;
	public float shejijiaodu;
	public float daxiao;
	public float sudu;//移动速度
	public float hp;
	public float zuidahp;
	public float jichu_hp;
	public float zantingshidonghuasudu;
	public int gongjishijian;
	public int gongji_id;
	public float[] jineng_weili;//大招基础伤害
	public float[] jichu_jineng_weili;
	public float putong_gongji_weili;//普通攻击的威力后期继续计算
	public int jineng_id;//点击按钮之后需要释放大招的编号
	public int dengji;
	public int shengji_jiangli_tianfu;//升级奖励的天赋    因为升级要先获得天赋然后选择升级是轻攻还是魔法强化jineng_qianghua ，所以这里要记录一下有多少天赋奖励
	public int guanka_jiangli_tianfu;
	public int shengyu_tianfu;//剩余天赋
	public int zong_tianfu;//之前获得的天赋，点击启动天赋之后开始计算
	public int[] tianfu;//3个角色，每个角色5个天赋，升级的第1 2 3级分别对应前1 2 3个角色
	public float[] tianfu_jineng_weili;
	public float shanbi;//闪避
	public float ewai_hp;
	public int ewai_tianfu;
	public float ewai_tianfu_xuyao_xingyu;
	public float xuyao_xingyu;//增加这个天赋总共需要的星羽因为，你点击一次可能会点2个天赋，所以需要的天赋会与目前剩余的天赋不同。这个值如果小于剩余点数的话，2个天赋都能点
	public int zhiliao_texiao_cd;
	
	/// <summary>
	/// Inclusive on both ends: Random.Range excludes its int upper bound, so r(1,6) calls
	/// Range(1,7) and can return 6.
	/// </summary>
	public int r(int r1,int r2){return Random.Range(r1,r2+1);}
	
	public float px(){return transform.position.x;}
	public float py(){return transform.position.y;}
	public float pz(){return transform.position.z;}
	
	[Boo.Lang.DuckTyped()]
	public dynamic uu(dynamic a,dynamic b){return a*10000+b;}
	public void bofang_shejiyinxiao(string wenjianming){
		shejiyinxiao.clip=(AudioClip)Resources.Load("yinxiao/jueseyinxiao/"+wenjianming,typeof(AudioClip));
		shejiyinxiao.Play();
	}
	public void bofang_duihuayinxiao(string wenjianming){
		duihuayinxiao.clip=(AudioClip)Resources.Load("yinxiao/jueseduihua/"+wenjianming,typeof(AudioClip));
		duihuayinxiao.Play();
	}
	//添加音效时发射音效的方法bofang_duihuayinxiao
	public void  chushihua(){//初始化角色创建时需要初始化的数值，
		jichu_hp=1000;
		hp=1000;
		zuidahp=1000;
		wudi=0;
		wuxiao=0;
		qingchu_buff();
		gongjicishu=0;
		gongjicishu_cd=0;
		zantingshidonghuasudu=0;
        donghua["daiji"].speed=1;
        donghua["pao"].speed=1;
        donghua["gongji"].speed=1;
        donghua["gongji2"].speed=1;
        donghua["gongji3"].speed=1;
		donghua["shouji"].speed=1;
		donghua["shoushang"].speed=1;
		bofang("daiji");
		zhuangtai="putong";
		mubiao=null;
		Vector3 weizhi=transform.position;
		weizhi.y=66;
		transform.position=weizhi;
		tuxing.transform.localScale=new Vector3(1,1,1);//图形大小设置
		shijian=0;
		// Clip names end in the character number, e.g. character 3 loads juese_daodi3 and
		// juese_shouji3.
		siwangyinxiao.clip=(AudioClip)Resources.Load("yinxiao/jueseduihua/juese_daodi"+dangqianjuese,typeof(AudioClip));
		((AudioSource)GetComponent(typeof(AudioSource))).clip=
		(AudioClip)Resources.Load("yinxiao/jueseduihua/juese_shouji"+dangqianjuese,typeof(AudioClip));
	}
	public void juese_chongzhi1(){//角色重置
		// Recomputes skill power from equipment before hp is refilled to zuidahp.
		juese_shuxing_diejia();
		hp=zuidahp;
		zhuangtai="putong";
		juese_chongzhi2();
	}
	
	public void juese_chongzhi2(){
		qingchu_buff();
		gongjicishu=0;
		gongjicishu_cd=0;
		mubiao=null;
		wudi=0;//无敌
		wuxiao=0;//眩晕
		shijian=0;
		gongjishijian=0;
		gongji_id=0;
		zantingshidonghuasudu=0;
        donghua["daiji"].speed=1;
        donghua["pao"].speed=1;
        donghua["gongji"].speed=1;
        donghua["gongji2"].speed=1;
        donghua["gongji3"].speed=1;
		donghua["shouji"].speed=1;
		donghua["shoushang"].speed=1;
		bofang("daiji");
		siwangyinxiao.Stop();
		shejiyinxiao.Stop();
		duihuayinxiao.Stop();
		((AudioSource)GetComponent(typeof(AudioSource))).Stop();
		shejiyinxiao.pitch=1;
		
		// Per-character voice pitch (1.2, 1.15, 1.15, 1.05); any other character number keeps the
		// previous pitch. Update repeats the same table when the game resumes from pause.
		if(dangqianjuese==1){
			duihuayinxiao.pitch=1.2f;
		siwangyinxiao.pitch=1.2f;
		((AudioSource)GetComponent(typeof(AudioSource))).pitch=1.2f;
		}
		else if(dangqianjuese==2){
			duihuayinxiao.pitch=1.15f;
			siwangyinxiao.pitch=1.15f;
			((AudioSource)GetComponent(typeof(AudioSource))).pitch=1.15f;
		}
		else if(dangqianjuese==3){
		duihuayinxiao.pitch=1.15f;
		siwangyinxiao.pitch=1.15f;
		((AudioSource)GetComponent(typeof(AudioSource))).pitch=1.15f;
		}
		else if(dangqianjuese==4){
			duihuayinxiao.pitch=1.05f;
			siwangyinxiao.pitch=1.05f;
			((AudioSource)GetComponent(typeof(AudioSource))).pitch=1.05f;
		}
	}
	public void cailei(object shanghai){
		// Damage is floored and then scaled by 20, e.g. 3.7 becomes 3 and removes 60 hp; dodge,
		// shield and invincibility are not checked here.
		shanghai=Mathf.Floor(System.Convert.ToSingle(shanghai));
		hp-=(float)shanghai*20;
		if(hp<=0){
			zhuangtai="siwang";
			hp=0;
			((AudioSource)transform.FindChild("cailei_siwangyinxiao").gameObject.GetComponent(typeof(AudioSource))).Play();
		}
	}
	
	public void shouji(float shanghai,int leixing){
		if(zhuangtai=="siwang")return;//防止出现连续发射死亡效果
		// shanbi is a dodge chance from 0 to 1: with 0.1, the 99 rolls from 1 to 99 out of 1000
		// miss.
		if(r(1,1000)<shanbi*1000){
			youxi.xianshi_dongtaiwenzi(px()+r(-3,3),py()+r(-3,3),"MISS",80,new Color(1,0,	0));
		}else{
			// Types 1 to 3 use the matching equipment resistance, e.g. 100 with hudun 0.6 and
			// baozha 0.25 gives 45, then the roll below spreads it to 40.5 through 49.5.
			if(leixing==1)shanghai*=hudun*(1-youxi.zhuangbei.baozha);
		else if(leixing==2)shanghai*=hudun*(1-youxi.zhuangbei.chuanci);
		else if(leixing==3)shanghai*=hudun*(1-youxi.zhuangbei.jiguang);
			shanghai*=r(	90,110)/100f;//将伤害随机增加或者减少90%到110%
			if(wudi<=0&&wuxiao<=0){
				youxi.xianshi_dongtaiwenzi(px()+r(-3,3),py()+r(-3,3),""+Mathf.Floor(shanghai),70,new Color(1,	1,1));
				if(shanghai>	0){
					hp-=shanghai;
					if(dangqianjuese==1){
						youxi.zhuangbei.jineng_131();
						youxi.zhuangbei.jineng_133();
						youxi.zhuangbei.jineng_134();
					}
					youxi.zhuangbei.jineng_331();//熔炼药剂
					if(hp<0)hp=0;
				}
			}
			// The death and hurt-sound checks run even while invincible; the hurt voice plays
			// below 30% hp or on a single hit above a fifth of max hp.
			if(hp<=0){
				siwang();
				siwangyinxiao.Play();
			}else if(hp/zuidahp<0.3f||shanghai>(zuidahp/5)){
				((AudioSource)GetComponent(typeof(AudioSource))).Play();
			}
		}
	}
	public void siwang(){
		if(zhuangtai!="siwang"){
		zhuangtai="siwang";
		bofang("shoushang");
		}
		qingchu_buff();
	}
	public void bofang(string neirong){
		donghua.Play(neirong);
		dangqiandonghua=neirong;
		// donghuakongzhi treats normalizedTime of exactly 0 as a finished clip, so starting at
		// 0.0001 keeps a freshly started clip from being replaced at once.
		donghua[dangqiandonghua].normalizedTime=0.0001f;
		donghua[dangqiandonghua].speed=1;
	}
	public void donghuakongzhi(){
		if(dangqiandonghua=="dengdai")//播放显示僚机的时候执行的代码
			bofang("daiji");
		if(donghua[dangqiandonghua].normalizedTime==0)//现在的动画播放时间为0表示播放完毕，就播放待机动画
			bofang("daiji");
	}
	public float dieren_juli(){
		// Both searches set mubiao to the enemy with the smallest horizontal gap; with no enemies
		// they return 1000000000 and leave mubiao unchanged.
		float juli=1000000000;
		for(int i=0;i<youxi.diren_shuliang;i++){
			if(Mathf.Abs(youxi.diren[i].transform.position.x-transform.position.x)<	juli){
				juli=Mathf.Abs(youxi.diren[i].transform.position.x-transform.position.x);
				mubiao=youxi.diren[i];
			}
	  }
	  return juli;
	}
	//计算与敌人的距离的方法
	public float kongzhongdieren_juli(){
		float juli=	1000000000;
		for(int i=0;i<youxi.diren_shuliang;i++){
			if(Mathf.Abs(youxi.diren[i].transform.position.x-transform.position.x)<juli){
				// Skips enemies whose y minus their daxiao is 100 or more, so only enemies low
				// enough can be targeted.
				if(((youxi.diren[i].transform.position.y)-((shuxing_jiaoben)youxi.diren[i].GetComponent("shuxing_jiaoben")).daxiao)<100){
					juli=Mathf.Abs(youxi.diren[i].transform.position.x-transform.position.x);
					mubiao=youxi.diren[i];
				}
			}
	  }
	  return juli;
	}
	//计算与空中敌人的距离
	public void  buff(){
		// Each buff timer counts down once per yunxing call, i.e. once per unpaused frame. The
		// multiplier stays at its boosted value while the timer is above zero and returns to 1 at
		// zero.
		if(weilifanbei_shijian>0){
			weilifanbei_shijian-=1;
			// This buff's effects key on youxi.zhenshu; the other buffs below key on
			// youxi.shijian.
			if(youxi.zhenshu%8==0){
				youxi.fashezidan(1,"texiao",	"jn_gongjitisheng2",0,0,10,px()-15,py(),pz()+10,1,r(0,360),10,0,0,0,0,0,0,0,131,1,7,0,0,0,1,0,-1,0,0,	"wu",1,0,0,0,0,1,10,0,0);
				youxi.fashezidan(1,"texiao",	"jn_gongji4",0,0,10,px()+13,13,pz()-	30,1,0,10,0,0,0,0,0,0,0,90,1,
				0,0,0,0,1,0,-1,0,0,"wu",1,0,0,0,0,1,5,0,0);
			}
			if(youxi.zhenshu%5==0)
				youxi.fashezidan(1,"texiao","jn_gongji"+r(1,3),0,0,15,px()+5,py()+r(-25,-40),pz()+r(-30,20),1,0,10,0,1,1,0,0,0,0,80,1,0,0,0,0,1,0,-1,0,0,"wu",1,0,0,0,0,1,5,0,0);
				weilifanbei=1.7f;
			}
		else weilifanbei=1;
		//上面的部分刚开始是威力大幅提升的效果。可以看作释放大招时的效果，后面目前的效果是
		if(hudun_shijian>0){
			hudun_shijian-=1;
			youxi.fashezidan(1,"texiao","jn_hudun1",0,0,2,px()+5,py()+14,pz()-20,1,0,10,0,0,0,0,0,0,0,170,1,0,0,0,0,1,0,-1,0,0,"wu",
			1,0,0,0,0,1,1,0,0);
			if(youxi.shijian%4==0)
			youxi.fashezidan(1,"texiao","jn_hudun2",0,0,4,px(),py()+r(-30,40),pz()+r(-20,20),1,r(0,360),10,0,0,0,0,0,0,0,80,1,0,0,0,0,1,0,-1,0,0,"wu",
			1,0,0,0,0,1,3,0,0);
			hudun=0.6f;
			//伤害的抵消比例
		}else hudun=1;
		if(gongjicishufanbei_shijian>0){
			gongjicishufanbei_shijian-=1;
			if(youxi.shijian%9==0){
			youxi.fashezidan(1,"texiao","jn_gongsu"+r(1,3),0,0,15,px()+5,py()+r(-25,-40),
			pz()+r(-30,20),1,0,10,0,1,1,0,0,0,0,80,1,0,0,0,0,1,0,-1,0,0,"wu",1,0,0,0,0,1,5,0,0);
			youxi.fashezidan(1,"texiao","jn_gongsu4",0,0,10,px()+13,13,pz()-30,1,0,10,0,0,0,0,0,0,0,90,1,
				0,0,0,0,1,0,-1,0,0,"wu",1,0,0,0,0,1,5,0,0);
			}
			gongjicishufanbei=2;
			//攻击间隔缩短的比例
		}else gongjicishufanbei=1;
		if(huifu_shijian>0){
			huifu_shijian-=1;
			if(youxi.shijian%10==0){
			// Heals 0.8% of max hp every 10th tick, e.g. +8 at zuidahp 1000; yunxing clamps any
			// overshoot to zuidahp.
			hp+=(zuidahp)*8/1000;
			youxi.fashezidan(0,"texiao","zhiliao"+r(1,3),0,0,40,px()+r(-10,10),py()-80,pz()-20,1,360,0,0,2,0.1f,0,0,0,0,r(	80,110),1,-1,1,0,0,1,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);	
		}//上面的部分是持续回血的部分
		
	}
}
	public void qingchu_buff(){
		weilifanbei_shijian=0;
		hudun_shijian=0;
		gongjicishufanbei_shijian=0;
		huifu_shijian=0;
	}
	public void tianjia_weilibuff(int shijian){
		if(dangqianjuese==4&&youxi.zhuangbei.jineng_jiesuo[435]){
			// Character 4 with unlock 435 gets 1.3 times the added time, truncated on the total:
			// 10 existing plus 7 added gives (int)19.1, which is 19.
			weilifanbei_shijian=(int)(weilifanbei_shijian+shijian*1.3f);
		}else{
			weilifanbei_shijian+=shijian;
		}
	}
	public void tianjia_gongsubuff(int shijian){
		if(dangqianjuese==4&&youxi.zhuangbei.jineng_jiesuo[435]){
			gongjicishufanbei_shijian=(int)(gongjicishufanbei_shijian+shijian*1.3f);
		}else{
			gongjicishufanbei_shijian+=shijian;
		}
	}
	public void tianjia_hudunbuff(int shijian){
		if(dangqianjuese==4&&youxi.zhuangbei.jineng_jiesuo[435]){
			hudun_shijian=(int)(hudun_shijian+shijian*1.3f);
		}else{
			hudun_shijian+=shijian;
		}
	}
	
	public void  yunxing(){
		buff();//输入/负责调动其他的方法
		// While dead, buffs stay cleared and the hurt animation is held. Clock, invincibility
		// countdown and animation control do not run. Any hp above zero returns the character to
		// the normal state.
		if(zhuangtai=="siwang"){
			qingchu_buff();
			gongji_id=0;//结束后能攻击
			gongjishijian=0;//结束后时间为0
			if(dangqiandonghua!="shoushang")bofang("shoushang");
			if(hp>0)zhuangtai="putong";
		}else {
			if(zhuangtai=="putong"){
				//如果是死了的话需要变为死亡状态
				if(hp<=0)zhuangtai="siwang";
				// The float multiplier is subtracted before the int cast, so the cooldown falls by
				// 1 per frame, or 2 with the attack-speed buff. That gives one charge per 300
				// frames, or 150 with the buff.
				gongjicishu_cd=(int)(gongjicishu_cd-gongjicishufanbei);//攻击间隔
				if(gongjicishu_cd<=0){
					gongjicishu++;
					gongjicishu_cd=300;
				}
				if(youxi.gk.zhuangtai=="qiehuanchangjing"){
					if(dangqiandonghua!="pao")bofang("pao");
				}else if(youxi.gk.zhuangtai=="zhandouzhong"){
					if(dangqiandonghua=="pao"||dangqiandonghua=="shoushang")bofang("daiji");
					if(youxi.diren_dangqianshuliang>0)if(gongji_id==0&&gongjicishu>=1){
					if(dangqianjuese==1||dangqianjuese==2){
					//如果是牛牛或则神儿的话执行下面的代码，空中怪太高的话这2个普通攻击
					//不攻击，其他情况怎么样都攻击
					if(kongzhongdieren_juli()<1400){//如果是牛牛，或则神儿的话，目标中如果在空中的怪物离你的距离不小于1400的话，她们就不攻击
					// Basic attack ids are character number times 1000 plus 1, e.g. 2001 for
					// character 2.
					gongji(dangqianjuese*1000+1);
					gongjicishu-=1;
					//执行普通攻击，然后减攻击次数
					}
				}else{
					if(dieren_juli()<1400){
						gongji(dangqianjuese*1000+1);
						gongjicishu-=1;
					}//如果不是这2个的话，怎么样都执行普通攻击，执行之后减掉攻击次数
				}
				}
			}
		}
		//下面要是没有下面的代码，执行大招后角色j就不攻击了
		shijian+=1;
		//下面的部分是避免角色的hp超过限定值
		if(hp>zuidahp)hp=zuidahp;
		wudi-=1;
		wuxiao-=1;
		gongjixingwei();
		//调用执行donghua方法
		donghuakongzhi();//判断跑那些地方
		}
	}
	public void Update (){
		// These calculations run every frame, even while paused.
		xuyao_xingyu_jisuan();
		bofang_zhiliao_texiao();
		jisuan_shengyu_tianfu();
		tianfu_jisuan();
		ewai_tianfu_xuyao_xingyu_jisuan();
		if(youxi.zanting){
				// The non-zero speed check makes the freeze happen once. zantingshidonghuasudu
				// holds the speed to restore, and 0 means nothing is stored, which is why the
				// reset methods clear it.
				if(donghua[dangqiandonghua].speed!=0){
					zantingshidonghuasudu=donghua[dangqiandonghua].speed;
					donghua[dangqiandonghua].speed=0;
					siwangyinxiao.pitch=0;
				shejiyinxiao.pitch=0;
				duihuayinxiao.pitch=0;
				((AudioSource)GetComponent(typeof(AudioSource))).pitch=0;
			}
		}else{
			if(zantingshidonghuasudu!=0){
				donghua[dangqiandonghua].speed=zantingshidonghuasudu;
				zantingshidonghuasudu=0;
				shejiyinxiao.pitch=1;
			if(dangqianjuese==1){
				duihuayinxiao.pitch=1.2f;
			siwangyinxiao.pitch=1.2f;
			((AudioSource)GetComponent(typeof(AudioSource))).pitch=1.2f;
			}
			else if(dangqianjuese==2){
				duihuayinxiao.pitch=1.15f;
				siwangyinxiao.pitch=1.15f;
				((AudioSource)GetComponent(typeof(AudioSource))).pitch=1.15f;
			}
			else if(dangqianjuese==3){
			duihuayinxiao.pitch=1.15f;
			siwangyinxiao.pitch=1.15f;
			((AudioSource)GetComponent(typeof(AudioSource))).pitch=1.15f;
			}
			else if(dangqianjuese==4){
				duihuayinxiao.pitch=1.05f;
				siwangyinxiao.pitch=1.05f;
				((AudioSource)GetComponent(typeof(AudioSource))).pitch=1.05f;
			}
			}
			yunxing();
			// A left click casts the selected skill jineng_id only when no attack is in progress
			// and the game is not paused.
			if(Input.GetMouseButtonDown(0)){
				if(gongji_id==0)gongji(jineng_id);
			}
		}
	}
	public void juese_shuxing_diejia(){
		float[]shuzu=null;
		if(dangqianjuese==1)shuzu=youxi.zhuangbei.niuniu_jineng;
		else if(dangqianjuese==2)shuzu=youxi.zhuangbei.shine_jineng;
		else if(dangqianjuese==3)shuzu=youxi.zhuangbei.nvpu_jineng;
		else if(dangqianjuese==4)shuzu=youxi.zhuangbei.xingjianshi_jineng;
		// Fills six entries, so jineng_weili, jichu_jineng_weili and the equipment array need at
		// least six.
		for(int i=0;i<6;i++){
			//这里如果不是用特效的话需要重新计算伤害，不能用动画中记录的播放特效伤害，因为玩家
			//可以拖动，那样的话，伤害就是固定的了，要实时计算威力再发射，需要加一行判断兽兽碎片
			//采用动态还是静态方案,静态指的是所有兽兽碎片到位后，所有兽兽碎片永久性增强威力，动态
			//指的是，兽兽碎片每片到位增强威力，并且移除的话会永久减少威力
			if(dangqianjuese==2&&youxi.zhuangbei.jineng_jiesuo[234]){
				// Character 2 with unlock 234 adds 0.5% per current block piece, e.g. base 100,
				// bonus 0.2 and 10 pieces give 100 × 1.25 = 125.
				jineng_weili[i]=
				jichu_jineng_weili[i]*(1+shuzu[i]+youxi.fangkuaiyouxi.fangkuai_dangqianshuliang*0.005f);
			}else{
				jineng_weili[i]=
				jichu_jineng_weili[i]*(1+shuzu[i]);
			}
		}
	}//这部分采用死方案，就是释放大招的时候直接赋值给donghua［］里面的speed，不然行星僚机发射时就不考虑角色的装备加成了
}
