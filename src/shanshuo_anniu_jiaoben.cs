/*
 * Keeps a youxi_jiaoben link and a float counter that Main zeroes.
 */
using UnityEngine;

[System.Serializable]
public class shanshuo_anniu_jiaoben : MonoBehaviour {
	public youxi_jiaoben youxi;
	public float shanshuo_cd;
	
	public virtual void Main(  )
	{
		shanshuo_cd = 0;
	}
}
