/*
 * Handles the battle pause window. Clicks on its buttons change the volume, music and
 * monster-voice settings held on youxi, resume the game or leave the battle. The labels are
 * redrawn after each hit. Main must run first, since it finds youxi, the camera, the button
 * children by path and the guaiwuduihua object. The settings live on youxi and youxi.jilu, so this
 * window only reads and writes them there.
 */
using UnityEngine;

[System.Serializable]
public partial class zhandouchuangkou_jiaoben : MonoBehaviour {
	public youxi_jiaoben youxi;
	/// <summary>
	/// Filled by the raycast in shubiao_zhixing, and only that method reads it.
	/// </summary>
	public RaycastHit hit;
	
	public Camera zhandou_xiangji;	
	    public GameObject yinliang_anniu;
	    public GameObject bgm_anniu;
	    public GameObject guaiwuyuyin_anniu;
	    public GameObject fanhuiyouxi_anniu;
	    public GameObject tuichu_zhandou_anniu;	
	    public TextMesh yinliang_1;
	    public GameObject bgm_anniu_zhuangtai;
	    public GameObject guaiwuyuyin_anniu_zhuangtai;
	
		
	public guaiwuduihua_jiaoben guaiwu_duihua;
	
	public virtual Texture huoqutietu( string tietumingzi )
	{
		return (Texture)Resources.Load(tietumingzi, typeof(Texture));
	}

	public virtual void Update(  )
	{
		shubiao_zhixing();
	}

	/// <summary>
	/// The pause window's buttons, by name as on the start menu: volume steps 0-8 (the listener
	/// gets step * 0.125), music and monster voice flip their flags between 0 and 1, then back to
	/// the battle or out of it. Turning the voice off also silences the line now playing.
	/// </summary>
	public virtual void shubiao_zhixing(  )
	{
		if (!Input.GetMouseButtonDown(0)) return;
		// A click that hits nothing returns here and skips chongzhi. A hit on any collider, even
		// one not matched below, still redraws the labels.
		if (!Physics.Raycast(zhandou_xiangji.ScreenPointToRay(Input.mousePosition), out hit, 1000)) return;
		switch (hit.collider.name)
		{
		case "yinliang_jia":
			youxi.yinliang = youxi.yinliang + 1;
			if (youxi.yinliang > 8) youxi.yinliang = 8;
			// For example, step 5 gives 0.625 and step 8 gives full volume 1.0.
			AudioListener.volume = youxi.yinliang * 0.125f;
			break;
		case "yinliang_jian":
			youxi.yinliang = youxi.yinliang - 1;
			if (youxi.yinliang < 0) youxi.yinliang = 0;
			AudioListener.volume = youxi.yinliang * 0.125f;
			break;
		case "bgm_anniu":
			// The flag is 1 right after the music is turned on and 0 after it is turned off.
			// chongzhi shows anniu_kai for 1. Values other than 0 and 1 change nothing.
			if (youxi.jilu.jilu_bgm_guanbi == 0L)
			{
				youxi.beijingyinyue.enabled = true;
				youxi.beijingyinyue.Play();
				youxi.jilu.jilu_bgm_guanbi = 1L;
			}
			else if (youxi.jilu.jilu_bgm_guanbi == 1L)
			{
				// Disabling the AudioSource component silences it without calling Stop.
				youxi.beijingyinyue.enabled = false;
				youxi.jilu.jilu_bgm_guanbi = 0L;
			}
			break;
		case "guaiwuyuyin_anniu":
			// As with the music flag, 1 shows anniu_kai and 0 shows anniu_guan. Other values are
			// left as they are.
			if (youxi.jilu.jilu_guaiwuyuyin_guanbi == 0L) youxi.jilu.jilu_guaiwuyuyin_guanbi = 1L;
			else if (youxi.jilu.jilu_guaiwuyuyin_guanbi == 1L)
			{
				youxi.jilu.jilu_guaiwuyuyin_guanbi = 0L;
				((AudioSource)(guaiwu_duihua.GetComponent(typeof(AudioSource)))).volume = 0;
			}
			break;
		case "fanhuiyouxi_anniu":
			// Both exit paths play the window-switch sound at volume and pitch 1, attached to this
			// object.
			youxi.uigongneng.zhixing("huifuyouxi");
			youxi.tianjia_yinxiao(youxi.qiehuan_chuangkou_yinxiao, 1, 1, null, gameObject, 0, 0, 0);
			break;
		case "tuichu_zhandou_anniu":
			youxi.gk.zantingtuichu();
			youxi.tianjia_yinxiao(youxi.qiehuan_chuangkou_yinxiao, 1, 1, null, gameObject, 0, 0, 0);
			break;
		}
		chongzhi();
	}

	/// <summary>
	/// Brings the volume label and the on/off marks of music and monster voice in step.
	/// </summary>
	public virtual void chongzhi(  )
	{
		// Adding the step to an empty string gives its decimal text, for example "5".
		yinliang_1.text = "" + youxi.yinliang;
		((Renderer)(bgm_anniu_zhuangtai.GetComponent(typeof(Renderer)))).material.mainTexture = huoqutietu(youxi.jilu.jilu_bgm_guanbi == 1L ? "anniu_kai" : "anniu_guan");
		((Renderer)(guaiwuyuyin_anniu_zhuangtai.GetComponent(typeof(Renderer)))).material.mainTexture = huoqutietu(youxi.jilu.jilu_guaiwuyuyin_guanbi == 1L ? "anniu_kai" : "anniu_guan");
	}

	public virtual void Main(  )
	{
		// Each path is looked up under this object. A missing child, or a missing youxi or
		// guaiwuduihua object, throws here.
		youxi = (youxi_jiaoben)GameObject.Find("youxi").GetComponent("youxi_jiaoben");
		zhandou_xiangji = (Camera)transform.FindChild("zhandou_xiangji").GetComponent(typeof(Camera));
		yinliang_anniu = transform.FindChild("zhandou_zantingchuangkou/zanting_3d/yinliang_anniu").gameObject;
		bgm_anniu = transform.FindChild("zhandou_zantingchuangkou/zanting_3d/bgm_anniu").gameObject;
		guaiwuyuyin_anniu = transform.FindChild("zhandou_zantingchuangkou/zanting_3d/guaiwuyuyin_anniu").gameObject;
		fanhuiyouxi_anniu = transform.FindChild("zhandou_zantingchuangkou/zanting_3d/fanhuiyouxi_anniu").gameObject;
		tuichu_zhandou_anniu = transform.FindChild("zhandou_zantingchuangkou/zanting_3d/tuichu_zhandou_anniu").gameObject;
		yinliang_1 = (TextMesh)transform.FindChild("zhandou_zantingchuangkou/zanting_3d/yinliang_anniu/yinliang_1").gameObject.GetComponent(typeof(TextMesh));
		bgm_anniu_zhuangtai = transform.FindChild("zhandou_zantingchuangkou/zanting_3d/bgm_anniu/bgm_anniu_zhuangtai").gameObject;
		guaiwuyuyin_anniu_zhuangtai = transform.FindChild("zhandou_zantingchuangkou/zanting_3d/guaiwuyuyin_anniu/guaiwuyuyin_anniu_zhuangtai").gameObject;		
		guaiwu_duihua = (guaiwuduihua_jiaoben)GameObject.Find("guaiwuduihua").GetComponent("guaiwuduihua_jiaoben");
	}
}
