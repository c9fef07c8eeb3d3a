using UnityEngine;

[System.Serializable]
public partial class zhandouchuangkou_jiaoben : MonoBehaviour {
	public youxi_jiaoben youxi;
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
		return ((Texture)(Resources.Load(tietumingzi, typeof(Texture))));
	}

	public virtual void Update(  )
	{
		shubiao_zhixing();
	}

	/// <summary>
	/// Every button is looked up by its full path under zhandou_zantingchuangkou/zanting_3d, so
	/// renaming or moving one in the hierarchy breaks the lookup. The state objects sit under their
	/// buttons, and a guaiwuduihua object must exist in the scene.
	/// </summary>
	public virtual void Main(  )
	{
		youxi = (youxi_jiaoben)(GameObject.Find("youxi").GetComponent("youxi_jiaoben"));
		zhandou_xiangji = ((Camera)(((transform.FindChild("zhandou_xiangji"))).GetComponent(typeof(Camera))));
		yinliang_anniu = (((transform.FindChild("zhandou_zantingchuangkou/zanting_3d/yinliang_anniu"))).gameObject);
		bgm_anniu = (((transform.FindChild("zhandou_zantingchuangkou/zanting_3d/bgm_anniu"))).gameObject);
		guaiwuyuyin_anniu = (((transform.FindChild("zhandou_zantingchuangkou/zanting_3d/guaiwuyuyin_anniu"))).gameObject);
		fanhuiyouxi_anniu = (((transform.FindChild("zhandou_zantingchuangkou/zanting_3d/fanhuiyouxi_anniu"))).gameObject);
		tuichu_zhandou_anniu = (((transform.FindChild("zhandou_zantingchuangkou/zanting_3d/tuichu_zhandou_anniu"))).gameObject);
		yinliang_1 = ((TextMesh)(((transform.FindChild("zhandou_zantingchuangkou/zanting_3d/yinliang_anniu/yinliang_1"))).gameObject.GetComponent(typeof(TextMesh))));
		bgm_anniu_zhuangtai = (((transform.FindChild("zhandou_zantingchuangkou/zanting_3d/bgm_anniu/bgm_anniu_zhuangtai"))).gameObject);
		guaiwuyuyin_anniu_zhuangtai = (((transform.FindChild("zhandou_zantingchuangkou/zanting_3d/guaiwuyuyin_anniu/guaiwuyuyin_anniu_zhuangtai"))).gameObject);		
		guaiwu_duihua = (guaiwuduihua_jiaoben)(GameObject.Find("guaiwuduihua").GetComponent("guaiwuduihua_jiaoben"));
	}
}
