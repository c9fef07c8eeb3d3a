/*
 * Drives one character's menu panel: the idle or hurt animation, an eased HP bar with a number,
 * skill bonus labels and occasional heal sparkles. Main finds youxi and child objects whose names
 * come from dangqianjuese. After that, each Update reads youxi.p_shuxing[dangqianjuese], clamps
 * HP, sets zhuangtai from hp and picks the animation. Sparkles appear only while zhenshu is below
 * 50, which Main's starting value of 50 rules out until zhenshu is lowered.
 */
using UnityEngine;

[System.Serializable]
public class juesecaidan_jiaoben : MonoBehaviour
{
    public youxi_jiaoben youxi;
    public int dangqianjuese;
    public GameObject juese;
    public Animation donghua;
    public string dangqian_donghua;

	public int zhenshu;
    public GameObject juese_hp;
    public float xuetiao;
    public TextMesh juese_hpshuzhi;
    public TextMesh[] juese_jieng;

    public virtual Texture huoqutietu (string tietumingzi)
    {
        return (Texture)(Resources.Load(tietumingzi, typeof(Texture)));
    }
    public virtual int r (int r1, int r2)
    {
        // Random.Range with ints excludes the maximum, so the +1 makes r2 inclusive: r(1,3) gives
        // 1, 2 or 3.
        return Random.Range(r1, r2 + 1);
    }
    public virtual float px ()
    {
        return transform.position.x;
    }
    public virtual float py ()
    {
        return transform.position.y;
    }
    public virtual float pz ()
    {
        return transform.position.z;
    }

	public virtual void bofang (string neirong)
    {
        donghua.Play(neirong);
        dangqian_donghua = neirong;
        // Restarting near time zero at normal speed means calling this again with the same clip
        // replays it from the start.
        donghua[dangqian_donghua].normalizedTime = 0.0001f;
        donghua[dangqian_donghua].speed = 1;
    }
	
    public virtual void zhiliaotexiao ()
    {
        zhenshu += 1;
		// Each frame below 50 has a 1-in-11 chance of spawning a sparkle.
		if (zhenshu < 50 && r(0,10) == 0)
			youxi.fashezidan(0,"texiao","3101_texiao"+r(1,3),0,0,25,juese.transform.position.x+r(-2,2),juese.transform.position.y,juese.transform.position.z-2,1,360,0,0,0.05f,0,0,0,0,0,r(80,110)*0.05f,1,0.08f,1,0,0,1,0,-1,0,0,"wu",79,0,0,0,0,1,0,0,0);
    }
	
    public virtual void hp_xianshi ()
    {
        // 数值取整
        if (!(youxi.p_shuxing[dangqianjuese].hp <= youxi.p_shuxing[dangqianjuese].zuidahp))
            youxi.p_shuxing[dangqianjuese].hp = Mathf.Floor(youxi.p_shuxing[dangqianjuese].zuidahp);	// 血量取整
        else if (!(youxi.p_shuxing[dangqianjuese].zuidahp <= 0)){	// 计算血条
            // This runs only when hp is within zuidahp and zuidahp is positive, which avoids
            // dividing by zero. A frame where hp exceeds the maximum only clamps it. The bar moves
            // a tenth of the way to hp·4.2/zuidahp, so full health targets a scale of 4.2, and
            // from 0 the first frame reaches 0.42.
            xuetiao += (youxi.p_shuxing[dangqianjuese].hp * (4.2f/ youxi.p_shuxing[dangqianjuese].zuidahp) - xuetiao) / 10;// 计算血条长度
            Vector3 suofang = juese_hp.transform.localScale;
            suofang.x = xuetiao;
            juese_hp.transform.localScale = suofang;// 设置血条长度
        }
		
        // Both values are floored, for example "523/999".
        juese_hpshuzhi.text = "" + Mathf.Floor(youxi.p_shuxing [dangqianjuese].hp) + "/" + Mathf.Floor(youxi.p_shuxing [dangqianjuese].zuidahp);
	}
	
    public virtual void xianshi_juesejineng ()
    {
        // Characters 0–3 each read their own equipment array; values of 1.5 or more show a yellow
        // "+150", and smaller ones show a floored percentage, so 0.256 shows "+25".
        for (int i = 0; i < 6; i++){
            if (dangqianjuese == 0){
                if (youxi.zhuangbei.niuniu_jineng[i] >= 1.5f){
                    juese_jieng[i].color = Color.yellow;
                    juese_jieng[i].text = "+150";
                }else{
                    juese_jieng[i].color = Color.white;
                    juese_jieng[i].text = "+" + Mathf.Floor(youxi.zhuangbei.niuniu_jineng[i]*100);
				}
			}
            else if (dangqianjuese == 1){// 设置数值
                if (youxi.zhuangbei.shine_jineng[i] >= 1.5f){
                    juese_jieng[i].color = Color.yellow;
                    juese_jieng[i].text = "+150";
                }else{
                    juese_jieng[i].color = Color.white;
                    juese_jieng[i].text = "+" + Mathf.Floor(youxi.zhuangbei.shine_jineng[i]*100);
				}
			}
            else if (dangqianjuese == 2){
                if (youxi.zhuangbei.nvpu_jineng[i] >= 1.5f){
                    juese_jieng[i].color = Color.yellow;
                    juese_jieng[i].text = "+150";
                }else{
                    juese_jieng[i].color = Color.white;
                    juese_jieng[i].text = "+" + Mathf.Floor(youxi.zhuangbei.nvpu_jineng[i]*100);
				}
			}
            else if (dangqianjuese == 3){
                if (youxi.zhuangbei.xingjianshi_jineng[i] >= 1.5f){
                    juese_jieng[i].color = Color.yellow;
                    juese_jieng[i].text = "+150";
                }
                else{
                    juese_jieng[i].color = Color.white;
                    juese_jieng[i].text = "+" + Mathf.Floor(youxi.zhuangbei.xingjianshi_jineng[i]*100);
				}
			}
		}
	}
	
    // Update is called once per frame
    public virtual void Update ()
    {
        // hp_xianshi clamps hp before the state below is derived from it.
        zhiliaotexiao ();
        hp_xianshi ();
        // --------------
		/*	显示角色是否死亡	*/
        // --------------
        
        if (!(youxi.p_shuxing [dangqianjuese].hp <= 0))
            youxi.p_shuxing[dangqianjuese].zhuangtai = "putong";
        else if (!(youxi.p_shuxing [dangqianjuese].hp > 0))
            youxi.p_shuxing[dangqianjuese].zhuangtai = "siwang";
        
        // --------------
		/*	角色动画负责	*/
        // --------------
        if ((youxi.p_shuxing [dangqianjuese].zhuangtai) == "siwang"){
            // Guarded because bofang restarts the clip, which would otherwise freeze it on its
            // first frame.
            if (dangqian_donghua != "shoushang")
                bofang("shoushang");
            if (!(youxi.p_shuxing[dangqianjuese].hp <= 0))
                bofang("daiji");
        }
        else if ((youxi.p_shuxing [dangqianjuese].zhuangtai) == "putong"){
            // Idle plays only when it is not already playing, for the same restart reason.
            if (dangqian_donghua != "daiji")
                bofang("daiji");
            if (!(youxi.p_shuxing[dangqianjuese].hp > 0))
                bofang("shoushang");
		}
    }

    // Use this for initialization
    public virtual void Main ()
    {
        youxi = (youxi_jiaoben)GameObject.Find("youxi").GetComponent("youxi_jiaoben");
        bofang("daiji");
        zhenshu = 50;
        // Child names are 1-based, so dangqianjuese 0 looks up "juese1_hp".
        juese_hp = transform.FindChild("juese" + (dangqianjuese + 1) + "_hp").gameObject;
        juese_hpshuzhi = (transform.FindChild("juese" + (dangqianjuese + 1) + "_hpshuzhi").gameObject.GetComponent(typeof(TextMesh)) as TextMesh);
        juese_jieng = new TextMesh[6];
        // Each label sits one level down, for example "juese_jineng2/juese_jineng_2".
        for (int i = 0; i < 6; i++) juese_jieng[i] = ((transform.FindChild(("juese_jineng" + i) + ("/juese_jineng_" + i)).gameObject.GetComponent(typeof(TextMesh))) as TextMesh);
    }
}
