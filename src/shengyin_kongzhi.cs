using System;
using UnityEngine;

/// <summary>
/// Sound control on the scene object "shengyin"; juese_jiaoben and shuxing_jiaoben only keep a
/// reference to it.
/// </summary>
[Serializable]
public class shengyin_kongzhi : MonoBehaviour
{
}
