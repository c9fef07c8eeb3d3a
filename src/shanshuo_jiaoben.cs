/*
 * Main finds the scene object named youxi, caches its youxi_jiaoben component and zeroes
 * shanshuo_cd.
 */
using UnityEngine;

[System.Serializable]
public class shanshuo_jiaoben : MonoBehaviour {
	public youxi_jiaoben youxi;
	public float shanshuo_cd;
	
	public virtual void Main(  )
	{
		youxi = (youxi_jiaoben)(GameObject.Find("youxi").GetComponent("youxi_jiaoben"));
		shanshuo_cd = 0;
	}
}
