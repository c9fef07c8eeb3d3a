/*
 * Keeps one float counter, shanshuo_cd, which Main sets back to zero.
 */
using UnityEngine;

[System.Serializable]
public class shanshuo_jiantou_jiaoben : MonoBehaviour {
	public float shanshuo_cd;
	
	public virtual void Main(  )
	{
		shanshuo_cd = 0;
	}
}
