/*
 * Defines a MonoBehaviour whose Main method has an empty body.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class fangpojie_jiaoben : MonoBehaviour
{
	public virtual void Main()
	{
		
	}
}
