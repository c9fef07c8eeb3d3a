using System;
using UnityEngine;

/// <summary>
/// A material holder, on the scene objects caizhi_fangkuai, caizhi_jineng, caizhi_texiao,
/// caizhi_diaoluo and caizhi_daoju; the scripts that find them only keep the reference.
/// </summary>
[Serializable]
public class caizhi_jiaoben : MonoBehaviour
{
}
