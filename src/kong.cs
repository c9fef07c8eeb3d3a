using UnityEngine;

/// <summary>
/// Empty component; its Main does nothing.
/// </summary>
[System.Serializable]
public class kong : MonoBehaviour
{
    // Use this for initialization
    public virtual void Main ()
    {
    }
}
