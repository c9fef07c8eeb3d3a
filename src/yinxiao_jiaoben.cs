/*
 * Plays one sound effect on a reusable object. chushihua must run first to cache the AudioSource.
 * chushihua_bofang then activates the object, loads yinxiao/<name>, sets volume, pitch and
 * position, and plays the clip. FixedUpdate moves the object with shangji while the clip plays and
 * deactivates it when playback ends.
 */
using UnityEngine;

[System.Serializable]
public class yinxiao_jiaoben : MonoBehaviour {
	public youxi_jiaoben youxi;
	public AudioSource a;
	public GameObject shangji;
	
	public virtual void chushihua(  )
	{
		a = (AudioSource)gameObject.GetComponent(typeof(AudioSource));
	}

	public virtual void chushihua_bofang( string yinxiao_mingzi, float yinliang, float sulv, GameObject shangji, Vector3 weizhi )
	{
		gameObject.SetActive(true);
		a.clip = (AudioClip)Resources.Load("yinxiao/" + yinxiao_mingzi, typeof(AudioClip));
		a.volume = yinliang;
		a.pitch = sulv;
		this.shangji = shangji;
		transform.position = weizhi;
		a.Play();
	}

	public virtual void FixedUpdate(  )
	{
		if ( a.isPlaying == false )
		{
			xiaoshi();
		}
		else if ( shangji != null )
		{
			transform.position = shangji.transform.position;
		}
	}

	public virtual void xiaoshi(  )
	{
		gameObject.SetActive(false);
		a.Stop();
		a.clip = null;
	}

	public virtual void Main(  )
	{
	}
}
