/*
 * Shows the stock value from the youxi object's youxi_jiaoben on this object's TextMesh, prefixed
 * with X.
 */
using UnityEngine;
using System;
using System.Net.Sockets;
using Random = UnityEngine.Random;
using Boo.Lang;
[System.Serializable]
public class linshi : MonoBehaviour
{
	public int a;
	public youxi_jiaoben youxi;
	
	public  void Update() {
		a += 1;
		// Waits a few frames after Main resets a.
		if (a > 3) {
			((TextMesh)(this.GetComponent(typeof(TextMesh)))).text = "X" + youxi.fangkuaiyouxi.fangkuai_kucun;
		}
	}
	///运行程序
	public  void Main() {
		a = 0;
		youxi = (youxi_jiaoben)GameObject.Find("youxi").GetComponent("youxi_jiaoben");
	}
}
