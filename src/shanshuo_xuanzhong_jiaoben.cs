/*
 * Holds a single float counter, shanshuo_cd, that Main resets to zero.
 */
using UnityEngine;

[System.Serializable]
public class shanshuo_xuanzhong_jiaoben : MonoBehaviour {
	public float shanshuo_cd;
	
	public virtual void Main(  )
	{
		shanshuo_cd = 0;
	}
}
