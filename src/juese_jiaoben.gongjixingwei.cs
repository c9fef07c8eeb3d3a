/*
 * Runs the attack and skill timelines of juese_jiaoben. Each call to gongjixingwei advances the
 * gongjishijian counter by one, and the gongji_id switch picks the script to play. Every script
 * compares the counter with fixed values or ranges to start clips and sounds, to make batches of
 * youxi.fashezidan calls and, in the 3xxx skills, to change values on the youxi.p_shuxing entries.
 * A script finishes by writing 0 to gongji_id at one exact count, after which no case matches. The
 * counter is never reset here, so each script expects gongjishijian to be low when gongji_id is
 * assigned. The 4102 and 4105 scripts share the shejijiaodu field.
 */
using UnityEngine;

public partial class juese_jiaoben:MonoBehaviour{
	/// <summary>
	/// A subclass that overrides this virtual method replaces the whole table unless it calls
	/// base.gongjixingwei(). Every script reads a counter that has already been incremented, so the
	/// first tick a script sees is one more than gongjishijian held when gongji_id was set. With a
	/// start of 0, the first tick is 1, and the `gongjishijian&lt;2` test in case 1001 matches on
	/// that tick only.
	/// </summary>
	public virtual void gongjixingwei(){
		// The counter is incremented before the switch on every call, including after a script has
		// set gongji_id to 0, so it keeps growing while no case runs. Each call adds exactly 1, so
		// an exact end check such as ==80 is reached as long as the counter starts below it. A
		// script whose counter starts above its end value would keep running with nothing firing.
		gongjishijian++;
		//普通攻击的技能需要根据当前攻击id来匹配技能
		switch(gongji_id){
		case 1001:
			//-----------------------以下是攻击次序。
			if(gongjishijian<2){//播放施法动画阶段。
				// With the counter starting at 0, this branch runs on tick 1 only. The guard stops
				// bofang and bofang_shejiyinxiao from being called when dangqiandonghua already
				// equals "gongji".
				if(dangqiandonghua!="gongji"){
					bofang("gongji");		
					bofang_shejiyinxiao("niuniupugong");
				}
			}else if(gongjishijian<40){//造成伤害阶段（时间轴上）
				// The whole volley is tied to tick 10 inside the 2–39 window, so it fires once per
				// cast. Ticks 11 to 39 and 40 to 79 do nothing, and the script ends at 80.
				if(gongjishijian==10){								
					youxi.zhuangbei.jineng_132();//施放技能，触发特殊装备技能
					// This call and the four after it are identical, and their first argument is
					// (int)(240*putong_gongji_weili*weilifanbei). The cast truncates toward zero,
					// so a product of 359.9 passes 359. Each call evaluates its own r(...)
					// expressions rather than sharing one result.
					youxi.fashezidan((int)( 240*putong_gongji_weili*weilifanbei),"zidan","2001_texiao2",0,0,37,px()+50,py()+10,pz(),2,-90+r(-6,6),r(10,20),0,0,r(10,15),0,0,0,0,4,r(50,100),-0.1f,0,0,0,1,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan((int)( 240*putong_gongji_weili*weilifanbei),"zidan","2001_texiao2",0,0,37,px()+50,py()+10,pz(),2,-90+r(-6,6),r(10,20),0,0,r(10,15),0,0,0,0,4,r(50,100),-0.1f,0,0,0,1,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan((int)( 240*putong_gongji_weili*weilifanbei),"zidan","2001_texiao2",0,0,37,px()+50,py()+10,pz(),2,-90+r(-6,6),r(10,20),0,0,r(10,15),0,0,0,0,4,r(50,100),-0.1f,0,0,0,1,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan((int)( 240*putong_gongji_weili*weilifanbei),"zidan","2001_texiao2",0,0,37,px()+50,py()+10,pz(),2,-90+r(-6,6),r(10,20),0,0,r(10,15),0,0,0,0,4,r(50,100),-0.1f,0,0,0,1,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan((int)( 240*putong_gongji_weili*weilifanbei),"zidan","2001_texiao2",0,0,37,px()+50,py()+10,pz(),2,-90+r(-6,6),r(10,20),0,0,r(10,15),0,0,0,0,4,r(50,100),-0.1f,0,0,0,1,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					// This sixth call passes 0 as its first argument and "texiao" in place of
					// "zidan". That matches the rest of this method, where "zidan" calls carry the
					// computed product and "texiao" calls carry 0 or 1.
					youxi.fashezidan(0,"texiao","2001_texiao1",0,0,3,px()+50,py()+10,pz(),1,-90,10,0,0,0,0,0,0,0,80,0,15,1,0,0,1,0,-1,0,0,"wu",1,0,0,0,0,1,5,0,0);
					//-----------------------以下是暴击次序
					if(gongjicishufanbei==2){
						youxi.zhuangbei.jineng_132();//施放技能，触发特殊装备技能
						youxi.fashezidan((int)( 240*putong_gongji_weili*weilifanbei),"zidan","2001_texiao2",0,0,37,px()+50,py()+10,pz(),2,-90+r(-6,6),r(10,20),0,0,r(10,15)*0.8f,0,0,0,0,4,r(50,100),-0.1f,0,0,0,1,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
						youxi.fashezidan((int)( 240*putong_gongji_weili*weilifanbei),"zidan","2001_texiao2",0,0,37,px()+50,py()+10,pz(),2,-90+r(-6,6),r(10,20),0,0,r(10,15)*0.8f,0,0,0,0,4,r(50,100),-0.1f,0,0,0,1,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
						youxi.fashezidan((int)( 240*putong_gongji_weili*weilifanbei),"zidan","2001_texiao2",0,0,37,px()+50,py()+10,pz(),2,-90+r(-6,6),r(10,20),0,0,r(10,15)*0.8f,0,0,0,0,4,r(50,100),-0.1f,0,0,0,1,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
						youxi.fashezidan((int)( 240*putong_gongji_weili*weilifanbei),"zidan","2001_texiao2",0,0,37,px()+50,py()+10,pz(),2,-90+r(-6,6),r(10,20),0,0,r(10,15)*0.8f,0,0,0,0,4,r(50,100),-0.1f,0,0,0,1,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
						youxi.fashezidan((int)( 240*putong_gongji_weili*weilifanbei),"zidan","2001_texiao2",0,0,37,px()+50,py()+10,pz(),2,-90+r(-6,6),r(10,20),0,0,r(10,15)*0.8f,0,0,0,0,4,r(50,100),-0.1f,0,0,0,1,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
						youxi.fashezidan(0,"texiao","2001_texiao1",0,0,3,px()+50,py()+10,pz(),1,-90,10,0,0,0,0,0,0,0,80,0,15,1,0,0,1,0,-1,0,0,"wu",1,0,0,0,0,1,5,0,0);
					}
				}
			}else if(gongjishijian==80){
				// This check is reached only on tick 80 because it follows the <40 branch in the
				// chain.
				gongji_id=0;
			}
			break;
		case 1101:
			// Every x101–x106 script writes 2 to wudi on every tick, from tick 1 through its end
			// tick. The x001 scripts never touch wudi, and this method never writes any other
			// value to it.
			wudi=2;
			// The dialogue line is keyed to a single tick and sits outside the phase chain, so it
			// plays whichever phase that tick falls in. Across the scripts that tick is 1, 5, 10,
			// 15, 30, 50, 70, 80, 90 or 100.
			if(gongjishijian==10){
				bofang_duihuayinxiao("niuniu_duihua1");
			}
			// Ticks 1 to 49 form the charge phase that the skill scripts share. It makes four
			// calls on tick 5 and one call on each even tick from 2 to 48, which is 24 calls, and
			// runs the clip guard below.
			if(gongjishijian<50){
				if(gongjishijian==5){
					// These charge calls use the "xuli1_" names. Other scripts use "xuli2_" or
					// "xuli3_" and scale matching arguments to suit, such as r(50,100)*0.5f here
					// against *0.7f in 1103 and *1.2f in 1105.
					youxi.fashezidan(1,"texiao","xuli1_texiao3",0,0,50,px()+50,py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,r(50,100)*0.5f,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli1_texiao2",0,0,50,px()+50,py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,200,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli1_texiao1",0,0,40,px()+50,py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,400,1,-14,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					// Unlike the other three calls, this one passes 0, 0 and -150 in place of the
					// px(), py() and pz() expressions, so its arguments do not depend on them.
					youxi.fashezidan(1,"texiao","xuli_heipian",0,0,50,0,0,-150,1,0,360,0,0,0,0,0,0,0,3000,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);
				}
				if(gongjishijian%2==0){youxi.fashezidan(1,"texiao","xuli1_texiao4",0,0,15,px()+50,py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,r(30,50)*0.5f,r(80,200)*0.5f,-0.5f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);}
				// When dangqiandonghua is not "gongji2", bofang, the 0.01f speed and the sound run
				// together. On later charge ticks the guard skips all three, so the 0.01f value
				// stays until the next phase writes 1. The indexer reads dangqiandonghua after
				// bofang, so the speed goes to whatever name that field holds at that moment.
				if(dangqiandonghua!="gongji2"){
					bofang("gongji2");
					donghua[dangqiandonghua].speed=0.01f;
					bofang_shejiyinxiao("niuniujineng_1");
				}
			}else if(gongjishijian<90){
				// Speed is written again on every tick from 50 to 89, replacing the 0.01f set
				// during the charge.
				donghua[dangqiandonghua].speed=1;
				// Fires on ticks 50, 55, ..., 85, eight volleys in all. Each volley makes five
				// "zidan" calls from the loop plus one "texiao" call, so a full cast makes 40
				// "zidan" calls with (int)(101*jineng_weili[0]*weilifanbei).
				if(gongjishijian%5==0){
					for(int i=0;i<5;i++){
						youxi.fashezidan((int)(101*jineng_weili[0]*weilifanbei),"zidan","1101_texiao1",0,0,15,px()+50,py()+10,pz(),2,-90+r(-6,6),r(10,20),0,0,r(10,15),0,0,0,0,4,r(50,100),-0.1f,0,0,0,1,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					}
					youxi.fashezidan(0,"texiao","1101_texiao2",0,0,1,px()+50,py()+10,pz(),1,-90,10,0,0,0,0,0,0,0,80,0,15,1,0,0,1,0,-1,0,0,"wu",1,0,0,0,0,1,5,0,0);
				}
			}else if(gongjishijian<95){
				// bofang("daiji") has no guard here, so it is called on each of ticks 90 to 94,
				// five times. Ticks 95 to 99 do nothing before the end at 100.
				bofang("daiji");
			}else if(gongjishijian==100){
				gongji_id=0;
			}
			break;
		case 1102:
			wudi=2;
			if(gongjishijian==10){
				bofang_duihuayinxiao("niuniu_duihua2");
			}
			if(gongjishijian<50){
				if(gongjishijian==5){
					youxi.fashezidan(1,"texiao","xuli1_texiao3",0,0,50,px()+50,py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,r(50,100)*0.5f,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli1_texiao2",0,0,50,px()+50,py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,200,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli1_texiao1",0,0,40,px()+50,py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,400,1,-14,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","xuli_heipian",0,0,50,0,0,-150,1,0,360,0,0,0,0,0,0,0,3000,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);
				}
				if(gongjishijian%2==0){youxi.fashezidan(1,"texiao","xuli1_texiao4",0,0,15,px()+50,py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,r(30,50)*0.5f,r(80,200)*0.5f,-0.5f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);}
				// This script guards on "gongji" where 1101 uses "gongji2". The speed and sound
				// steps follow the same rule as in 1101.
				if(dangqiandonghua!="gongji"){
					bofang("gongji");
					donghua[dangqiandonghua].speed=0.01f;
					bofang_shejiyinxiao("niuniujineng_2");
				}
			}else if(gongjishijian<125){
				donghua[dangqiandonghua].speed=1;
				if(gongjishijian==65){
					youxi.fashezidan(0,"texiao","1103_texiao8",0,0,4,px()+30,py()+13,pz(),1,-90,1,0,20,0,0,0,0,0,1,1,40,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					// The "texiao" and "zidan" calls share the name "1102_texiao1" and the same
					// coordinate arguments. The "zidan" call differs in its first argument, in the
					// 1102 it passes as its fifth argument, and in a 999 where the "texiao" call
					// has 0.
					youxi.fashezidan(0,"texiao","1102_texiao1",0,0,50,px()-150,py()+13,pz(),1,-90,1,0,15,0,0,0,0,0,300,301,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan((int)(529*jineng_weili[1]*weilifanbei),"zidan","1102_texiao1",0,1102,50,px()-150,py()+13,pz(),1,-90,1,0,15,0,0,0,0,0,300,301,0,999,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
				}
			}else if(gongjishijian==165){
				// Ticks 125 to 164 are idle, and the script ends at 165.
				gongji_id=0;
			}
			break;
		case 1103:
			wudi=2;
			if(gongjishijian==1){
				bofang_duihuayinxiao("niuniu_duihua3");
			}
			if(gongjishijian<50){
				if(gongjishijian==5){
					youxi.fashezidan(1,"texiao","xuli2_texiao3",0,0,50,px()+50,py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,r(50,100)*0.7f,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli2_texiao2",0,0,50,px()+50,py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,280,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli2_texiao1",0,0,40,px()+50,py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,700,1,-24.5f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","xuli_heipian",0,0,50,0,0,-150,1,0,360,0,0,0,0,0,0,0,3000,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);
				}
				if(gongjishijian%2==0){youxi.fashezidan(1,"texiao","xuli2_texiao4",0,0,15,px()+50,py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,r(30,50)*0.7f,r(80,200)*0.7f,-0.7f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);}
				// Tick 49 is the last charge tick, so this extra call comes right before tick 50
				// switches phase. 1101 and 1102 have no such call.
				if(gongjishijian==49){youxi.fashezidan(1,"texiao","xuli2_texiao5",0,0,10,px()+50,py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,140,0,0.7f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);}
				if(dangqiandonghua!="gongji"){
					bofang("gongji");
					donghua[dangqiandonghua].speed=0.01f;
					bofang_shejiyinxiao("niuniujineng_3");
				}
			}else if(gongjishijian<100){
				donghua[dangqiandonghua].speed=1;
				// Tick 51 is the only tick from 50 to 99 that fires. The loop runs 7 times and
				// each pass makes 6 identical "zidan" calls, so the tick makes 42 calls, each
				// carrying (int)(79*jineng_weili[2]*weilifanbei).
				if(gongjishijian==51){
					youxi.fashezidan(0,"texiao","1103_texiao8",0,0,4,px()+30,py()+13,pz(),1,-90,1,0,20,0,0,0,0,0,1,1,40,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","1103_texiao5",0,0,10,px()+30,py()+10,pz(),1,-90,1,0,1,0,0,0,0,0,200,1,25,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);
					for(int i=0;i<7;i++){
						youxi.fashezidan((int)(79*jineng_weili[2]*weilifanbei),"zidan","1105_texiao2",0,4101,80,px()+50,py()+10,pz(),r(1,3),-90+r(-10,10),r(20,40),0,r(100,240)*0.27f,0,0,0,0,0,r(40,50),1,-0.5f,1,1105,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,r(1,10),r(1,13));
						youxi.fashezidan((int)(79*jineng_weili[2]*weilifanbei),"zidan","1105_texiao2",0,4101,80,px()+50,py()+10,pz(),r(1,3),-90+r(-10,10),r(20,40),0,r(100,240)*0.27f,0,0,0,0,0,r(40,50),1,-0.5f,1,1105,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,r(1,10),r(1,13));
						youxi.fashezidan((int)(79*jineng_weili[2]*weilifanbei),"zidan","1105_texiao2",0,4101,80,px()+50,py()+10,pz(),r(1,3),-90+r(-10,10),r(20,40),0,r(100,240)*0.27f,0,0,0,0,0,r(40,50),1,-0.5f,1,1105,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,r(1,10),r(1,13));
						youxi.fashezidan((int)(79*jineng_weili[2]*weilifanbei),"zidan","1105_texiao2",0,4101,80,px()+50,py()+10,pz(),r(1,3),-90+r(-10,10),r(20,40),0,r(100,240)*0.27f,0,0,0,0,0,r(40,50),1,-0.5f,1,1105,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,r(1,10),r(1,13));
						youxi.fashezidan((int)(79*jineng_weili[2]*weilifanbei),"zidan","1105_texiao2",0,4101,80,px()+50,py()+10,pz(),r(1,3),-90+r(-10,10),r(20,40),0,r(100,240)*0.27f,0,0,0,0,0,r(40,50),1,-0.5f,1,1105,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,r(1,10),r(1,13));
						youxi.fashezidan((int)(79*jineng_weili[2]*weilifanbei),"zidan","1105_texiao2",0,4101,80,px()+50,py()+10,pz(),r(1,3),-90+r(-10,10),r(20,40),0,r(100,240)*0.27f,0,0,0,0,0,r(40,50),1,-0.5f,1,1105,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,r(1,10),r(1,13));
					}
				}
			}else if(gongjishijian==120){
				// Ticks 100 to 119 are idle before this end check.
				gongji_id=0;
			}
			break;
		case 1104:
			wudi=2;
			if(gongjishijian==10){
				bofang_duihuayinxiao("niuniu_duihua4");
			}
			if(gongjishijian<50){
				if(gongjishijian==5){
					youxi.fashezidan(1,"texiao","xuli2_texiao3",0,0,50,px()+50,py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,r(50,100)*0.7f,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli2_texiao2",0,0,50,px()+50,py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,280,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli2_texiao1",0,0,40,px()+50,py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,700,1,-24.5f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","xuli_heipian",0,0,50,0,0,-150,1,0,360,0,0,0,0,0,0,0,3000,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);
				}
				if(gongjishijian%2==0){youxi.fashezidan(1,"texiao","xuli2_texiao4",0,0,15,px()+50,py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,r(30,50)*0.7f,r(80,200)*0.7f,-0.7f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);}
				if(gongjishijian==49){youxi.fashezidan(1,"texiao","xuli2_texiao5",0,0,10,px()+50,py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,140,0,0.7f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);}
				if(dangqiandonghua!="gongji"){
					bofang("gongji");
					donghua[dangqiandonghua].speed=0.01f;
					bofang_shejiyinxiao("niuniujineng_4");
				}
			}else if(gongjishijian<135){
				donghua[dangqiandonghua].speed=1;
				// Ticks 61 and 71 fire once each. The 300+px()+300 used from tick 71 equals px()
				// plus 600, and the later bursts replace the second 300 with r(250,350).
				if(gongjishijian==61){
					youxi.fashezidan(0,"texiao","1103_texiao8",0,0,4,px()+30,py()+13,pz(),1,-90,1,0,20,0,0,0,0,0,1,1,40,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","1103_texiao5",0,0,10,px()+80,py()+10,pz(),1,-90,1,0,1,0,0,0,0,0,150,1,25,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);
				}if(gongjishijian==71){
					// This is the only "zidan" call in this script, carrying
					// (int)(879*jineng_weili[3]*weilifanbei). With jineng_weili[3] = 1 and
					// weilifanbei = 1.5 it passes 1318, truncated from 1318.5.
					youxi.fashezidan((int)(879*jineng_weili[3]*weilifanbei),"zidan","1103_texiao1",0,0,3,300+px()+300,0,pz(),1,0,1,0,0,0,0,0,0,0,600,601,0,999,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);
					youxi.fashezidan(1,"texiao","1103_texiao2",0,0,10,300+px()+300,0,pz()-100,1,0,1,0,1,0,0,0,0,0,100,0,45,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);
					youxi.fashezidan(1,"texiao","1103_texiao6",0,0,20,300+px()+300,0,pz()-100,1,0,1,0,1,0,0,0,0,0,300,0,35,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);
				}if(gongjishijian>76 && gongjishijian<90){
					// Runs on ticks 77 to 89, thirteen ticks with four calls each. Two arguments
					// fall as the counter rises. r(545,565)-gongjishijian*6 has 462 subtracted at
					// tick 77 and 534 at tick 89. 250-gongjishijian*1.6f goes from 126.8 at tick
					// 77 to 107.6 at tick 89.
					youxi.fashezidan(1,"texiao","1103_texiao4",0,0,50,300+px()+r(250,350),r(0,300),pz()-100,1,r(0,360),360,0,1,0,0,0,0,0,r(155,205),1,-2,0,0,0,0,0,-1,0,0,"wu",0,r(-1,1),0,0,0,1,40,0,2);
					youxi.fashezidan(1,"texiao","1103_texiao4",0,0,50,300+px()+r(250,350),r(0,300),pz()-100,1,r(0,360),360,0,1,0,0,0,0,0,r(155,205),1,-2,0,0,0,0,0,-1,0,0,"wu",0,r(-1,1),0,0,0,1,40,0,2);
					youxi.fashezidan(1,"texiao","1103_texiao1",0,0,3,300+px()+300,0,pz()-100,1,0,1,0,0,0,0,0,0,0,r(545,565)-gongjishijian*6,r(400,800),0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","1103_texiao3",0,0,10,300+px()+300,0,pz()-100,1,r(0,360),60,0,0,0,0,0,0,0,250-gongjishijian*1.6f,1,13,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,r(-5,5),2);
				}if(gongjishijian>77 && gongjishijian<85){
					// Overlaps the window above on ticks 78 to 84, adding three more calls on each
					// of those seven ticks.
					youxi.fashezidan(0,"texiao","1103_texiao4",0,0,10,300+px()+r(250,350),0,pz()-100,1,r(-140,140),360,0,3,-0.05f,0,0,0,0,r(155,235),1,-2,0,0,0,0,0,-1,0,0,"wu",0,r(-1,1),0,0,0,1,20,0,0);
					youxi.fashezidan(0,"texiao","1103_texiao7",0,0,30,300+px()+r(250,350),r(200,400),pz()-100,1,r(0,360),360,0,1,0,0,0,0,0,r(155,235),1,1,0,0,0,0,0,-1,0,0,"wu",0,r(-1,1),0,0,0,1,40,0,2);
					youxi.fashezidan(0,"texiao","1103_texiao7",0,0,30,300+px()+r(250,350),r(200,400),pz()-100,1,r(0,360),360,0,1,0,0,0,0,0,r(155,235),1,1,0,0,0,0,0,-1,0,0,"wu",0,r(-1,1),0,0,0,1,40,0,2);
				}
			}else if(gongjishijian==165){
				// Ticks 135 to 164 are idle before the end at 165.
				gongji_id=0;
			}
			break;
		case 1105:
			wudi=2;
			if(gongjishijian==1){
				bofang_duihuayinxiao("niuniu_duihua5");
			}
			if(gongjishijian<50){
				if(gongjishijian==5){
					youxi.fashezidan(1,"texiao","xuli3_texiao3",0,0,50,px()+50,py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,r(50,100)*1.2f,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli3_texiao2",0,0,50,px()+50,py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,480,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli3_texiao1",0,0,40,px()+50,py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,1200,1,-42,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","xuli_heipian",0,0,50,0,0,-150,1,0,360,0,0,0,0,0,0,0,3000,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);
				}
				if(gongjishijian%2==0){youxi.fashezidan(1,"texiao","xuli3_texiao4",0,0,15,px()+50,py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,r(30,50)*1.2f,r(80,200)*1.2f,-1.2f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);}
				if(gongjishijian==49){youxi.fashezidan(1,"texiao","xuli3_texiao5",0,0,10,px()+50,py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,240,0,1.2f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);}
				if(dangqiandonghua!="gongji"){
					bofang("gongji");
					donghua[dangqiandonghua].speed=0.01f;
					bofang_shejiyinxiao("niuniujineng_5");
				}
			}else if(gongjishijian<155){
				donghua[dangqiandonghua].speed=1;
				// Tick 65 makes two identical "zidan" calls, each with
				// (int)(53*jineng_weili[4]*weilifanbei).
				if(gongjishijian==65){
					youxi.fashezidan((int)(53*jineng_weili[4]*weilifanbei),"zidan","1104_texiao1",0,0,50,px()+30,py(),pz(),1,-90,1,0,30,0,0,0,0,0,500,1,-5,999,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan((int)(53*jineng_weili[4]*weilifanbei),"zidan","1104_texiao1",0,0,50,px()+30,py(),pz(),1,-90,1,0,30,0,0,0,0,0,500,1,-5,999,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
				}if(gongjishijian>65 && gongjishijian%2==0){
					// Runs on the even ticks from 66 to 154, 45 ticks. The argument
					// px()+gongjishijian*30-2050 moves by 60 per firing: px()-70 at tick 66,
					// px()+1130 at tick 106 and px()+2570 at tick 154.
					youxi.fashezidan(1,"texiao","1104_texiao2",0,0,18,px()+gongjishijian*30-2050,py(),pz(),1,r(0,360),60,0,0,0,0,0,0,0,200,1,-2,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);
					youxi.fashezidan(1,"texiao","1104_texiao2",0,0,12,px()+gongjishijian*30-2050,py(),pz(),1,r(0,360),60,0,0,0,0,0,0,0,160,1,16,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,4);
				}if(gongjishijian>80 && gongjishijian%4==0){
					// Runs on ticks above 80 that divide by 4, so 84 to 152, 18 ticks. Both calls
					// pass "wu" as the name, and px()+gongjishijian*30-2550 runs from px()-30 at
					// tick 84 to px()+2010 at tick 152. That is always 500 less than the even-tick
					// calls above at the same tick. The "texiao" call adds r(-100,0) to pz(),
					// while the "zidan" call uses pz() unchanged.
					youxi.fashezidan(0,"texiao","wu",0,1104,80,px()+gongjishijian*30-2550,0,pz()+r(-100,0),1,r(0,360),60,0,0,0,0,0,0,0,r(55,105),1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,4);
					youxi.fashezidan((int)(53*jineng_weili[4]*weilifanbei),"zidan","wu",0,1104,80,px()+gongjishijian*30-2550,0,pz(),1,r(0,360),60,0,0,0,0,0,0,0,r(55,105),1,0,999,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
				}
			}else if(gongjishijian==195){
				// Ticks 155 to 194 are idle before this end check.
				gongji_id=0;
			}
			break;
		case 1106:
			wudi=2;
			if(gongjishijian==1){
				bofang_duihuayinxiao("niuniu_duihua6");
			}
			if(gongjishijian<50){
				if(gongjishijian==5){
					youxi.fashezidan(1,"texiao","xuli3_texiao3",0,0,50,px()+50,py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,r(50,100)*1.2f,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli3_texiao2",0,0,50,px()+50,py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,480,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli3_texiao1",0,0,40,px()+50,py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,1200,1,-42,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","xuli_heipian",0,0,50,0,0,-150,1,0,360,0,0,0,0,0,0,0,3000,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);
				}
				if(gongjishijian%2==0){youxi.fashezidan(1,"texiao","xuli3_texiao4",0,0,15,px()+50,py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,r(30,50)*1.2f,r(80,200)*1.2f,-1.2f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);}
				if(gongjishijian==49){youxi.fashezidan(1,"texiao","xuli3_texiao5",0,0,10,px()+50,py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,240,0,1.2f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);}
				if(dangqiandonghua!="gongji"){
					bofang("gongji");
					donghua[dangqiandonghua].speed=0.01f;
					bofang_shejiyinxiao("niuniujineng6_1");
				}
			}else if(gongjishijian<211){
				donghua[dangqiandonghua].speed=1;
				if(gongjishijian==61){
					// Ticks 61 and 71 here repeat 1104's setup. Here tick 71 is the first of four
					// strikes, which come every 20 ticks.
					youxi.fashezidan(0,"texiao","1103_texiao8",0,0,4,px()+30,py()+13,pz(),1,-90,1,0,20,0,0,0,0,0,1,1,40,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","1103_texiao5",0,0,10,px()+80,py()+10,pz(),1,-90,1,0,1,0,0,0,0,0,150,1,25,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);
				}if(gongjishijian==71){
					// The strikes at ticks 71, 91, 111 and 131 use 200+px()+200, +400, +600 and
					// +800, which is px()+400 up to px()+1000. Each strike makes one "zidan" call
					// with (int)(262*jineng_weili[5]*weilifanbei), plays niuniujineng6_2 and adds
					// two "texiao" calls.
					youxi.fashezidan((int)(262*jineng_weili[5]*weilifanbei),"zidan","1103_texiao1",0,0,3,200+px()+200,0,pz(),1,0,1,0,0,0,0,0,0,0,600,601,0,999,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);
					bofang_shejiyinxiao("niuniujineng6_2");
					youxi.fashezidan(1,"texiao","1103_texiao2",0,0,10,200+px()+200,0,pz()-100,1,0,1,0,1,0,0,0,0,0,100,0,45,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);
					youxi.fashezidan(1,"texiao","1103_texiao6",0,0,20,200+px()+200,0,pz()-100,1,0,1,0,1,0,0,0,0,0,300,0,35,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);
				}if(gongjishijian>76 && gongjishijian<90){
					// The first burst runs on ticks 77 to 89, eight calls per tick. Its size terms
					// use gongjishijian directly, so r(545,565)-gongjishijian*6 has 462 subtracted
					// at tick 77 and 534 at tick 89. This strike has no separate short window; its
					// "1103_texiao7" calls sit inside this window.
					youxi.fashezidan(0,"texiao","1105_texiao1",0,4101,35,200+px()+r(150,250),r(0,200),pz()-100,r(3,5),r(0,360),999,0,0,0,0,0,0,0,r(30,40),1,-0.5f,1,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,r(-20,20),r(10,20));
					youxi.fashezidan(0,"texiao","1105_texiao1",0,4101,35,200+px()+r(150,250),r(0,200),pz()-100,r(3,5),r(0,360),999,0,0,0,0,0,0,0,r(30,40),1,-0.5f,1,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,r(-20,20),r(10,20));
					youxi.fashezidan(1,"texiao","1103_texiao4",0,0,40,200+px()+r(150,250),r(0,200),pz()-100,1,r(0,360),360,0,1,0,0,0,0,0,r(155,205),1,-2,0,0,0,0,0,-1,0,0,"wu",0,r(-1,1),0,0,0,1,40,0,2);
					youxi.fashezidan(1,"texiao","1103_texiao4",0,0,40,200+px()+r(150,250),r(0,200),pz()-100,1,r(0,360),360,0,1,0,0,0,0,0,r(155,205),1,-2,0,0,0,0,0,-1,0,0,"wu",0,r(-1,1),0,0,0,1,40,0,2);
					youxi.fashezidan(1,"texiao","1103_texiao1",0,0,3,200+px()+200,0,pz()-100,1,0,1,0,0,0,0,0,0,0,r(545,565)-gongjishijian*6,r(400,800),0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","1103_texiao3",0,0,10,200+px()+200,0,pz()-100,1,r(0,360),60,0,0,0,0,0,0,0,250-gongjishijian*1.6f,1,13,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,r(-5,5),2);
					youxi.fashezidan(1,"texiao","1103_texiao7",0,0,50,200+px()+r(150,250),r(200,400),pz()-100,1,r(0,360),360,0,1,0,0,0,0,0,r(155,235),1,1,0,0,0,0,0,-1,0,0,"wu",0,r(-1,1),0,0,0,1,60,0,2);
					youxi.fashezidan(1,"texiao","1103_texiao7",0,0,50,200+px()+r(150,250),r(200,400),pz()-100,1,r(0,360),360,0,1,0,0,0,0,0,r(155,235),1,1,0,0,0,0,0,-1,0,0,"wu",0,r(-1,1),0,0,0,1,60,0,2);
				}if(gongjishijian>90 && gongjishijian<140 && gongjishijian%2==0){
					// Trailing calls for the first strike run on the even ticks from 92 to 138, 24
					// ticks with two calls each. The later strikes have windows on even ticks
					// 122–168, 142–188 and 162–208. The last of these stops before 211, where the
					// phase ends.
					youxi.fashezidan(1,"texiao","1103_texiao4",0,0,40,200+px()+r(150,250),0,pz()-100,1,r(-80,80),360,0,5,-0.05f,0,0,0,0,r(75,105),1,1,0,0,0,0,0,-1,0,0,"wu",0,r(-2,2),0,0,0,1,20,0,2);
					youxi.fashezidan(1,"texiao","1103_texiao7",0,0,50,200+px()+r(150,250),50,pz()-100,1,r(-100,100),360,0,1,0,0,0,0,0,r(105,185),1,-1,0,0,0,0,0,-1,0,0,"wu",0,r(-2,2),0,0,0,1,40,0,6);
				}if(gongjishijian==91){
					youxi.fashezidan((int)(262*jineng_weili[5]*weilifanbei),"zidan","1103_texiao1",0,0,3,200+px()+400,0,pz(),1,0,1,0,0,0,0,0,0,0,600,601,0,999,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);
					bofang_shejiyinxiao("niuniujineng6_2");
					youxi.fashezidan(1,"texiao","1103_texiao2",0,0,10,200+px()+400,0,pz()-100,1,0,1,0,1,0,0,0,0,0,100,0,45,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);
					youxi.fashezidan(1,"texiao","1103_texiao6",0,0,20,200+px()+400,0,pz()-100,1,0,1,0,1,0,0,0,0,0,300,0,35,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);
				}if(gongjishijian>96 && gongjishijian<110){
					// The second burst runs on ticks 97 to 109 around 200+px()+400. Subtracting 20
					// from the counter in the size terms makes tick 97 produce the same values
					// that tick 77 produced in the first burst. The third and fourth bursts
					// subtract 40 and 60, so every burst replays the same falling values.
					youxi.fashezidan(0,"texiao","1105_texiao1",0,4101,35,200+px()+r(350,450),r(0,300),pz()-100,r(3,5),r(0,360),999,0,0,0,0,0,0,0,r(40,50),1,-1,1,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,r(-15,15),r(10,20));
					youxi.fashezidan(1,"texiao","1103_texiao4",0,0,40,200+px()+r(350,450),r(0,300),pz()-100,1,r(0,360),360,0,1,0,0,0,0,0,r(155,205),1,-2,0,0,0,0,0,-1,0,0,"wu",0,r(-1,1),0,0,0,1,40,0,2);
					youxi.fashezidan(1,"texiao","1103_texiao4",0,0,40,200+px()+r(350,450),r(0,300),pz()-100,1,r(0,360),360,0,1,0,0,0,0,0,r(155,205),1,-2,0,0,0,0,0,-1,0,0,"wu",0,r(-1,1),0,0,0,1,40,0,2);
					youxi.fashezidan(1,"texiao","1103_texiao1",0,0,3,200+px()+400,0,pz()-100,1,0,1,0,0,0,0,0,0,0,r(545,565)-(gongjishijian-20)*6,r(400,800),0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","1103_texiao3",0,0,10,200+px()+400,0,pz()-100,1,r(0,360),60,0,0,0,0,0,0,0,250-(gongjishijian-20)*1.6f,1,13,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,r(-5,5),2);
				}if(gongjishijian>97 && gongjishijian<105){
					// Ticks 98 to 104 add three more calls per tick. The third and fourth strikes
					// have matching windows at 118–124 and 138–144.
					youxi.fashezidan(1,"texiao","1103_texiao4",0,0,10,200+px()+r(350,450),0,pz()-100,1,r(-140,140),360,0,3,-0.05f,0,0,0,0,r(155,235),1,-2,0,0,0,0,0,-1,0,0,"wu",0,r(-1,1),0,0,0,1,20,0,0);
					youxi.fashezidan(1,"texiao","1103_texiao7",0,0,50,200+px()+r(350,450),r(200,400),pz()-100,1,r(0,360),360,0,1,0,0,0,0,0,r(155,235),1,1,0,0,0,0,0,-1,0,0,"wu",0,r(-1,1),0,0,0,1,60,0,2);
					youxi.fashezidan(1,"texiao","1103_texiao7",0,0,50,200+px()+r(350,450),r(200,400),pz()-100,1,r(0,360),360,0,1,0,0,0,0,0,r(155,235),1,1,0,0,0,0,0,-1,0,0,"wu",0,r(-1,1),0,0,0,1,60,0,2);
				}if(gongjishijian>120 && gongjishijian<170 && gongjishijian%2==0){
					youxi.fashezidan(1,"texiao","1103_texiao4",0,0,40,200+px()+r(350,450),0,pz()-100,1,r(-80,80),360,0,5,-0.05f,0,0,0,0,r(75,105),1,1,0,0,0,0,0,-1,0,0,"wu",0,r(-2,2),0,0,0,1,20,0,2);
					youxi.fashezidan(1,"texiao","1103_texiao7",0,0,50,200+px()+r(350,450),50,pz()-100,1,r(-100,100),360,0,1,0,0,0,0,0,r(105,185),1,-1,0,0,0,0,0,-1,0,0,"wu",0,r(-2,2),0,0,0,1,40,0,6);
				}if(gongjishijian==111){
					youxi.fashezidan((int)(262*jineng_weili[5]*weilifanbei),"zidan","1103_texiao1",0,0,3,200+px()+600,0,pz(),1,0,1,0,0,0,0,0,0,0,600,601,0,999,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);
					bofang_shejiyinxiao("niuniujineng6_2");
					youxi.fashezidan(1,"texiao","1103_texiao2",0,0,10,200+px()+600,0,pz()-100,1,0,1,0,1,0,0,0,0,0,100,0,45,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);
					youxi.fashezidan(1,"texiao","1103_texiao6",0,0,20,200+px()+600,0,pz()-100,1,0,1,0,1,0,0,0,0,0,300,0,35,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);
				}if(gongjishijian>116 && gongjishijian<130){
					youxi.fashezidan(0,"texiao","1105_texiao1",0,4101,35,200+px()+r(550,650),r(0,300),pz()-100,r(3,5),r(0,360),999,0,0,0,0,0,0,0,r(40,50),1,-1,1,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,r(-15,15),r(10,20));
					youxi.fashezidan(1,"texiao","1103_texiao4",0,0,40,200+px()+r(550,650),r(0,300),pz()-100,1,r(0,360),360,0,1,0,0,0,0,0,r(155,205),1,-2,0,0,0,0,0,-1,0,0,"wu",0,r(-1,1),0,0,0,1,40,0,2);
					youxi.fashezidan(1,"texiao","1103_texiao4",0,0,40,200+px()+r(550,650),r(0,300),pz()-100,1,r(0,360),360,0,1,0,0,0,0,0,r(155,205),1,-2,0,0,0,0,0,-1,0,0,"wu",0,r(-1,1),0,0,0,1,40,0,2);
					youxi.fashezidan(1,"texiao","1103_texiao1",0,0,3,200+px()+600,0,pz()-100,1,0,1,0,0,0,0,0,0,0,r(545,565)-(gongjishijian-40)*6,r(400,800),0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","1103_texiao3",0,0,10,200+px()+600,0,pz()-100,1,r(0,360),60,0,0,0,0,0,0,0,250-(gongjishijian-40)*1.6f,1,13,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,r(-5,5),2);
				}if(gongjishijian>117 && gongjishijian<125){
					youxi.fashezidan(1,"texiao","1103_texiao4",0,0,10,200+px()+r(550,650),0,pz()-100,1,r(-140,140),360,0,3,-0.05f,0,0,0,0,r(155,235),1,-2,0,0,0,0,0,-1,0,0,"wu",0,r(-1,1),0,0,0,1,20,0,0);
					youxi.fashezidan(1,"texiao","1103_texiao7",0,0,50,200+px()+r(550,650),r(200,400),pz()-100,1,r(0,360),360,0,1,0,0,0,0,0,r(155,235),1,1,0,0,0,0,0,-1,0,0,"wu",0,r(-1,1),0,0,0,1,60,0,2);
					youxi.fashezidan(1,"texiao","1103_texiao7",0,0,50,200+px()+r(550,650),r(200,400),pz()-100,1,r(0,360),360,0,1,0,0,0,0,0,r(155,235),1,1,0,0,0,0,0,-1,0,0,"wu",0,r(-1,1),0,0,0,1,60,0,2);
				}if(gongjishijian>140 && gongjishijian<190 && gongjishijian%2==0){
					youxi.fashezidan(1,"texiao","1103_texiao4",0,0,40,200+px()+r(550,650),0,pz()-100,1,r(-80,80),360,0,5,-0.05f,0,0,0,0,r(75,105),1,1,0,0,0,0,0,-1,0,0,"wu",0,r(-2,2),0,0,0,1,20,0,2);
					youxi.fashezidan(1,"texiao","1103_texiao7",0,0,50,200+px()+r(550,650),50,pz()-100,1,r(-100,100),360,0,1,0,0,0,0,0,r(105,185),1,-1,0,0,0,0,0,-1,0,0,"wu",0,r(-2,2),0,0,0,1,40,0,6);
				}if(gongjishijian==131){
					youxi.fashezidan((int)(262*jineng_weili[5]*weilifanbei),"zidan","1103_texiao1",0,0,3,200+px()+800,0,pz(),1,0,1,0,0,0,0,0,0,0,600,601,0,999,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);
					bofang_shejiyinxiao("niuniujineng6_2");
					youxi.fashezidan(1,"texiao","1103_texiao2",0,0,10,200+px()+800,0,pz()-100,1,0,1,0,1,0,0,0,0,0,100,0,45,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);
					youxi.fashezidan(1,"texiao","1103_texiao6",0,0,20,200+px()+800,0,pz()-100,1,0,1,0,1,0,0,0,0,0,300,0,35,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);
				}if(gongjishijian>136 && gongjishijian<150){
					youxi.fashezidan(0,"texiao","1105_texiao1",0,4101,35,200+px()+r(750,850),r(0,300),pz()-100,r(3,5),r(0,360),999,0,0,0,0,0,0,0,r(40,50),1,-1,1,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,r(-15,15),r(10,20));
					youxi.fashezidan(1,"texiao","1103_texiao4",0,0,40,200+px()+r(750,850),r(0,300),pz()-100,1,r(0,360),360,0,1,0,0,0,0,0,r(155,205),1,-2,0,0,0,0,0,-1,0,0,"wu",0,r(-1,1),0,0,0,1,40,0,2);
					youxi.fashezidan(1,"texiao","1103_texiao4",0,0,40,200+px()+r(750,850),r(0,300),pz()-100,1,r(0,360),360,0,1,0,0,0,0,0,r(155,205),1,-2,0,0,0,0,0,-1,0,0,"wu",0,r(-1,1),0,0,0,1,40,0,2);
					youxi.fashezidan(1,"texiao","1103_texiao1",0,0,3,200+px()+800,0,pz()-100,1,0,1,0,0,0,0,0,0,0,r(545,565)-(gongjishijian-60)*6,r(400,800),0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","1103_texiao3",0,0,10,200+px()+800,0,pz()-100,1,r(0,360),60,0,0,0,0,0,0,0,250-(gongjishijian-60)*1.6f,1,13,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,r(-5,5),2);
				}if(gongjishijian>137 && gongjishijian<145){
					youxi.fashezidan(1,"texiao","1103_texiao4",0,0,10,200+px()+r(750,850),0,pz()-100,1,r(-140,140),360,0,3,-0.05f,0,0,0,0,r(155,235),1,-2,0,0,0,0,0,-1,0,0,"wu",0,r(-1,1),0,0,0,1,20,0,0);
					youxi.fashezidan(1,"texiao","1103_texiao7",0,0,50,200+px()+r(750,850),r(200,400),pz()-100,1,r(0,360),360,0,1,0,0,0,0,0,r(155,235),1,1,0,0,0,0,0,-1,0,0,"wu",0,r(-1,1),0,0,0,1,60,0,2);
					youxi.fashezidan(1,"texiao","1103_texiao7",0,0,50,200+px()+r(750,850),r(200,400),pz()-100,1,r(0,360),360,0,1,0,0,0,0,0,r(155,235),1,1,0,0,0,0,0,-1,0,0,"wu",0,r(-1,1),0,0,0,1,60,0,2);
				}if(gongjishijian>160 && gongjishijian<210 && gongjishijian%2==0){
					youxi.fashezidan(1,"texiao","1103_texiao4",0,0,40,200+px()+r(750,850),0,pz()-100,1,r(-80,80),360,0,5,-0.05f,0,0,0,0,r(75,105),1,1,0,0,0,0,0,-1,0,0,"wu",0,r(-2,2),0,0,0,1,20,0,2);
					youxi.fashezidan(1,"texiao","1103_texiao7",0,0,50,200+px()+r(750,850),50,pz()-100,1,r(-100,100),360,0,1,0,0,0,0,0,r(105,185),1,-1,0,0,0,0,0,-1,0,0,"wu",0,r(-2,2),0,0,0,1,40,0,6);
				}
			}else if(gongjishijian==221){
				// Ticks 211 to 220 are idle, and this end at 221 follows the 210 limit of the last
				// trailing window.
				gongji_id=0;
			}
			break;
		case 2001:
			// On ticks 1 to 4, the sound is called before bofang, the reverse of the order in
			// 1001.
			if(gongjishijian<5){
				if(dangqiandonghua!="gongji"){
					bofang_shejiyinxiao("shinepugong");
					bofang("gongji");
				}
			}else if(gongjishijian<35){
				// Fires on ticks 8, 12, ..., 32, seven volleys of one "zidan" and one "texiao"
				// call. Each "zidan" call carries (int)(210*putong_gongji_weili*weilifanbei). With
				// gongjicishufanbei == 2 each volley becomes four calls.
				if(gongjishijian%4==0){
					youxi.fashezidan((int)( 210*putong_gongji_weili*weilifanbei),"zidan","2001_texiao2",0,0,33,px()+80,py()+20,pz(),1,-90+r(-5,5)*0.8f,10,0,0,15,0,0,0,0,3,100,0,0,0,0,1,0,-1,0,0,"wu",0,0,0,0,0,1,10,0,0);
					youxi.fashezidan(0,"texiao","2001_texiao1",0,0,4,px()+80,py()+20,pz(),1,-90,10,0,3,0,0,0,0,0,60,1,15,1,0,0,1,0,-1,0,0,"wu",1,0,0,0,0,1,5,0,0);
					if(gongjicishufanbei==2){
						youxi.fashezidan((int)(210*putong_gongji_weili*weilifanbei),"zidan","2001_texiao2",0,0,33,px()+80,py()+20,pz(),1,-90+r(-5,5)*0.8f,10,0,0,12,0,0,0,0,3,100,0,0,0,0,1,0,-1,0,0,"wu",0,0,0,0,0,1,10,0,0);
						youxi.fashezidan(0,"texiao","2001_texiao1",0,0,4,px()+80,py()+20,pz(),1,-90,10,0,3,0,0,0,0,0,60,1,15,1,0,0,1,0,-1,0,0,"wu",1,0,0,0,0,1,5,0,0);
					}
				}
			}else if(gongjishijian==80){
				// Ticks 35 to 79 are idle before the end at 80.
				gongji_id=0;
			}
			break;
		case 2101:
			wudi=2;
			if(gongjishijian==15){
				bofang_duihuayinxiao("shine_duihua1");
			}
			if(gongjishijian<50){
				if(gongjishijian==5){
					youxi.fashezidan(1,"texiao","xuli1_texiao3",0,0,50,px()+80,py()+20,pz(),1,r(0,360),0,0,0,0,0,0,0,0,r(50,100)*0.5f,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli1_texiao2",0,0,50,px()+80,py()+20,pz(),1,r(0,360),0,0,0,0,0,0,0,0,200,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli1_texiao1",0,0,40,px()+80,py()+20,pz(),1,r(0,360),360,0,0,0,0,0,0,0,400,1,-14,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","xuli_heipian",0,0,50,0,0,-150,1,0,360,0,0,0,0,0,0,0,3000,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);
				}
				if(gongjishijian%2==0){youxi.fashezidan(1,"texiao","xuli1_texiao4",0,0,15,px()+80,py()+20,pz(),1,r(0,360),360,0,0,0,0,0,0,0,r(30,50)*0.5f,r(80,200)*0.5f,-0.5f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);}
				// Like 1103, this script adds one extra call on tick 49, the last charge tick.
				if(gongjishijian==49){youxi.fashezidan(1,"texiao","xuli1_texiao5",0,0,10,px()+80,py()+20,pz(),1,r(0,360),360,0,0,0,0,0,0,0,100,0,0.5f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);}
				if(dangqiandonghua!="gongji2"){
					bofang("gongji2");
					donghua[dangqiandonghua].speed=0.01f;
					bofang_shejiyinxiao("shinejineng_1");
				}
			}else if(gongjishijian<170){
				donghua[dangqiandonghua].speed=1;
				// Fires on every third tick from 51 to 168, 40 volleys of three calls. Only the
				// first call of each volley carries (int)(60*jineng_weili[0]*weilifanbei), so a
				// full cast passes that value 40 times.
				if(gongjishijian%3==0){
					youxi.fashezidan((int)(60*jineng_weili[0]*weilifanbei),"zidan","2101_texiao1",0,0,3,px()+80,py()+20,pz(),1,-90,1,0,0,5,0,0,0,0,r(53,73),r(2000,3000),11,999,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","2101_texiao2",0,0,4,px()+80,py()+20,pz()-20,1,r(0,360),360,0,0,0,0,0,0,0,(75+r(25,40)),1,20,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","2101_texiao3",0,0,2,px()+80,py()+20,pz()-20,1,r(0,360),0,0,50,0,0,0,0,0,r(30,40),r(60,80),0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
				}
			}else{
				donghua[dangqiandonghua].speed=1;
				if(gongjishijian==180){
					gongji_id=0;
				}
			}
			break;
		case 2102:
			wudi=2;
			if(gongjishijian==1){
				bofang_duihuayinxiao("shine_duihua2");
			}
			if(gongjishijian<50){
				if(gongjishijian==5){
					youxi.fashezidan(1,"texiao","xuli1_texiao3",0,0,50,px()+80,py()+20,pz(),1,r(0,360),0,0,0,0,0,0,0,0,r(50,100)*0.5f,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli1_texiao2",0,0,50,px()+80,py()+20,pz(),1,r(0,360),0,0,0,0,0,0,0,0,200,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli1_texiao1",0,0,40,px()+80,py()+20,pz(),1,r(0,360),360,0,0,0,0,0,0,0,400,1,-14,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","xuli_heipian",0,0,50,0,0,-150,1,0,360,0,0,0,0,0,0,0,3000,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);
				}
				if(gongjishijian%2==0){youxi.fashezidan(1,"texiao","xuli1_texiao4",0,0,15,px()+80,py()+20,pz(),1,r(0,360),360,0,0,0,0,0,0,0,r(30,50)*0.5f,r(80,200)*0.5f,-0.5f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);}
				if(gongjishijian==49){youxi.fashezidan(1,"texiao","xuli1_texiao5",0,0,10,px()+80,py()+20,pz(),1,r(0,360),360,0,0,0,0,0,0,0,100,0,0.5f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);}
				if(dangqiandonghua!="gongji2"){
					bofang("gongji2");
					donghua[dangqiandonghua].speed=0.01f;
					bofang_shejiyinxiao("shinejineng_2");
				}
			}else if(gongjishijian<170){
				donghua[dangqiandonghua].speed=1;
				// Keeps 2101's 40-volley rhythm. The "zidan" call uses the name "wu" with px()+80,
				// and the two "texiao" calls use px()+100 and pz()-80.
				if(gongjishijian%3==0){
					youxi.fashezidan((int)(60*jineng_weili[1]*weilifanbei),"zidan","wu",0,0,3,px()+80,py()+20,pz(),1,-90,1,0,0,0,0,0,0,0,r(120,135),r(2000,3000),0,999,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","2102_texiao1",0,0,3,px()+100,py()+20,pz()-80,1,-90,1,0,0,0,0,0,0,0,r(120,135),r(2000,3000),0,999,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(0,"texiao","2102_texiao2",0,0,4,px()+100,py()+20,pz()-80,1,-90,1,0,0,0,0,0,0,0,200,61,60,0,0,0,1,0,-1,0,0,"wu",1,0,0,0,0,1,5,0,0);
				}
			}else if(gongjishijian==190){
				// Ticks 170 to 189 are idle before the end at 190.
				gongji_id=0;
			}
			break;
		case 2103:
			wudi=2;
			if(gongjishijian==5){
				bofang_duihuayinxiao("shine_duihua3");
			}
			// The charge here covers ticks 1 to 39, ten ticks shorter than usual, with 19
			// even-tick calls. The extra call moves to tick 39, the guard checks "gongji3", and
			// the next phase starts at 40.
			if(gongjishijian<40){
				if(gongjishijian==5){
					youxi.fashezidan(1,"texiao","xuli2_texiao3",0,0,50,px()+80,py()+20,pz(),1,r(0,360),0,0,0,0,0,0,0,0,r(50,100)*0.7f,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli2_texiao2",0,0,50,px()+80,py()+20,pz(),1,r(0,360),0,0,0,0,0,0,0,0,280,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli2_texiao1",0,0,40,px()+80,py()+20,pz(),1,r(0,360),360,0,0,0,0,0,0,0,700,1,-24.5f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","xuli_heipian",0,0,50,0,0,-150,1,0,360,0,0,0,0,0,0,0,3000,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);
				}
				if(gongjishijian%2==0){youxi.fashezidan(1,"texiao","xuli2_texiao4",0,0,15,px()+80,py()+20,pz(),1,r(0,360),360,0,0,0,0,0,0,0,r(30,50)*0.7f,r(80,200)*0.7f,-0.7f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);}
				if(gongjishijian==39){youxi.fashezidan(1,"texiao","xuli2_texiao5",0,0,10,px()+80,py()+20,pz(),1,r(0,360),360,0,0,0,0,0,0,0,140,0,0.7f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);}
				if(dangqiandonghua!="gongji3"){
					bofang("gongji3");
					donghua[dangqiandonghua].speed=0.01f;
					bofang_shejiyinxiao("shinejineng_3");
				}
			}else if(gongjishijian<205){
				donghua[dangqiandonghua].speed=1;
				// Tick 70 makes two "texiao" calls. Ticks 40 to 69 only keep the speed at 1.
				if(gongjishijian==70){
					youxi.fashezidan(0,"texiao","2103_texiao2",0,0,20,px()+80,py()+20,pz(),1,-90,999,0,2,0,0,0,0,0,r(100,200),0,60,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);
					youxi.fashezidan(0,"texiao","2103_texiao1",0,0,15,px()+80,800,pz(),1,180,999,0,0,0,0,0,0,0,100,1000,-3.2f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
				}
				// Fires on ticks 72, 76, ..., 204, 34 volleys of one "texiao" and one "zidan"
				// call. gongjishijian*10 adds 720 at tick 72 and 2040 at tick 204, so the base
				// moves 40 per volley. The two calls each evaluate their own r(-650,-600).
				if(gongjishijian%4==0 && gongjishijian>70){
					youxi.fashezidan(1,"texiao","2103_texiao1",0,0,15,px()+gongjishijian*10+r(-650,-600),800,pz()+r(0,-100),1,180,999,0,0,0,0,0,0,0,50,r(1000,1500),-3.2f,999,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan((int)(120*jineng_weili[2]*weilifanbei),"zidan","wu",0,0,15,px()+gongjishijian*10+r(-650,-600),800,pz(),1,180,999,0,0,0,0,0,0,0,50,r(1000,1500),-3.2f,999,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
				}
			}else if(gongjishijian==215){
				gongji_id=0;
			}
			break;
		case 2104:
			wudi=2;
			if(gongjishijian==1){
				bofang_duihuayinxiao("shine_duihua4");
			}
			if(gongjishijian<50){
				if(gongjishijian==5){
					youxi.fashezidan(1,"texiao","xuli2_texiao3",0,0,50,px()+80,py()+20,pz(),1,r(0,360),0,0,0,0,0,0,0,0,r(50,100)*0.7f,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli2_texiao2",0,0,50,px()+80,py()+20,pz(),1,r(0,360),0,0,0,0,0,0,0,0,280,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli2_texiao1",0,0,40,px()+80,py()+20,pz(),1,r(0,360),360,0,0,0,0,0,0,0,700,1,-24.5f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","xuli_heipian",0,0,50,0,0,-150,1,0,360,0,0,0,0,0,0,0,3000,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);
				}
				if(gongjishijian%2==0){youxi.fashezidan(1,"texiao","xuli2_texiao4",0,0,15,px()+80,py()+20,pz(),1,r(0,360),360,0,0,0,0,0,0,0,r(30,50)*0.7f,r(80,200)*0.7f,-0.7f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);}
				if(gongjishijian==49){youxi.fashezidan(1,"texiao","xuli2_texiao5",0,0,10,px()+80,py()+20,pz(),1,r(0,360),360,0,0,0,0,0,0,0,140,0,0.7f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);}
				if(dangqiandonghua!="gongji2"){
					bofang("gongji2");
					donghua[dangqiandonghua].speed=0.01f;
					bofang_shejiyinxiao("shinejineng_4");
				}
			}else if(gongjishijian<170){
				donghua[dangqiandonghua].speed=1;
				// Fires on every third tick from 51 to 168, 40 volleys of five calls. The single
				// "zidan" call carries (int)(17*jineng_weili[3]*weilifanbei), which truncates to 0
				// when the product is below 1. For example, 17*0.05*1 = 0.85 gives 0.
				if(gongjishijian%3==0){
					youxi.fashezidan((int)(17*jineng_weili[3]*weilifanbei),"zidan","wu",0,0,15,px()+60,py()+20,pz(),1,-90,5,0,0,11,0,0,0,0,r(120,135),r(1500,2500),5,999,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);
					youxi.fashezidan(1,"texiao","2104_texiao1",0,0,15,px()+60,py()+20,pz()-80,1,-90,5,0,0,11,0,0,0,0,r(120,135),r(1500,2500),5,999,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);
					youxi.fashezidan(1,"texiao","2104_texiao2",0,0,4,px()+100,py()+20,pz()-80,1,r(0,360),360,0,10,0,0,0,0,0,200,1,30,0,0,0,0,0,-1,0,0,"wu",0,10,0,0,0,1,15,0,0);
					youxi.fashezidan(1,"texiao","2104_texiao3",0,0,4,px()+100,py()+20,pz()-80,1,r(0,360),360,0,0,0,0,0,0,0,(5+r(15,35)),1,80,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,4,0,0);
					youxi.fashezidan(1,"texiao","2104_texiao4",0,0,16,px()+100,py()+r(-30,60),pz()-80,2,r(-80,-100),20,0,r(15,25),1,0,0,0,0,r(20,40),1,0,0,0,0,0,0,-1,0,0,"wu",0,r(-10,10),0,0,0,1,20,0,0);
				}
			}else if(gongjishijian==190){
				gongji_id=0;
			}
			break;
		case 2105:
			wudi=2;
			if(gongjishijian==1){
				bofang_duihuayinxiao("shine_duihua5");
			}
			// The charge covers ticks 1 to 39, as in 2103, with the extra call on tick 39 and the
			// "gongji3" guard.
			if(gongjishijian<40){
				if(gongjishijian==5){
					youxi.fashezidan(1,"texiao","xuli3_texiao3",0,0,50,px()+80,py()+20,pz(),1,r(0,360),0,0,0,0,0,0,0,0,r(50,100)*1.2f,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli3_texiao2",0,0,50,px()+80,py()+20,pz(),1,r(0,360),0,0,0,0,0,0,0,0,480,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli3_texiao1",0,0,40,px()+80,py()+20,pz(),1,r(0,360),360,0,0,0,0,0,0,0,1200,1,-42,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","xuli_heipian",0,0,50,0,0,-150,1,0,360,0,0,0,0,0,0,0,3000,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);
				}
				if(gongjishijian%2==0){youxi.fashezidan(1,"texiao","xuli3_texiao4",0,0,15,px()+80,py()+20,pz(),1,r(0,360),360,0,0,0,0,0,0,0,r(30,50)*1.2f,r(80,200)*1.2f,-1.2f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);}
				if(gongjishijian==39){youxi.fashezidan(1,"texiao","xuli3_texiao5",0,0,10,px()+80,py()+20,pz(),1,r(0,360),360,0,0,0,0,0,0,0,240,0,1.2f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);}
				if(dangqiandonghua!="gongji3"){
					bofang("gongji3");
					donghua[dangqiandonghua].speed=0.01f;
					bofang_shejiyinxiao("shinejineng_5");
				}
			}else if(gongjishijian<205){
				donghua[dangqiandonghua].speed=1;
				if(gongjishijian==70){
					youxi.fashezidan(1,"texiao","2105_texiao8",0,0,20,px()+80,py()+20,pz(),1,-90,999,0,2,0,0,0,0,0,r(100,200),0,60,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);
					youxi.fashezidan(1,"texiao","2105_texiao1",0,0,15,px()+80,800,pz(),1,180,999,0,0,0,0,0,0,0,100,1000,-3.2f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
				}
				// Sweeps ticks 72 to 204 on the same 4-tick steps as 2103, but with ten calls per
				// volley, two of them "zidan" with (int)(22*jineng_weili[4]*weilifanbei).
				if(gongjishijian%4==0 && gongjishijian>70){
					// The name is built by concatenating "2105_texiao" with the int that r(5,7)
					// returns. Each call evaluates this on its own, so the six calls can pass
					// different names.
					youxi.fashezidan(1,"texiao","2105_texiao"+r(5,7),0,0,30,px()+gongjishijian*10+r(-650,-600),r(0,800),pz(),1,90,20,0,r(5,8),0.2f,0,0,0,0,r(35,55),1,-1,0,0,0,0,0,-1,0,0,"wu",0,r(-10,10),0,0,0,1,20,0,0);
					youxi.fashezidan(1,"texiao","2105_texiao"+r(5,7),0,0,30,px()+gongjishijian*10+r(-650,-600),r(0,800),pz(),1,90,20,0,r(5,8),0.2f,0,0,0,0,r(35,55),1,-1,0,0,0,0,0,-1,0,0,"wu",0,r(-10,10),0,0,0,1,20,0,0);
					youxi.fashezidan(1,"texiao","2105_texiao"+r(5,7),0,0,30,px()+gongjishijian*10+r(-650,-600),r(0,800),pz(),1,90,20,0,r(5,8),0.2f,0,0,0,0,r(35,55),1,-1,0,0,0,0,0,-1,0,0,"wu",0,r(-10,10),0,0,0,1,20,0,0);
					youxi.fashezidan(1,"texiao","2105_texiao"+r(5,7),0,0,30,px()+gongjishijian*10+r(-650,-600),r(0,800),pz(),1,90,20,0,r(5,8),0.2f,0,0,0,0,r(35,55),1,-1,0,0,0,0,0,-1,0,0,"wu",0,r(-10,10),0,0,0,1,20,0,0);
					youxi.fashezidan(1,"texiao","2105_texiao"+r(5,7),0,0,30,px()+gongjishijian*10+r(-650,-600),r(0,800),pz(),1,90,20,0,r(5,8),0.2f,0,0,0,0,r(35,55),1,-1,0,0,0,0,0,-1,0,0,"wu",0,r(-10,10),0,0,0,1,20,0,0);
					youxi.fashezidan(1,"texiao","2105_texiao"+r(5,7),0,0,30,px()+gongjishijian*10+r(-650,-600),r(0,800),pz(),1,90,20,0,r(5,8),0.2f,0,0,0,0,r(35,55),1,-1,0,0,0,0,0,-1,0,0,"wu",0,r(-10,10),0,0,0,1,20,0,0);
					youxi.fashezidan((int)(22*jineng_weili[4]*weilifanbei),"zidan","wu",0,0,30,px()+gongjishijian*10+r(-650,-600),800,pz(),1,180,999,0,0,0,0,0,0,0,80,r(1000,1500),-2.2f,999,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan((int)(22*jineng_weili[4]*weilifanbei),"zidan","wu",0,0,30,px()+gongjishijian*10+r(-650,-600),800,pz(),1,180,999,0,0,0,0,0,0,0,80,r(1000,1500),-2.2f,999,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","2105_texiao"+r(1,3),0,0,30,px()+gongjishijian*10+r(-650,-600),800,pz()+r(0,-100),1,180,999,0,0,0,0,0,0,0,80,r(1000,1500),-2.2f,999,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","2105_texiao"+r(1,3),0,0,30,px()+gongjishijian*10+r(-650,-600),800,pz()+r(0,-100),1,180,999,0,0,0,0,0,0,0,80,r(1000,1500),-2.2f,999,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
				}
				// Fires on ticks above 70 that divide by 3, so 72, 75, ..., 204, 45 ticks. Ticks
				// that divide by 12, from 72 to 204, also run the block above. This call's x
				// argument is r(-1000,1000) with no px() term, and "2105_texiao"+4 always gives
				// "2105_texiao4".
				if(gongjishijian%3==0 && gongjishijian>70){
					youxi.fashezidan((int)(22*jineng_weili[4]*weilifanbei),"zidan","2105_texiao"+4,0,0,30,r(-1000,1000),800,pz(),1,180,999,0,0,0,0,0,0,0,50,r(1000,1500),-1.7f,999,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
				}
			}else if(gongjishijian==215){
				gongji_id=0;
			}
			break;
		case 2106:
			wudi=2;
			if(gongjishijian==1){
				bofang_duihuayinxiao("shine_duihua6");
			}
			if(gongjishijian<50){
				if(gongjishijian==5){
					youxi.fashezidan(1,"texiao","xuli3_texiao3",0,0,50,px()+80,py()+20,pz(),1,r(0,360),0,0,0,0,0,0,0,0,r(50,100)*1.2f,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli3_texiao2",0,0,50,px()+80,py()+20,pz(),1,r(0,360),0,0,0,0,0,0,0,0,480,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli3_texiao1",0,0,40,px()+80,py()+20,pz(),1,r(0,360),360,0,0,0,0,0,0,0,1200,1,-42,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","xuli_heipian",0,0,50,0,0,-150,1,0,360,0,0,0,0,0,0,0,3000,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);
				}
				if(gongjishijian%2==0){youxi.fashezidan(1,"texiao","xuli3_texiao4",0,0,15,px()+80,py()+20,pz(),1,r(0,360),360,0,0,0,0,0,0,0,r(30,50)*1.2f,r(80,200)*1.2f,-1.2f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);}
				if(gongjishijian==49){youxi.fashezidan(1,"texiao","xuli3_texiao5",0,0,10,px()+80,py()+20,pz(),1,r(0,360),360,0,0,0,0,0,0,0,240,0,1.2f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);}
				if(dangqiandonghua!="gongji2"){
					bofang("gongji2");
					donghua[dangqiandonghua].speed=0.01f;
					bofang_shejiyinxiao("shinejineng_6");
				}
			}else if(gongjishijian<170){
				donghua[dangqiandonghua].speed=1;
				// Fires on ticks 52, 56, ..., 168, 30 volleys of seven calls, two of them "zidan"
				// with (int)(10.5f*jineng_weili[5]*weilifanbei). Several arguments drift with the
				// counter. 40+gongjishijian*0.2f runs from 50.4 to 73.6, and 15+gongjishijian*0.8f
				// runs from 56.6 to 149.4. r(50,70)-gongjishijian*0.3f has 15.6 subtracted at tick
				// 52 and 50.4 at tick 168.
				if(gongjishijian%4==0){
					youxi.fashezidan(1,"texiao","2106_texiao3",0,0,4,px()+100,py()+20,pz()-80,1,r(0,360),360,0,0,0,0,0,0,0,(200+r(15,55)),1,30,70,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","2106_texiao4",0,0,2,px()+100,py()+20,pz()-80,1,r(0,360),0,0,0,0,0,0,0,0,(220+r(1,80)),1,50,70,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","2106_texiao2",0,0,20,px()+100,py()+20,pz()-80,2,r(-50,-120),40+gongjishijian*0.2f,0,r(40,60),0,0,0,0,0,r(60,80),1,-2,0,0,0,0,0,-1,0,0,"wu",0,r(-10,10),0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","2106_texiao1",0,0,10,px()+100,py()+20,pz()-80,1,-90,60,0,0,5,0,0,0,0,r(260,300),r(1500,2500),5,999,0,0,3,0,-1,0,0,"wu",0,0,0,0,0,1,10,0,0);
					youxi.fashezidan(1,"texiao","2106_texiao6",0,0,5,px()+100,py()+20,pz()-80,15,-90,15+gongjishijian*0.8f,0,0,5,0,0,0,0,r(50,70)-gongjishijian*0.3f,r(1500,2500),5,999,0,0,3,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);
					youxi.fashezidan((int)(10.5f*jineng_weili[5]*weilifanbei),"zidan","wu",0,0,10,px()+80,py()+20,pz(),1,-90,60,0,0,5,0,0,0,0,r(260,300),r(1500,2500),5,999,0,0,3,0,-1,0,0,"wu",0,0,0,0,0,1,10,0,0);
					youxi.fashezidan((int)(10.5f*jineng_weili[5]*weilifanbei),"zidan","wu",0,0,5,px()+80,py()+20,pz(),15,-90,15+gongjishijian*0.8f,0,0,5,0,0,0,0,r(50,70)-gongjishijian*0.3f,r(1500,2500),5,999,0,0,3,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);
				}
			}else if(gongjishijian==190){
				gongji_id=0;
			}
			break;
		case 3001:
			if(gongjishijian<5){
				if(dangqiandonghua!="gongji"){
					bofang("gongji");	
					bofang_shejiyinxiao("nvpupugong");
				}
			}else if(gongjishijian<74){
				// Within ticks 5 to 73, the even ticks from 6 to 50 (23 ticks) each add one
				// "texiao" call with r(...) offsets on px(), py() and pz().
				if(gongjishijian<52){
					if(gongjishijian%2==0){
						youxi.fashezidan(0,"texiao","3001_texiao2",0,0,4,px()+r(15,25),py()+r(10,20),pz()+r(-20,30),1,r(0,360),1,0,0,0,0,0,0,0,100,1,10,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,40,0,0);
					}
				}
				// Tick 52 makes the single "zidan" call with
				// (int)(1140*putong_gongji_weili*weilifanbei). Ticks 53 to 79 do nothing before
				// the end at 80.
				if(gongjishijian==52){
					youxi.fashezidan((int)(1140*putong_gongji_weili*weilifanbei),"zidan","wu",0,3001,100,px()+100,py()+20,pz(),1,-90,10,0,20,0,0,0,0,0,80,1,0,0,3001,0,0,0,-1,0,0,"wu",0,10,0,0,0,1,0,0,0);
					if(gongjicishufanbei==2){
						youxi.fashezidan((int)(1140*putong_gongji_weili*weilifanbei),"zidan","wu",0,3001,100,px()+100,py()+20,pz(),1,-90,10,0,16,0,0,0,0,0,80,1,0,0,3001,0,0,0,-1,0,0,"wu",0,10,0,0,0,1,0,0,0);
					}
				}
			}else if(gongjishijian==80){
				gongji_id=0;
			}
			break;
		case 3101:
			wudi=2;
			if(gongjishijian==90){
				bofang_duihuayinxiao("nvpu_duihua1");
			}
			if(gongjishijian<50){
				if(gongjishijian==5){
					youxi.fashezidan(1,"texiao","xuli1_texiao3",0,0,50,px(),py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,r(50,100)*0.5f,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli1_texiao2",0,0,50,px(),py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,200,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli1_texiao1",0,0,40,px(),py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,400,1,-14,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","xuli_heipian",0,0,50,0,0,-150,1,0,360,0,0,0,0,0,0,0,3000,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);
				}
				if(gongjishijian%2==0){youxi.fashezidan(1,"texiao","xuli1_texiao4",0,0,15,px(),py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,r(30,50)*0.5f,r(80,200)*0.5f,-0.5f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);}
				// No 3xxx skill calls bofang_shejiyinxiao next to bofang. 3104 plays its sound on
				// tick 60 instead.
				if(dangqiandonghua!="gongji2"){
					bofang("gongji2");
					donghua[dangqiandonghua].speed=0.01f;
				}
			}else if(gongjishijian<180){
				donghua[dangqiandonghua].speed=1;
				// Tick 120 works on youxi.p_shuxing indexes 0 to 3, so that collection must hold
				// at least four entries. shuachu_liaoji2 receives
				// (int)(0.15f*zuidahp*jineng_weili[0]) with the index as its last argument. With
				// zuidahp 2000 and jineng_weili[0] = 1, it passes 300 and hp grows by 100.
				if(gongjishijian==120){
					youxi.shuachu_liaoji2(r(-1250,-1150),r(80,300),(int)(0.15f*youxi.p_shuxing[0].zuidahp*jineng_weili[0]),0);
					youxi.shuachu_liaoji2(r(-1250,-1150),r(80,300),(int)(0.15f*youxi.p_shuxing[1].zuidahp*jineng_weili[0]),1);
					youxi.shuachu_liaoji2(r(-1250,-1150),r(80,300),(int)(0.15f*youxi.p_shuxing[2].zuidahp*jineng_weili[0]),2);
					youxi.shuachu_liaoji2(r(-1250,-1150),r(80,300),(int)(0.15f*youxi.p_shuxing[3].zuidahp*jineng_weili[0]),3);
					// Each hp increase is 5% of that entry's zuidahp times the skill factor. It is
					// added without being compared to zuidahp in this method, and
					// zhiliao_texiao_cd is set to 20 alongside it.
					youxi.p_shuxing[0].hp+=0.05f*youxi.p_shuxing[0].zuidahp*jineng_weili[0];youxi.p_shuxing[0].zhiliao_texiao_cd=20;
					youxi.p_shuxing[1].hp+=0.05f*youxi.p_shuxing[1].zuidahp*jineng_weili[0];youxi.p_shuxing[1].zhiliao_texiao_cd=20;
					youxi.p_shuxing[2].hp+=0.05f*youxi.p_shuxing[2].zuidahp*jineng_weili[0];youxi.p_shuxing[2].zhiliao_texiao_cd=20;
					youxi.p_shuxing[3].hp+=0.05f*youxi.p_shuxing[3].zuidahp*jineng_weili[0];youxi.p_shuxing[3].zhiliao_texiao_cd=20;
				}
			}else if(gongjishijian==260){
				// Ticks 180 to 259 are idle. 3101, 3103 and 3106 all end at 260.
				gongji_id=0;
			}
			break;
		case 3102:
			wudi=2;
			if(gongjishijian==70){
				bofang_duihuayinxiao("nvpu_duihua2");
			}
			if(gongjishijian<50){
				if(gongjishijian==5){
					youxi.fashezidan(1,"texiao","xuli1_texiao3",0,0,50,px(),py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,r(50,100)*0.5f,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli1_texiao2",0,0,50,px(),py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,200,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli1_texiao1",0,0,40,px(),py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,400,1,-14,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","xuli_heipian",0,0,50,0,0,-150,1,0,360,0,0,0,0,0,0,0,3000,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);
				}
				if(gongjishijian%2==0){youxi.fashezidan(1,"texiao","xuli1_texiao4",0,0,15,px(),py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,r(30,50)*0.5f,r(80,200)*0.5f,-0.5f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);}
				if(dangqiandonghua!="gongji"){
					bofang("gongji");
					donghua[dangqiandonghua].speed=0.01f;
				}
			}else if(gongjishijian<140){
				donghua[dangqiandonghua].speed=1;
				// Tick 100 calls tianjia_hudunbuff on each of the four entries with
				// (int)(480*jineng_weili[1]), which is 720 for 1.5. It then adds the same 5% of
				// zuidahp to hp as the other 3xxx skills.
				if(gongjishijian==100){
					youxi.p_shuxing[0].tianjia_hudunbuff((int)(480*jineng_weili[1]));
					youxi.p_shuxing[1].tianjia_hudunbuff((int)(480*jineng_weili[1]));
					youxi.p_shuxing[2].tianjia_hudunbuff((int)(480*jineng_weili[1]));
					youxi.p_shuxing[3].tianjia_hudunbuff((int)(480*jineng_weili[1]));
					youxi.p_shuxing[0].hp+=0.05f*youxi.p_shuxing[0].zuidahp*jineng_weili[1];youxi.p_shuxing[0].zhiliao_texiao_cd=20;
					youxi.p_shuxing[1].hp+=0.05f*youxi.p_shuxing[1].zuidahp*jineng_weili[1];youxi.p_shuxing[1].zhiliao_texiao_cd=20;
					youxi.p_shuxing[2].hp+=0.05f*youxi.p_shuxing[2].zuidahp*jineng_weili[1];youxi.p_shuxing[2].zhiliao_texiao_cd=20;
					youxi.p_shuxing[3].hp+=0.05f*youxi.p_shuxing[3].zuidahp*jineng_weili[1];youxi.p_shuxing[3].zhiliao_texiao_cd=20;
				}
			}else if(gongjishijian==140){
				// The phase test is <140, so tick 140 reaches this check directly and the script
				// ends with no idle gap.
				gongji_id=0;
			}
			break;
		case 3103:
			wudi=2;
			if(gongjishijian==80){
				bofang_duihuayinxiao("nvpu_duihua3");
			}
			// The charge runs to tick 54, five ticks past the usual 49, with even-tick calls from
			// 2 to 54. The tick-49 call is unchanged, and the next phase starts at 55.
			if(gongjishijian<55){
				if(gongjishijian==5){
					youxi.fashezidan(1,"texiao","xuli2_texiao3",0,0,50,px(),py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,r(50,100)*0.7f,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli2_texiao2",0,0,50,px(),py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,280,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli2_texiao1",0,0,40,px(),py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,700,1,-24.5f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","xuli_heipian",0,0,50,0,0,-150,1,0,360,0,0,0,0,0,0,0,3000,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);
				}
				if(gongjishijian%2==0){youxi.fashezidan(1,"texiao","xuli2_texiao4",0,0,15,px(),py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,r(30,50)*0.7f,r(80,200)*0.7f,-0.7f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);}
				if(gongjishijian==49){youxi.fashezidan(1,"texiao","xuli2_texiao5",0,0,10,px(),py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,140,0,0.7f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);}
				if(dangqiandonghua!="gongji2"){
					bofang("gongji2");
					donghua[dangqiandonghua].speed=0.01f;
				}
			}else if(gongjishijian<180){
				donghua[dangqiandonghua].speed=1;
				// Follows 3101's tick-120 pattern but passes 0.3f of zuidahp to shuachu_liaoji2 in
				// place of 0.15f. The hp increase stays at 0.05f, here scaled by jineng_weili[2].
				if(gongjishijian==120){
					youxi.shuachu_liaoji2(r(-1250,-1150),r(80,300),(int)(0.3f*youxi.p_shuxing[0].zuidahp*jineng_weili[2]),0);
					youxi.shuachu_liaoji2(r(-1250,-1150),r(80,300),(int)(0.3f*youxi.p_shuxing[1].zuidahp*jineng_weili[2]),1);
					youxi.shuachu_liaoji2(r(-1250,-1150),r(80,300),(int)(0.3f*youxi.p_shuxing[2].zuidahp*jineng_weili[2]),2);
					youxi.shuachu_liaoji2(r(-1250,-1150),r(80,300),(int)(0.3f*youxi.p_shuxing[3].zuidahp*jineng_weili[2]),3);
					youxi.p_shuxing[0].hp+=0.05f*youxi.p_shuxing[0].zuidahp*jineng_weili[2];youxi.p_shuxing[0].zhiliao_texiao_cd=20;
					youxi.p_shuxing[1].hp+=0.05f*youxi.p_shuxing[1].zuidahp*jineng_weili[2];youxi.p_shuxing[1].zhiliao_texiao_cd=20;
					youxi.p_shuxing[2].hp+=0.05f*youxi.p_shuxing[2].zuidahp*jineng_weili[2];youxi.p_shuxing[2].zhiliao_texiao_cd=20;
					youxi.p_shuxing[3].hp+=0.05f*youxi.p_shuxing[3].zuidahp*jineng_weili[2];youxi.p_shuxing[3].zhiliao_texiao_cd=20;
				}
			}else if(gongjishijian==260){
				gongji_id=0;
			}
			break;
		case 3104:
			wudi=2;
			if(gongjishijian==80){
				bofang_duihuayinxiao("nvpu_duihua4");
			}if(gongjishijian==60){
				// The sound is keyed to tick 60, inside the phase after the charge, rather than to
				// the clip guard.
				bofang_shejiyinxiao("nvpujineng_4");
			}
			if(gongjishijian<50){
				if(gongjishijian==5){
					youxi.fashezidan(1,"texiao","xuli2_texiao3",0,0,50,px(),py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,r(50,100)*0.7f,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli2_texiao2",0,0,50,px(),py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,280,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli2_texiao1",0,0,40,px(),py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,700,1,-24.5f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","xuli_heipian",0,0,50,0,0,-150,1,0,360,0,0,0,0,0,0,0,3000,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);
				}
				if(gongjishijian%2==0){youxi.fashezidan(1,"texiao","xuli2_texiao4",0,0,15,px(),py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,r(30,50)*0.7f,r(80,200)*0.7f,-0.7f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);}
				if(gongjishijian==49){youxi.fashezidan(1,"texiao","xuli2_texiao5",0,0,10,px(),py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,140,0,0.7f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);}
				if(dangqiandonghua!="gongji"){
					bofang("gongji");
					donghua[dangqiandonghua].speed=0.01f;
				}
			}else if(gongjishijian<150){
				donghua[dangqiandonghua].speed=1;
				// Fires on the even ticks from 50 to 98, 25 calls that pass the name
				// "bunenggongji".
				if(gongjishijian%2==0 && gongjishijian<100){
					youxi.fashezidan(0,"texiao","bunenggongji",0,0,4,px()+r(-10,10),py()+r(-40,20),pz()+r(-20,30),1,r(0,360),1,0,0,0,0,0,0,0,150,1,15,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,40,0,0);
				}
				if(gongjishijian==100){
					youxi.fashezidan(1,"texiao","3104_texiao1",0,0,20,px(),py()+10,pz(),1,0,0,0,0,0,0,0,0,0,150,1,100,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,5,0,0);
				}
				if(gongjishijian==120){
					// guaiwu_bunenggongji is increased rather than set, so casts add on top of its
					// current value. Two casts with jineng_weili[3] = 1 add 360 in total.
					youxi.guaiwu_bunenggongji+=(int)(180*jineng_weili[3]);
					youxi.p_shuxing[0].hp+=0.05f*youxi.p_shuxing[0].zuidahp*jineng_weili[3];youxi.p_shuxing[0].zhiliao_texiao_cd=20;
					youxi.p_shuxing[1].hp+=0.05f*youxi.p_shuxing[1].zuidahp*jineng_weili[3];youxi.p_shuxing[1].zhiliao_texiao_cd=20;
					youxi.p_shuxing[2].hp+=0.05f*youxi.p_shuxing[2].zuidahp*jineng_weili[3];youxi.p_shuxing[2].zhiliao_texiao_cd=20;
					youxi.p_shuxing[3].hp+=0.05f*youxi.p_shuxing[3].zuidahp*jineng_weili[3];youxi.p_shuxing[3].zhiliao_texiao_cd=20;
				}
			}else if(gongjishijian==180){
				gongji_id=0;
			}
			break;
		case 3105:
			wudi=2;
			if(gongjishijian==100){
				bofang_duihuayinxiao("nvpu_duihua5");
			}
			if(gongjishijian<55){
				if(gongjishijian==5){
					youxi.fashezidan(1,"texiao","xuli3_texiao3",0,0,50,px(),py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,r(50,100)*1.2f,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli3_texiao2",0,0,50,px(),py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,480,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli3_texiao1",0,0,40,px(),py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,1200,1,-42,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","xuli_heipian",0,0,50,0,0,-150,1,0,360,0,0,0,0,0,0,0,3000,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);
				}
				if(gongjishijian%2==0){youxi.fashezidan(1,"texiao","xuli3_texiao4",0,0,15,px(),py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,r(30,50)*1.2f,r(80,200)*1.2f,-1.2f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);}
				if(gongjishijian==49){youxi.fashezidan(1,"texiao","xuli3_texiao5",0,0,10,px(),py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,240,0,1.2f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);}
				if(dangqiandonghua!="gongji3"){
					bofang("gongji3");
					donghua[dangqiandonghua].speed=0.01f;
				}
			}else if(gongjishijian<180){
				donghua[dangqiandonghua].speed=1;
				// Fires on ticks from 81 to 129 that divide by 7: 84, 91, 98, 105, 112, 119 and
				// 126, seven calls. The amount 700*jineng_weili[4] is passed without the int cast
				// used for the shuachu_liaoji2 amounts.
				if(gongjishijian>80 && gongjishijian<130 && gongjishijian%7==0){
					youxi.shuachu_liaoji(r(-250,-150),r(0,1)*200+50+r(-20,20),r(-50,0),700*jineng_weili[4]);
				}
				// Tick 119 is also one of the 7-tick firings above, so both run on that tick.
				if(gongjishijian==119){
					youxi.p_shuxing[0].hp+=0.05f*youxi.p_shuxing[0].zuidahp*jineng_weili[4];youxi.p_shuxing[0].zhiliao_texiao_cd=20;
					youxi.p_shuxing[1].hp+=0.05f*youxi.p_shuxing[1].zuidahp*jineng_weili[4];youxi.p_shuxing[1].zhiliao_texiao_cd=20;
					youxi.p_shuxing[2].hp+=0.05f*youxi.p_shuxing[2].zuidahp*jineng_weili[4];youxi.p_shuxing[2].zhiliao_texiao_cd=20;
					youxi.p_shuxing[3].hp+=0.05f*youxi.p_shuxing[3].zuidahp*jineng_weili[4];youxi.p_shuxing[3].zhiliao_texiao_cd=20;
				}
			}else if(gongjishijian==180){
				gongji_id=0;
			}
			break;
		case 3106:
			wudi=2;
			if(gongjishijian==100){
				bofang_duihuayinxiao("nvpu_duihua6");
			}
			if(gongjishijian<50){
				if(gongjishijian==5){
					youxi.fashezidan(1,"texiao","xuli3_texiao3",0,0,50,px(),py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,r(50,100)*1.2f,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli3_texiao2",0,0,50,px(),py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,480,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli3_texiao1",0,0,40,px(),py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,1200,1,-42,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","xuli_heipian",0,0,50,0,0,-150,1,0,360,0,0,0,0,0,0,0,3000,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);
				}
				if(gongjishijian%2==0){youxi.fashezidan(1,"texiao","xuli3_texiao4",0,0,15,px(),py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,r(30,50)*1.2f,r(80,200)*1.2f,-1.2f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);}
				if(gongjishijian==49){youxi.fashezidan(1,"texiao","xuli3_texiao5",0,0,10,px(),py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,240,0,1.2f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);}
				if(dangqiandonghua!="gongji3"){
					bofang("gongji3");
					donghua[dangqiandonghua].speed=0.01f;
				}
			}else if(gongjishijian<260){
				donghua[dangqiandonghua].speed=1;
				// Fires on ticks from 81 to 139 that divide by 6: 84, 90, ..., 138, ten calls
				// against seven in 3105.
				if(gongjishijian>80 && gongjishijian<140 && gongjishijian%6==0){
					youxi.shuachu_liaoji(r(-250,-150),r(0,1)*200+50+r(-20,20),r(-50,0),700*jineng_weili[5]);
				}
				// Tick 119 combines 3103's shuachu_liaoji2 pattern, here at 0.45f of zuidahp, with
				// the usual hp increase, both scaled by jineng_weili[5].
				if(gongjishijian==119){
					youxi.shuachu_liaoji2(r(-1250,-1150),r(80,300),(int)(0.45f*youxi.p_shuxing[0].zuidahp*jineng_weili[5]),0);
					youxi.shuachu_liaoji2(r(-1250,-1150),r(80,300),(int)(0.45f*youxi.p_shuxing[1].zuidahp*jineng_weili[5]),1);
					youxi.shuachu_liaoji2(r(-1250,-1150),r(80,300),(int)(0.45f*youxi.p_shuxing[2].zuidahp*jineng_weili[5]),2);
					youxi.shuachu_liaoji2(r(-1250,-1150),r(80,300),(int)(0.45f*youxi.p_shuxing[3].zuidahp*jineng_weili[5]),3);
					youxi.p_shuxing[0].hp+=0.05f*youxi.p_shuxing[0].zuidahp*jineng_weili[5];youxi.p_shuxing[0].zhiliao_texiao_cd=20;
					youxi.p_shuxing[1].hp+=0.05f*youxi.p_shuxing[1].zuidahp*jineng_weili[5];youxi.p_shuxing[1].zhiliao_texiao_cd=20;
					youxi.p_shuxing[2].hp+=0.05f*youxi.p_shuxing[2].zuidahp*jineng_weili[5];youxi.p_shuxing[2].zhiliao_texiao_cd=20;
					youxi.p_shuxing[3].hp+=0.05f*youxi.p_shuxing[3].zuidahp*jineng_weili[5];youxi.p_shuxing[3].zhiliao_texiao_cd=20;
				}
			}else if(gongjishijian==260){
				// The phase test is <260, so tick 260 reaches this end check directly.
				gongji_id=0;
			}
			break;
		case 4001:
			if(gongjishijian<5){
				if(dangqiandonghua!="gongji"){
					bofang("gongji");
					bofang_shejiyinxiao("xingjianshipugong");
				}
			}else if(gongjishijian<20){
				// Fires once, at tick 10. jineng_432 is called once per volley, so a
				// gongjicishufanbei == 2 cast calls it twice, as 1001 does with jineng_132.
				if(gongjishijian==10){
					youxi.zhuangbei.jineng_432();//施放技能，触发特殊装备技能
					youxi.fashezidan(0,"texiao","4001_texiao1",0,0,8,px()+50,py()+20,pz(),1,-90,1,0,5,0,0,0,0,0,1,1,25,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					// Carries (int)(1230*putong_gongji_weili*weilifanbei). With 1.5 and 1 it
					// passes 1845, and fractional products are truncated.
					youxi.fashezidan((int)( 1230*putong_gongji_weili*weilifanbei),"zidan","4001_texiao2",0,4001,150,px()+50,py()+20,pz(),1,-90,0,0,18,0,0,0,0,0,35,1,0,0,4001,0,0,0,-1,0,0,"wu",1,0,0,0,0,1,0,0,0);
					//--------------------暴击
					if(gongjicishufanbei==2){
						// The repeat volley differs only in passing 14.4f where the first volley
						// passes 18.
						youxi.zhuangbei.jineng_432();//施放技能，触发特殊装备技能
						youxi.fashezidan(0,"texiao","4001_texiao1",0,0,8,px()+50,py()+20,pz(),1,-90,1,0,5,0,0,0,0,0,1,1,25,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
						youxi.fashezidan((int)( 1230*putong_gongji_weili*weilifanbei),"zidan","4001_texiao2",0,4001,150,px()+50,py()+20,pz(),1,-90,0,0,14.4f,0,0,0,0,0,35,1,0,0,4001,0,0,0,-1,0,0,"wu",1,0,0,0,0,1,0,0,0);
					}
				}
			}else if(gongjishijian==80){
				gongji_id=0;
			}
			break;
		case 4101:
			wudi=2;
			if(gongjishijian==70){
				bofang_duihuayinxiao("xingjianshi_duihua1");
			}
			if(gongjishijian<50){
				if(gongjishijian==5){
					youxi.fashezidan(1,"texiao","xuli1_texiao3",0,0,50,px(),py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,r(50,100)*0.5f,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli1_texiao2",0,0,50,px(),py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,200,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli1_texiao1",0,0,40,px(),py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,400,1,-14,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","xuli_heipian",0,0,50,0,0,-150,1,0,360,0,0,0,0,0,0,0,3000,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);
				}
				if(gongjishijian%2==0){youxi.fashezidan(1,"texiao","xuli1_texiao4",0,0,15,px(),py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,r(30,50)*0.5f,r(80,200)*0.5f,-0.5f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);}
				// All the 4xxx skills guard on "gongji3" and pass px() and py()+10 in their charge
				// calls, without the +50 or +80 offsets of the 1xxx and 2xxx scripts.
				if(dangqiandonghua!="gongji3"){
					bofang("gongji3");
					donghua[dangqiandonghua].speed=0.01f;
					bofang_shejiyinxiao("xingjianshijineng_1");
				}
			}else if(gongjishijian<120){
				// Ticks 50 to 119 only set the speed back to 1. Nothing fires until the 120–149
				// window.
				donghua[dangqiandonghua].speed=1;
			}else if(gongjishijian<150){
				// On tick 130, the loop makes 50 "zidan" calls with
				// (int)(98*jineng_weili[0]*weilifanbei). They all pass the fixed values 800 and
				// 200 with pz()+r(-30,30), so they do not depend on px() or py(). One "texiao"
				// call at the same values follows.
				if(gongjishijian==130){
					for(int i=0;i<50;i++){
						youxi.fashezidan((int)(98*jineng_weili[0]*weilifanbei),"zidan","4101_texiao2",0,4101,35,800,200,pz()+r(-30,30),r(1,3),r(0,360),999,0,r(15,34),0,0,0,0,0,r(60,70),1,-1,1,1105,0,0,r(0,30),-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					}
					youxi.fashezidan(0,"texiao","4101_texiao1",0,0,15,800,200,pz(),1,0,360,0,0,0,0,0,0,0,500,1,10,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,10,0,0);
				}
			}else if(gongjishijian==180){
				gongji_id=0;
			}
			break;
		case 4102:
			wudi=2;
			if(gongjishijian==50){
				bofang_duihuayinxiao("xingjianshi_duihua2");
			}
			if(gongjishijian<50){
				if(gongjishijian==5){
					youxi.fashezidan(1,"texiao","xuli1_texiao3",0,0,50,px(),py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,r(50,100)*0.5f,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli1_texiao2",0,0,50,px(),py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,200,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli1_texiao1",0,0,40,px(),py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,400,1,-14,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","xuli_heipian",0,0,50,0,0,-150,1,0,360,0,0,0,0,0,0,0,3000,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);
				}
				if(gongjishijian%2==0){youxi.fashezidan(1,"texiao","xuli1_texiao4",0,0,15,px(),py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,r(30,50)*0.5f,r(80,200)*0.5f,-0.5f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);}
				if(dangqiandonghua!="gongji3"){
					bofang("gongji3");
					donghua[dangqiandonghua].speed=0.01f;
					bofang_shejiyinxiao("xingjianshijineng_2");
				}
			}else if(gongjishijian<120){
				donghua[dangqiandonghua].speed=1;
			}else if(gongjishijian<170){
				// shejijiaodu is a field that this method never resets and that 4105 also changes,
				// so each cast continues from the value the last one left. Ticks 120 to 169 add 15
				// fifty times, 750 in all, so a cast that starts at 0 fires at 15, 30, ..., 750.
				shejijiaodu+=15;
				youxi.fashezidan((int)( 15*jineng_weili[1]*weilifanbei),"zidan","4102_texiao1",0,0,30,800,200,pz(),3,shejijiaodu,999,0,10,0,0,0,0,0,90,90,-1,999,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,15,0,0);
			}else if(gongjishijian==180){
				gongji_id=0;
			}
			break;
		case 4103:
			wudi=2;
			if(gongjishijian==50){
				bofang_duihuayinxiao("xingjianshi_duihua3");
			}
			if(gongjishijian<50){
				if(gongjishijian==5){
					youxi.fashezidan(1,"texiao","xuli2_texiao3",0,0,50,px(),py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,r(50,100)*0.7f,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli2_texiao2",0,0,50,px(),py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,280,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli2_texiao1",0,0,40,px(),py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,700,1,-24.5f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","xuli_heipian",0,0,50,0,0,-150,1,0,360,0,0,0,0,0,0,0,3000,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);
				}
				if(gongjishijian%2==0){youxi.fashezidan(1,"texiao","xuli2_texiao4",0,0,15,px(),py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,r(30,50)*0.7f,r(80,200)*0.7f,-0.7f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);}
				if(gongjishijian==49){youxi.fashezidan(1,"texiao","xuli2_texiao5",0,0,10,px(),py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,140,0,0.7f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);}
				if(dangqiandonghua!="gongji3"){
					bofang("gongji3");
					donghua[dangqiandonghua].speed=0.01f;
					bofang_shejiyinxiao("xingjianshijineng_3");
				}
			}else if(gongjishijian<120){
				donghua[dangqiandonghua].speed=1;
			}else if(gongjishijian<150){
				// Fires on every tick from 120 to 149, thirty calls, each with 750+r(-350,350) and
				// 200+r(-150,150) rather than px() or py() terms.
				youxi.fashezidan((int)( 89*jineng_weili[2]*weilifanbei),"zidan","4103_texiao1",0,0,10,750+r(-350,350),200+r(-150,150),pz(),1,r(0,360),999,0,3,0,0,0,0,0,5,5,50,999,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,15,0,0);
			}else if(gongjishijian==200){
				// Ticks 150 to 199 are idle before the end at 200.
				gongji_id=0;
			}
			break;
		case 4104:
			wudi=2;
			if(gongjishijian==70){
				bofang_duihuayinxiao("xingjianshi_duihua4");
			}
			if(gongjishijian<50){
				if(gongjishijian==5){
					youxi.fashezidan(1,"texiao","xuli2_texiao3",0,0,50,px(),py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,r(50,100)*0.7f,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli2_texiao2",0,0,50,px(),py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,280,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli2_texiao1",0,0,40,px(),py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,700,1,-24.5f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","xuli_heipian",0,0,50,0,0,-150,1,0,360,0,0,0,0,0,0,0,3000,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);
				}
				if(gongjishijian%2==0){youxi.fashezidan(1,"texiao","xuli2_texiao4",0,0,15,px(),py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,r(30,50)*0.7f,r(80,200)*0.7f,-0.7f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);}
				if(gongjishijian==49){youxi.fashezidan(1,"texiao","xuli2_texiao5",0,0,10,px(),py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,140,0,0.7f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);}
				if(dangqiandonghua!="gongji3"){
					bofang("gongji3");
					donghua[dangqiandonghua].speed=0.01f;
					bofang_shejiyinxiao("xingjianshijineng_4");
				}
			}else if(gongjishijian<120){
				donghua[dangqiandonghua].speed=1;
			}else if(gongjishijian<150){
				if(gongjishijian%2==0){
					// x1 is computed once per even tick and shared by the loop's seven calls and
					// the "texiao" call, so each burst uses one x value. y1 =
					// gongjishijian*12-1400 rises 24 per burst over 15 bursts: 40 at tick 120, 208
					// at tick 134 and 376 at tick 148.
					int x1=r(750,850);
					int y1=gongjishijian*12-1400;
					for(int i=0;i<7;i++){
						youxi.fashezidan((int)( 80*jineng_weili[3]*weilifanbei),"zidan","4104_texiao"+r(1,3),0,4101,35,x1,y1,pz(),1,r(0,360),999,0,r(20,34),0,0,0,0,0,r(50,55),1,-1,999,1105,0,0,r(0,30),-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					}
					youxi.fashezidan(0,"texiao","4104_texiao4",0,0,5,x1,y1,pz(),1,0,360,0,0,0,0,0,0,0,450,1,10,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,10,0,0);
				}
			}else if(gongjishijian==190){
				gongji_id=0;
			}
			break;
		case 4105:
			wudi=2;
			if(gongjishijian==30){
				bofang_duihuayinxiao("xingjianshi_duihua5");
			}
			if(gongjishijian<50){
				if(gongjishijian==5){
					youxi.fashezidan(1,"texiao","xuli3_texiao3",0,0,50,px(),py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,r(50,100)*1.2f,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli3_texiao2",0,0,50,px(),py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,480,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli3_texiao1",0,0,40,px(),py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,1200,1,-42,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","xuli_heipian",0,0,50,0,0,-150,1,0,360,0,0,0,0,0,0,0,3000,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);
				}
				if(gongjishijian%2==0){youxi.fashezidan(1,"texiao","xuli3_texiao4",0,0,15,px(),py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,r(30,50)*1.2f,r(80,200)*1.2f,-1.2f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);}
				if(gongjishijian==49){youxi.fashezidan(1,"texiao","xuli3_texiao5",0,0,10,px(),py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,240,0,1.2f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);}
				if(dangqiandonghua!="gongji3"){
					bofang("gongji3");
					donghua[dangqiandonghua].speed=0.01f;
					bofang_shejiyinxiao("xingjianshijineng_5");
				}
			}else if(gongjishijian<120){
				donghua[dangqiandonghua].speed=1;
			}else if(gongjishijian<200){
				// Ticks 120 to 199 add 7 per tick to shejijiaodu, 560 in all, and fire a mirrored
				// pair: one call at -shejijiaodu with 11 and the other at shejijiaodu with -11 in
				// the same position. The field is shared with 4102, so if a 4102 cast left it at
				// 750, this cast's first pair uses 757.
				shejijiaodu+=7;
				youxi.fashezidan((int)( 8*jineng_weili[4]*weilifanbei),"zidan","4105_texiao2",0,0,40,850,200,pz(),3,-shejijiaodu,999,0,30,0,11,0,0,0,150,200,-7,999,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,40,0,0);
				youxi.fashezidan((int)( 8*jineng_weili[4]*weilifanbei),"zidan","4105_texiao3",0,0,40,850,200,pz(),3,shejijiaodu,999,0,30,0,-11,0,0,0,150,200,-7,999,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,40,0,0);
				youxi.fashezidan(0,"texiao","4105_texiao1",0,0,35,850,200,pz(),1,0,360,0,0,0,0,0,0,0,270,1,5,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
			}else if(gongjishijian==240){
				// Ticks 200 to 239 are idle before the end at 240.
				gongji_id=0;
			}
			break;
		case 4106:
			wudi=2;
			if(gongjishijian==50){
				bofang_duihuayinxiao("xingjianshi_duihua6");
			}
			if(gongjishijian<50){
				if(gongjishijian==5){
					youxi.fashezidan(1,"texiao","xuli3_texiao3",0,0,50,px(),py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,r(50,100)*1.2f,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli3_texiao2",0,0,50,px(),py()+10,pz(),1,r(0,360),0,0,0,0,0,0,0,0,480,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,60,0,0);
					youxi.fashezidan(1,"texiao","xuli3_texiao1",0,0,40,px(),py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,1200,1,-42,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,0,0,0);
					youxi.fashezidan(1,"texiao","xuli_heipian",0,0,50,0,0,-150,1,0,360,0,0,0,0,0,0,0,3000,1,0,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);
				}
				if(gongjishijian%2==0){youxi.fashezidan(1,"texiao","xuli3_texiao4",0,0,15,px(),py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,r(30,50)*1.2f,r(80,200)*1.2f,-1.2f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,30,0,0);}
				if(gongjishijian==49){youxi.fashezidan(1,"texiao","xuli3_texiao5",0,0,10,px(),py()+10,pz(),1,r(0,360),360,0,0,0,0,0,0,0,240,0,1.2f,0,0,0,0,0,-1,0,0,"wu",0,0,0,0,0,1,20,0,0);}
				if(dangqiandonghua!="gongji3"){
					bofang("gongji3");
					donghua[dangqiandonghua].speed=0.01f;
					bofang_shejiyinxiao("xingjianshijineng6_1");
				}
			}else if(gongjishijian<100){
				donghua[dangqiandonghua].speed=1;
			}else if(gongjishijian<300){
				// Fires on ticks 102, 105, ..., 297, 66 calls, each with r(0,1200), a fixed 600
				// and (int)(41*jineng_weili[5]*weilifanbei).
				if(gongjishijian%3==0){
					youxi.fashezidan((int)( 41*jineng_weili[5]*weilifanbei),"zidan","4106_texiao1",0,5001,60,r(0,1200),600,pz(),1,200,360,0,r(3,4),0.4f,0,0,0,0,r(40,60),1,r(5,8)*0.1f,r(0,1)*100,4106,0,0,0,-1,0,0,"wu",0,r(7,15),0,0,0,1,0,0,0);
				}
				// Tick 299 is the last tick of the window and does not divide by 3, so it runs
				// only this final burst of 40 calls. The burst passes r(600,850) where the 3-tick
				// calls pass 600, and r(30,70)*0.1f where they pass r(3,4).
				if(gongjishijian==299){
					for(int i=0;i<40;i++){
						youxi.fashezidan((int)( 41*jineng_weili[5]*weilifanbei),"zidan","4106_texiao1",0,5001,60,r(0,1200),r(600,850),pz(),1,200,360,0,r(30,70)*0.1f,0.4f,0,0,0,0,r(40,60),1,r(5,8)*0.1f,r(0,1)*100,4106,0,0,0,-1,0,0,"wu",0,r(7,15),0,0,0,1,0,0,0);
					}
				}
			}else if(gongjishijian==310){
				// Ticks 300 to 309 are idle. The end at 310 is the latest of any script in this
				// method.
				gongji_id=0;
			}
			break;
		}
	}
}
