using System;
using UnityEngine;

/// <summary>
/// Achievements, on the scene object "chengjiu"; youxi_jiaoben only keeps a reference to it.
/// </summary>
[Serializable]
public class chengjiu_jiaoben : MonoBehaviour
{
}
