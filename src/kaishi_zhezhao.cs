/*
 * Holds a frame counter, shijian, which Main sets to 0.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class kaishi_zhezhao : MonoBehaviour
{
	public int shijian;
	
	public virtual void Main()
	{
		shijian = 0;
	}
}
