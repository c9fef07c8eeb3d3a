/*
 * Updates a battle portrait panel every frame for the character at index dangqianjuese in
 * youxi.p_shuxing. It eases a health bar toward the current HP ratio, writes HP and attack-count
 * text to each label and to its shadow copy, and sizes a second bar from gongjicishu_cd. Main must
 * first find the youxi component and the named child objects.
 */
using System;
using UnityEngine;

[Serializable]
public class touxiang_jiaoben : MonoBehaviour
{
	#region Fields
	public youxi_jiaoben youxi;
	public int dangqianjuese;

	public float xuetiao1;
	public UnityEngine.GameObject zhandou_xuetiao;
	public UnityEngine.TextMesh zhandou_hpzhi;
	public UnityEngine.TextMesh zhandou_hpzhi_yingzi;
	public UnityEngine.GameObject zhandou_touxiang;

	public UnityEngine.GameObject zhandou_gongjicishutiao;
	public UnityEngine.TextMesh zhandou_gongjicishu;
	public UnityEngine.TextMesh zhandou_gongjicishu_yingzi;
	#endregion/Fields

	#region MonoBehaviourss
	public virtual void Update()
	{
		// The zuidahp > 0 guard avoids dividing by zero. Without it the bar keeps its last width.
		if (youxi.p_shuxing[dangqianjuese].zuidahp > 0)
		{
			// The bar moves a tenth of the way toward its target each frame. A full bar is 0.816
			// wide, so 50 of 100 HP targets 0.408. Starting from 0, the first frame gives 0.0408.
			xuetiao1 += ((youxi.p_shuxing[dangqianjuese].hp * (0.816f / youxi.p_shuxing[dangqianjuese].zuidahp)) - xuetiao1) / 10;
			UnityEngine.Vector3 xuetiaoScale = zhandou_xuetiao.transform.localScale;
			xuetiaoScale.x = xuetiao1;
			zhandou_xuetiao.transform.localScale = xuetiaoScale;
		}
		// Both values are floored, so 73.6 HP out of 100 shows as "73/100". The shadow label
		// copies the text so both always match.
		zhandou_hpzhi.text = ((string.Empty + Mathf.Floor(youxi.p_shuxing[dangqianjuese].hp)) + "/") + Mathf.Floor(youxi.p_shuxing[dangqianjuese].zuidahp);
		zhandou_hpzhi_yingzi.text = zhandou_hpzhi.text;
		zhandou_gongjicishu.text = (string.Empty + youxi.p_shuxing[dangqianjuese].gongjicishu);
		zhandou_gongjicishu_yingzi.text = zhandou_gongjicishu.text;
		// A cooldown of 0 gives a width of 0.651, and 300 gives 0. Values above 300 make the scale
		// negative.
		float cishuWidth = ((300 - youxi.p_shuxing[dangqianjuese].gongjicishu_cd) * 0.00217f);
		UnityEngine.Vector3 cishuScale = zhandou_gongjicishutiao.transform.localScale;
		cishuScale.x = cishuWidth;
		zhandou_gongjicishutiao.transform.localScale = cishuScale;
	}

	public virtual void Main()
	{
		youxi = ((youxi_jiaoben)UnityEngine.GameObject.Find("youxi").GetComponent("youxi_jiaoben"));
		// Each FindChild returns null if the named child is missing, and the following member
		// access then throws.
		zhandou_xuetiao = gameObject.transform.FindChild("zhandou_xuetiao").gameObject;
		zhandou_hpzhi = (UnityEngine.TextMesh)gameObject.transform.FindChild("zhandou_hpzhi").gameObject.GetComponent(typeof(UnityEngine.TextMesh));
		zhandou_hpzhi_yingzi = (UnityEngine.TextMesh)gameObject.transform.FindChild("zhandou_hpzhi_yingzi").gameObject.GetComponent(typeof(UnityEngine.TextMesh));
		zhandou_touxiang = gameObject.transform.FindChild("zhandou_touxiang").gameObject;
		zhandou_gongjicishutiao = gameObject.transform.FindChild("zhandou_gongjicishutiao").gameObject;
		zhandou_gongjicishu = (UnityEngine.TextMesh)gameObject.transform.FindChild("zhandou_gongjicishu").gameObject.GetComponent(typeof(UnityEngine.TextMesh));
		zhandou_gongjicishu_yingzi = (UnityEngine.TextMesh)gameObject.transform.FindChild("zhandou_gongjicishu_yingzi").gameObject.GetComponent(typeof(UnityEngine.TextMesh));
	}
	#endregion/MonoBehaviourss
}
