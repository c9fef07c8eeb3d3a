using System;
using UnityEngine;

/// <summary>
/// The gun carriage on a rolling graphic (shuxing_jiaoben.paokou): its wheels, which
/// shuxing_jiaoben.lunzi_zhuandong turns.
/// </summary>
[Serializable]
public class paokou_jiaoben : MonoBehaviour
{
	public GameObject[] lunzi;//轮子
}
