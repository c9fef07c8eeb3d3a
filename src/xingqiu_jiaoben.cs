/*
 * Each frame pulls the object 1/guidao of the way toward mubiao (a guidao of 4 closes a quarter of
 * the gap), moves it one unit along its forward axis, then adds zhuansu to its y angle.
 */
using UnityEngine;
using System;

[Serializable]
public class xingqiu_jiaoben : MonoBehaviour
{
	public GameObject mubiao;
	public float jiaodu; //整个的角度
	public float zhuansu; //水平偏转的速度
	public float zizhuan_sudu; //自转速度
	public float guidao;

	public virtual void Update()
	{
		transform.position += (mubiao.transform.position - transform.position) / guidao;
		transform.Translate(0,0, 1);
		Vector3 xin_jiaodu = transform.eulerAngles;
		xin_jiaodu.y = transform.eulerAngles.y + zhuansu;
		transform.eulerAngles = xin_jiaodu;//角度转变
	}
	
	public virtual void Main()
	{
	}
}
