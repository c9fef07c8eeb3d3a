/*
 * Plays voiced lines for enemies during battle through this object's AudioSource, using a priority
 * number so that a weaker request cannot cut off a stronger line that is still playing. When the
 * source falls silent, Update calls direnshuohua, which counts down shuohua_cd and then picks a
 * random living enemy, shows that enemy's speaker mesh and plays a random numbered line. Pausing
 * is handled by saving the pitch and setting it to 0, then restoring the saved pitch on resume.
 * When a line started by direnshuohua passes 95% of its length, one black block is spawned in
 * fangkuaiyouxi.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class guaiwuduihua_jiaoben : MonoBehaviour
{
	public youxi_jiaoben youxi;
	/// <summary>
	/// Selects the voice subfolder; language ids above 2 fall back to folder 1.
	/// </summary>
	public int teshu_yuyan;
	/// <summary>
	/// Priority of the line currently playing; 0 means none, so any priority of 1 or more may play.
	/// </summary>
	public int zhuangtai;
	/// <summary>
	/// Set to 1 for lines started by direnshuohua, allowing a single black-block spawn near the end
	/// of the line.
	/// </summary>
	public int keshuachu;
	/// <summary>
	/// Pitch saved when pausing, so it can be restored on resume.
	/// </summary>
	public float dangqian_yuyinsudu;
	public int ls;
	/// <summary>
	/// Frames left before the next random enemy line; it is held at 300 while audio plays.
	/// </summary>
	public int shuohua_cd;
	public int shuohua_diren_bianhao;
	
	public virtual int r( int r1,  int r2)
	{
		return UnityEngine.Random.Range(r1, r2 + 1);
	}
	
	public virtual bool bofang_yinxiao( string wenjianming,  int youxianjibie,  bool xianshi_zimu)
	{
		teshu_yuyan = youxi.yuyanid;
		// A priority-2 request cancels any pending black-block spawn, even when that request is
		// then rejected.
		if ( youxianjibie == 2 )
		{
			keshuachu = 0;
		}
		// The request plays only when its priority is strictly greater than the current one; it
		// returns true if playback started and false otherwise.
		if ( youxianjibie > zhuangtai )
		{
			if ( xianshi_zimu )
			{
				youxi.zhuangbei.xianshi_duihua_zimu( wenjianming );
			}
			if ( youxi.yuyanid > 2 )
			{
				teshu_yuyan = 1;
			}
			// When the flag is not 1, the clip still plays at volume 0, so subtitles, the
			// isPlaying checks and the 95% timing keep working.
			if ( youxi.jilu.jilu_guaiwuyuyin_guanbi == 1 )
			{
				if ( teshu_yuyan == 0 )
				{
					((AudioSource) GetComponent( typeof(AudioSource) )).pitch = 1.4f;
					((AudioSource) GetComponent( typeof(AudioSource) )).volume = 0.7f;
				}
				else if ( teshu_yuyan == 1 )
				{
					((AudioSource) GetComponent( typeof(AudioSource) )).pitch = 1.5f;
					((AudioSource) GetComponent( typeof(AudioSource) )).volume = 1.0f;
				}
				else if ( teshu_yuyan == 2 )
				{
					((AudioSource) GetComponent( typeof(AudioSource) )).pitch = 1.5f;
					((AudioSource) GetComponent( typeof(AudioSource) )).volume = 1.0f;
				}
			}
			else
			{
				((AudioSource) GetComponent( typeof(AudioSource) )).pitch = 1.5f;
				((AudioSource) GetComponent( typeof(AudioSource) )).volume = 0;
			}
			((AudioSource) GetComponent( typeof(AudioSource) )).clip = (AudioClip) Resources.Load( "yinxiao/guaiwuduihua/" + teshu_yuyan + "/" + wenjianming, typeof(AudioClip) );
			((AudioSource) GetComponent( typeof(AudioSource) )).Play();
			// Recording the priority is what blocks equal or lower requests until Update resets
			// zhuangtai to 0.
			zhuangtai = youxianjibie;
			return true;
		}
		return false;
	}
	
	public virtual void Update()
	{
		if ( youxi.zanting )
		{
			// Saving only while pitch is nonzero keeps later paused frames from overwriting the
			// saved value with 0.
			if ( ((AudioSource) GetComponent( typeof(AudioSource) )).pitch != 0 )
			{
				dangqian_yuyinsudu = ((AudioSource) GetComponent( typeof(AudioSource) )).pitch;
				((AudioSource) GetComponent( typeof(AudioSource) )).pitch = 0;
			}
		}
		else
		{
			if ( ((AudioSource) GetComponent( typeof(AudioSource) )).pitch == 0 )
			{
				((AudioSource) GetComponent( typeof(AudioSource) )).pitch = dangqian_yuyinsudu;
			}
			if ( !((AudioSource) GetComponent( typeof(AudioSource) )).isPlaying )
			{
				direnshuohua();
			}
			// If direnshuohua started nothing, the last speaker's mesh is hidden and the priority
			// is reset to 0.
			if ( !((AudioSource) GetComponent( typeof(AudioSource) )).isPlaying )
			{
				RuntimeServices.SetProperty( UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(youxi.diren[shuohua_diren_bianhao].GetComponent( "shuxing_jiaoben" ), "direnlaba"), "GetComponent", (new object[] {
					typeof(MeshRenderer)
				}), typeof(MonoBehaviour)), "enabled", false );
				zhuangtai = 0;
				youxi.zhuangbei.diren_duihua_cd = -1000;
			}
			else
			{
				// While a line plays, the countdown is pinned, so about 300 silent frames must
				// pass after each line before the next one.
				shuohua_cd = 300;
			}
			// The condition is true once time / length is above 0.95; for a 2 s clip this is after
			// 1.9 s. Clearing keshuachu makes it fire once per line.
			if ( ((AudioSource) GetComponent( typeof(AudioSource) )).clip != null && !((((AudioSource) GetComponent( typeof(AudioSource) )).time / ((AudioSource) GetComponent( typeof(AudioSource) )).clip.length) <= 0.95f) && keshuachu >= 1 )
			{
				youxi.fangkuaiyouxi.shuachu_heifangkuai();
				keshuachu = 0;
			}
		}
	}
	
	public virtual void tuichu_zhandou()
	{
		// Clearing the clip also stops the 95% check, which requires a non-null clip.
		shuohua_cd = 100;
		((AudioSource) GetComponent( typeof(AudioSource) )).Stop();
		((AudioSource) GetComponent( typeof(AudioSource) )).clip = null;
	}
	
	public virtual void ceshiyong()
	{
		if ( !((AudioSource) GetComponent( typeof(AudioSource) )).isPlaying )
		{
			// Increments before loading, so the first call after Main (ls = 1) plays
			// "sanxiao_zabing1_2". The path used here has no language subfolder.
			ls++;
			((AudioSource) GetComponent( typeof(AudioSource) )).clip = (AudioClip) Resources.Load( "yinxiao/guaiwuduihua/" + "sanxiao_zabing1_" + ls, typeof(AudioClip) );
			((AudioSource) GetComponent( typeof(AudioSource) )).Play();
			youxi.zhuangbei.xianshi_duihua_zimu( "sanxiao_zabing1_" + ls );
		}
	}
	
	public virtual void direnshuohua()
	{
		// Runs only on frames when nothing is playing.
		shuohua_cd--;
		if ( shuohua_cd < 0 )
		{
			if ( youxi.diren_dangqianshuliang <= 0 )
			{
				return;
			}
			int suiji = r( 0, youxi.diren_dangqianshuliang - 1 );
			{
				// Scans circularly starting at the slot after the random pick. With 3 enemies and
				// suiji = 2 it checks 0, 1 and then 2, and takes the first whose "cunzai" is true.
				for ( int i = 0; i < youxi.diren_dangqianshuliang; i ++)
				{
					suiji++;
					if ( suiji >= youxi.diren_dangqianshuliang )
					{
						suiji = 0;
					}
					if ( RuntimeServices.ToBool( UnityRuntimeServices.GetProperty(youxi.diren[suiji].GetComponent( "shuxing_jiaoben" ), "cunzai") ) )
					{
						RuntimeServices.SetProperty( UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(youxi.diren[suiji].GetComponent( "shuxing_jiaoben" ), "direnlaba"), "GetComponent", (new object[] {
							typeof(MeshRenderer)
						}), typeof(MonoBehaviour)), "enabled", true );
						shuohua_cd = 300;
						keshuachu = 1;
						// Uses priority 1, so it never interrupts a line that is already playing,
						// and picks a random line from 1 to 131 inclusive.
						bofang_yinxiao( ("sanxiao_zabing1_" + r( 1, 131 )), 1, true );
						shuohua_diren_bianhao = suiji;
						// If no enemy exists, shuohua_cd stays negative and the scan is retried on
						// the next silent frame.
						break;
					}
				}
			}
		}
	}
	
	public virtual void Main()
	{
		youxi = (youxi_jiaoben) GameObject.Find( "youxi" ).GetComponent( "youxi_jiaoben" );
		ls = 1;
		// Makes the first enemy line wait about 100 silent frames.
		shuohua_cd = 100;
	}
}
