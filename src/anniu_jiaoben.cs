/*
 * Keeps a set of string fields and counters for a button script. In Main it looks up the scene
 * object named youxi and sets xuanzhongshanshuo to 15, cd to 50 and jihuo to true.
 */
using System;
using UnityEngine;

[Serializable]
public class anniu_jiaoben : MonoBehaviour
{
	#region Fields
	public youxi_jiaoben youxi;
	public int xuanzhongshanshuo;
	public string shang;
	public string xia;
	public string zuo;
	public string you;
	public string queding;
	public string quxiao;
	public int cd;
	public bool jihuo;
	#endregion/Fields

	#region Methodss
	public virtual void chushihua()
	{
	}
	#endregion/Methodss

	#region MonoBehaviourss
	public virtual void Main()
	{
		// GameObject.Find returns null when no object is named youxi, and GetComponent on that
		// null throws, so the scene must contain it.
		youxi = ((youxi_jiaoben)UnityEngine.GameObject.Find("youxi").GetComponent("youxi_jiaoben"));
		xuanzhongshanshuo = 15;
		cd = 50;
		jihuo = true;
	}
	#endregion/MonoBehaviourss
}
