/*
 * Runs the per-frame update of a scene object, where objects tagged "diren" get a health bar,
 * upright graphics and animation handling. Main fills in scene references and default field
 * values, and yunxing then advances the object while cunzai is true. Each frame, yunxing steps the
 * nonzero counters through the *_hanshu helpers, which use Boo runtime boxing. It then moves,
 * rotates, scales and bounds the object and updates its visuals. Once hp reaches zero it hands
 * over to beijisha.
 */
using UnityEngine;
using Boo.Lang.Runtime;

public partial class shuxing_jiaoben : MonoBehaviour {
	
	/// <summary>
	/// Returns the boxed counter plus one, except that 1 comes back as 1: it is reset to 0 and then
	/// incremented. So 1 stays 1, and 5 becomes 6.
	/// </summary>
	public virtual object fuzhu1_hanshu(object shijian)
	{
		if (RuntimeServices.EqualityOperator(shijian, 1))
		{
			shijian = 0;
		}
		shijian = RuntimeServices.InvokeBinaryOperator("op_Addition", shijian,1);
		
		return shijian;
	}
	public virtual object sheji_hanshu(object shijian)
	{
		if (RuntimeServices.EqualityOperator(shijian, 1))
		{
			shijian = 0;
		}
		shijian = RuntimeServices.InvokeBinaryOperator("op_Addition", shijian,1);
		
		return shijian;
	}
	public virtual object sheji1_hanshu(object shijian)
	{
		if (RuntimeServices.EqualityOperator(shijian, 1))
		{
			shijian = 0;
		}
		shijian = RuntimeServices.InvokeBinaryOperator("op_Addition", shijian,1);
		
		return shijian;
	}
	public virtual object sheji2_hanshu(object shijian)
	{
		if (RuntimeServices.EqualityOperator(shijian, 1))
		{
			shijian = 0;
		}
		shijian = RuntimeServices.InvokeBinaryOperator("op_Addition", shijian,1);
		
		return shijian;
	}
	/// <summary>
	/// Follows the same 1-stays-1 rule. When the counter equals uu(10, 1), it fires one
	/// "danmu"/"duqi" shot through youxi.fashezidan. It then sets the counter to uu(10, 0) before
	/// the final increment.
	/// </summary>
	public virtual object texiao_hanshu(object shijian)//特效部分
	{
		if (RuntimeServices.EqualityOperator(shijian, 1))
		{
			shijian = 0;
		}
		else
		{
			if (RuntimeServices.EqualityOperator(shijian, uu(10, 1)))
			{
					youxi.fashezidan(1000,"danmu","duqi",0, 0, 40,px()+r(-30,30),py()+r(0,100),0,r(-2,1),r(-10,10),60,0,3,-0.18f,0,0,0,0,35,1,2,0,0,0,1,1,-1,0,0,"wu",1,r(2,5),0,0,0,1, 20, 0, 0);
				shijian = uu(10,0);
			}
		}
		
		shijian = RuntimeServices.InvokeBinaryOperator("op_Addition", shijian,1);
		
		return shijian;
	}
	public virtual object shuadiren1_hanshu(object shijian)
	{
		if (RuntimeServices.EqualityOperator(shijian, 1))
		{
			shijian = 0;
		}
		shijian = RuntimeServices.InvokeBinaryOperator("op_Addition", shijian,1);
		
		return shijian;
	}
	public virtual void yunxing()
	{
		// Stops all updating until something sets cunzai, which Main initialises to false.
		if(!cunzai)return;
		zhenshu++;
		if(hp>0){
			//回血
			hp += hphuifu;
			// wudi and wuxiao drop by one every frame with no lower bound, so they can go
			// negative.
			wudi--;
			wuxiao--;
			// A hit flag of 1 is consumed here and restarts wuxiao at 5. Because this runs after
			// the decrement, the full 5 is kept for the next frame.
			if(yishouji==1){
				yishouji = 0;
				wuxiao = 5;
			}
			//难度
			if(gk.tiaozhan){
				nandu = 0;
			} else {
				nandu = youxi.nandu;
			}
			//怪物行为
			if(xingwei!=0)xingwei = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(xingwei_hanshu(xingwei));
			//辅助1
			if(fuzhu1!=0) fuzhu1 = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(fuzhu1_hanshu(fuzhu1));
			if(sheji!=0) sheji = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(sheji_hanshu(sheji));
			if(sheji1!=0) sheji1 = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(sheji1_hanshu(sheji1));
			if(sheji2!=0) sheji2 = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(sheji2_hanshu(sheji2));
			if(texiao!=0)texiao = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(texiao_hanshu(texiao));
			if(shuadiren1!=0) shuadiren1 = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(shuadiren1_hanshu(shuadiren1));
			gongji_shijian--;
			sudu+=jiasudu;
			xuanzhuanjiaodu+=xuanzhuanjiasu;
			// Enemies scale in all three axes, while other objects keep z unchanged. daxiao tracks
			// the same growth so health bars and effects can use it.
			if(bianda!=0){
				if(this.tag=="diren"){
					tuxing.transform.localScale+=new Vector3(bianda,bianda,bianda);
				} else {
					tuxing.transform.localScale+=new Vector3(bianda,bianda,0);
				}
			}
			daxiao+=bianda;
			zizhuan+=zizhuanjiasu;
			shejijiaodu+=xuanzhuanshejijiaodu;
			// The heading is written into z every frame, and sudu then moves along the rotated
			// local y axis.
			jiaodu+=xuanzhuanjiaodu;
			Vector3 jiaoduxiangliang = this.transform.eulerAngles;
			jiaoduxiangliang.z = jiaodu;
			this.transform.eulerAngles = jiaoduxiangliang;
			if(sudu!=0)this.transform.Translate(0,sudu ,0);
			if(xx!=0){
				Vector3 weizhi_x = this.transform.position;
				weizhi_x.x = this.transform.position.x+xx;
				this.transform.position = weizhi_x;
			}
			if(yy!=0){
				Vector3 weizhi_y = this.transform.position;
				weizhi_y.y = this.transform.position.y+yy;
				this.transform.position = weizhi_y;
			}
			// Knockback pushes along x and halves each frame, for example 8, 4, 2, 1.
			if(jitui!=0){
				Vector3 weizhi_jitui = this.transform.position;
				weizhi_jitui.x = this.transform.position.x+jitui;
				this.transform.position = weizhi_jitui;
				jitui*=0.5f;
			}
			if(this.tag=="diren"){
				// Resets the world z rotation of the graphic and health bar so they stay level
				// while the parent turns.
				Vector3 tuxingjiaodu = tuxing.transform.eulerAngles;
				tuxingjiaodu.z = 0;
				tuxing.transform.eulerAngles = tuxingjiaodu;
				Vector3 xuetiaojiaodu = direnxuetiao.transform.eulerAngles;
				xuetiaojiaodu.z = 0;
				direnxuetiao.transform.eulerAngles = xuetiaojiaodu;
				Vector3 xuetiaodaxiao = direnxuetiao.transform.localScale;
				// The bar width is the health fraction times size. For example, hp 50 of 100 with
				// daxiao 2 gives 1.
				xuetiaodaxiao.x = (hp/zuidahp)*daxiao;
				direnxuetiao.transform.localScale = xuetiaodaxiao;
			} else {
				Vector3 tuxingjiaodu = tuxing.transform.eulerAngles;
				tuxingjiaodu.z = tuxing.transform.eulerAngles.z+zizhuan;
				tuxing.transform.eulerAngles = tuxingjiaodu;
			}
			if(bianjiexingwei=="wu"){
				chaochufanwei();
			} else if(bianjiexingwei=="fantan"){
				bianjiefantan();
			} else if(bianjiexingwei=="chuanyue"){
				bianjiechuanyue();
			}
			//动画播放
			if(this.tag=="diren" && donghua[dangqiandonghua].normalizedTime==0){
				if(bofangcishu>0){
					bofangcishu-=1;
					bofang(dangqiandonghua,bofangcishu);
				} else {
					bofang("daiji",0);
				}
			}
			// Fades once hp falls below touming, with alpha hp/touming. For example, touming 100
			// and hp 25 give alpha 0.25. tietuleixing selects which material and colour property
			// is set.
			if(touming>0 && touming>hp){
				if(tietuleixing==1)jiasuan.SetColor("_TintColor",new Color(1,1,1,hp/touming));
				if(tietuleixing==2)putong.SetColor("_Color",new Color(1,1,1,hp/touming));
			}
			// While enemies are blocked from attacking, the attack cooldown is held at no less
			// than 100, and two "bunenggongji" effects spawn on every even frame.
			if(this.tag=="diren" && youxi.guaiwu_bunenggongji>0 ){
				if(direngongjicd<100)direngongjicd = 100;
				if(zhenshu%2==0){
				youxi.fashezidan(0,"texiao","bunenggongji",0, 0, 3,px()+r((int)(-daxiao*0.3f),(int)(daxiao*0.1f)),py()+r((int)(-daxiao*0.5f),(int)(daxiao*0.1f)),pz()+r(-60,30),1,r(0,360),1, 0, 0, 0, 0, 0, 0, 0, daxiao*r(9,11)*0.08f, 1, daxiao*0.08f, 0, 0, 0, 0, 0, -1, 0, 0, "wu", 0, 0, 0, 0, 0, 1, 40, 0, 0);
				youxi.fashezidan(0,"texiao","bunenggongji",0, 0, 3,px()+r((int)(-daxiao*0.3f),(int)(daxiao*0.1f)),py()+r((int)(-daxiao*0.5f),(int)(daxiao*0.1f)),pz()+r(-60,30),1,r(0,360),1, 0, 0, 0, 0, 0, 0, 0, daxiao*r(9,11)*0.08f, 1, daxiao*0.08f, 0, 0, 0, 0, 0, -1, 0, 0, "wu", 0, 0, 0, 0, 0, 1, 40, 0, 0);
				}
			}
		} else {
			// The only path taken once hp is zero or below.
			beijisha();
		}
	}
	public virtual void bianshen()
	{
		// Destroy with delay 0 takes effect at the end of the frame, while the new graphic is
		// created straight away. The resource name is tuxingmingzi followed by bianshencishu+1,
		// for example "x" and 1 give "x2".
		MonoBehaviour.Destroy(tuxing, 0);//变形销毁上一状态
		tuxing = GameObject.Instantiate(Resources.Load(tuxingmingzi+(bianshencishu+1)), this.transform.position, Quaternion.identity) as GameObject;
		tuxing.transform.parent = this.transform;
		tuxing.transform.localScale = new Vector3(daxiao,daxiao,daxiao);
		donghua = (Animation)tuxing.GetComponent(typeof(Animation));
		bofang("daiji",0);
	}
	public virtual void bianjiefantan()
	{
		// Outside x ±410 the heading is mirrored, for example 30 becomes -30, and one xx step is
		// undone. The sudu translation is not undone.
		if(this.transform.position.x<-410 || this.transform.position.x>410){
		    jiaodu = -jiaodu;
            if(xx!=0){                                
				Vector3 weizhi_x = this.transform.position;
				weizhi_x.x = this.transform.position.x-xx;
				this.transform.position = weizhi_x;
				
			}
	    }
	    // Outside y 0–1000 the heading becomes 180 minus itself, for example 30 becomes 150.
	    if(this.transform.position.y<0 || this.transform.position.y>1000){
		    jiaodu = 180-jiaodu;
            if(yy!=0){                                
				Vector3 weizhi_y = this.transform.position;
				weizhi_y.y = this.transform.position.y-yy;
				this.transform.position = weizhi_y;
			}
		}
	}
	public virtual void bianjiechuanyue()
	{
		// Wraps across an 820-wide, 1000-tall field, for example x -415 becomes 405. It moves the
		// object only once, so a point more than one width out stays outside.
		if(this.transform.position.x<-410){
			Vector3 weizhi_zuo = this.transform.position;
			weizhi_zuo.x = this.transform.position.x+820;
			this.transform.position = weizhi_zuo;
		} else if(this.transform.position.x>410){
			Vector3 weizhi_you = this.transform.position;
			weizhi_you.x = this.transform.position.x-820;
			this.transform.position = weizhi_you;
		}
		if(this.transform.position.y<0){
			Vector3 weizhi_xia = this.transform.position;
			weizhi_xia.y = this.transform.position.y+1000;
			this.transform.position = weizhi_xia;
		} else if(this.transform.position.y>1000){
			Vector3 weizhi_shang = this.transform.position;
			weizhi_shang.y = this.transform.position.y-1000;
			this.transform.position = weizhi_shang;
		}
	}
	public virtual void chaochufanwei()
	{
		if(!cunzai){
		}
	}
	public virtual void donghuasudu(float a)
	{
		// Writes the clip speed only when it changes, caching it in dangqian_donghuasudu. Main
		// sets that cache to 1.
		if(this.tag=="diren" && cunzai && dangqian_donghuasudu!=a){
			dangqian_donghuasudu=a;
			donghua[dangqiandonghua].speed = a;
		}
	}
	public virtual void Main ()
	{
		// Each scene object here must exist; otherwise Find returns null and the GetComponent call
		// throws.
		youxi = (youxi_jiaoben)GameObject.Find("youxi").GetComponent("youxi_jiaoben");
		shengyin = (shengyin_kongzhi)GameObject.Find("shengyin").GetComponent("shengyin_kongzhi");
		gk = (guanka_jiaoben)GameObject.Find("guanka").GetComponent("guanka_jiaoben");
		guaiwuduihua = (guaiwuduihua_jiaoben)GameObject.Find("guaiwuduihua").GetComponent("guaiwuduihua_jiaoben");
		caizhiqiu = (caizhi_jiaoben)GameObject.Find("caizhi_texiao").GetComponent("caizhi_jiaoben");
		caizhiqiu_posun = (caizhi_jiaoben)GameObject.Find("caizhi_diaoluo").GetComponent("caizhi_jiaoben");
		caizhiqiu_daoju = (caizhi_jiaoben)GameObject.Find("caizhi_daoju").GetComponent("caizhi_jiaoben");
		dangqian_sy = "ll";
		sy = this.GetComponent<AudioSource>().clip;
		jiangshi_jiaoshen_cd = 0;
		dlkz = (diaoluokongzhi_jiaoben)GameObject.Find("diaoluokongzhi").GetComponent("diaoluokongzhi_jiaoben");
		txkz = (texiaokongzhi_jiaoben)GameObject.Find("texiaokongzhi").GetComponent("texiaokongzhi_jiaoben");
		guanka = (guanka_jiaoben)GameObject.Find("guanka").GetComponent("guanka_jiaoben");
		/*脚本*/
		dangqiandonghua = "daiji";
		bofangcishu = 0;
		// Leaves the object inactive for yunxing. hp and zuidahp start at 1, so the health ratio
		// is 1 rather than a division by zero.
		cunzai = false;
		dengdai = 1;
		hp = 1;
		zuidahp = 1;
		jitui = 0;
		bianjiexingwei = "wu";
		
	if(this.tag=="diren"){
		// Enemy objects need "xuetiao" and "diren_laba" children. yunxing uses direnxuetiao on
		// every frame.
		direnxuetiao = this.transform.FindChild("xuetiao").gameObject;
		direnlaba = this.transform.FindChild("diren_laba").gameObject;
	}
	miaozhun_juese = 0;
	tietuleixing = 0;
	ls = 0;
	ceshi = 0;
	direngongjicd = 0;
	xingwei = 0;
	/*补充属性*/
	fuzhu1 = 0;
	shejikaishi = 10;
	shejijiesu = 80;
	shejicishu = 1;
	sheji = 0;
	sheji1 = 0;
	sheji2 = 0;
	texiao = 0;
	shuadiren1 = 0;
	dangqian_donghuasudu = 1;
	}
}
