using UnityEngine;

[System.Serializable]
public class xuanzhuan_jiaoben : MonoBehaviour {
	public float jiaodu_y;
	public float jiaodu_z;
	
	/// <summary>
	/// Speeds are in degrees per second; at jiaodu_y 90 and 60 fps each frame adds 1.5 degrees. Y
	/// is written back before z is read.
	/// </summary>
	public virtual void Update(  )
	{
		float xin_y;
		Vector3 jiaodu_1;
		float xin_z;
		Vector3 jiaodu_2;
		xin_y = (transform.localEulerAngles.y) + ((jiaodu_y * Time.deltaTime));
		jiaodu_1 = transform.localEulerAngles;
		jiaodu_1.y = xin_y;
		transform.localEulerAngles = jiaodu_1;
		xin_z = (transform.localEulerAngles.z) + ((jiaodu_z * Time.deltaTime));
		jiaodu_2 = transform.localEulerAngles;
		jiaodu_2.z = xin_z;
		transform.localEulerAngles = jiaodu_2;
	}

	public virtual void Main(  )
	{
	}
}
