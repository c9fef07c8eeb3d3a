/*
 * Spins the object about its local y and z axes at jiaodu_y and jiaodu_z degrees per second. For
 * example, 90 at 60 frames per second adds 1.5 degrees per frame.
 */
using UnityEngine;

[System.Serializable]
public class xuanzhuan_jiaoben : MonoBehaviour {
	public float jiaodu_y;
	public float jiaodu_z;
	
	public virtual void Update(  )
	{
		Vector3 jiaodu = transform.localEulerAngles;
		jiaodu.y = transform.localEulerAngles.y + jiaodu_y * Time.deltaTime;
		transform.localEulerAngles = jiaodu;
		jiaodu = transform.localEulerAngles;
		jiaodu.z = transform.localEulerAngles.z + jiaodu_z * Time.deltaTime;
		transform.localEulerAngles = jiaodu;
	}

	public virtual void Main(  )
	{
	}
}
