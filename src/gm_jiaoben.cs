/*
 * Turns single key presses into direct edits of the shared youxi_jiaoben state: granting items,
 * zeroing enemy or party hp, adding currency, emptying the backpack, cycling the language and
 * deleting the record. Main must run first, because it looks up the object named "youxi" and
 * caches its youxi_jiaoben component that every branch uses. Each frame Update checks the keys in
 * a fixed order and returns after the first one pressed, so at most one action runs per frame.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class gm_jiaoben : MonoBehaviour
{
	public youxi_jiaoben youxi;
	/// <summary>
	/// Unity's integer Random.Range excludes its upper bound, so adding 1 makes r2 reachable; r(1,
	/// 3) returns 1, 2 or 3.
	/// </summary>
	public virtual int r( int r1,  int r2)
	{
		return UnityEngine.Random.Range(r1, r2 + 1);
	}
	
	public virtual void Update()
	{
		if ( Input.GetKeyDown( KeyCode.Alpha1 ) )
		{
			youxi.zhuangbei.shiqu_jinbeibao( 100001 );
			return;
		}
		else
		{
			if ( Input.GetKeyDown( KeyCode.Alpha2 ) )
			{
				{
					// Loops over youxi.diren_shuliang entries and sets hp through a late-bound
					// property on each enemy's "shuxing_jiaoben" component, so a missing component
					// or property only fails at run time.
					for ( int i = 0; i < youxi.diren_shuliang; i ++)
					{
						RuntimeServices.SetProperty( youxi.diren[i].GetComponent( "shuxing_jiaoben" ), "hp", 0 );
					}
				}
				return;
			}
			else if ( Input.GetKeyDown( KeyCode.Alpha3 ) )
			{
				youxi.xingyu = youxi.xingyu + 10000000;
				return;
			}
			else
			{
				if ( Input.GetKeyDown( KeyCode.Alpha4 ) )
				{
					{
						// The bound is fixed at 4 rather than read from the array, so p_shuxing
						// needs at least four entries.
						for ( int i = 0; i < 4; i ++)
						{
							youxi.p_shuxing[i].hp = 0;
						}
					}
					return;
				}
				else
				{
					if ( Input.GetKeyDown( KeyCode.Alpha5 ) )
					{
						return;
					}
					else if ( Input.GetKeyDown( KeyCode.Alpha6 ) )
					{
						youxi.jinbi = youxi.jinbi + 2000000;
						return;
					}
					else if ( Input.GetKeyDown( KeyCode.Alpha9 ) )
					{
						youxi.zhuangbei.shiqu_jinbeibao( 200999 );
						youxi.zhuangbei.shiqu_jinbeibao( 200001 );
						youxi.zhuangbei.shiqu_jinbeibao( 200002 );
						youxi.zhuangbei.shiqu_jinbeibao( 200003 );
						youxi.zhuangbei.shiqu_jinbeibao( 200004 );
						youxi.zhuangbei.shiqu_jinbeibao( 200005 );
						youxi.zhuangbei.shiqu_jinbeibao( 201105 );
						youxi.zhuangbei.shiqu_jinbeibao( 201106 );
						youxi.zhuangbei.shiqu_jinbeibao( 202105 );
						youxi.zhuangbei.shiqu_jinbeibao( 202106 );
						youxi.zhuangbei.shiqu_jinbeibao( 203105 );
						youxi.zhuangbei.shiqu_jinbeibao( 203106 );
						youxi.zhuangbei.shiqu_jinbeibao( 204105 );
						youxi.zhuangbei.shiqu_jinbeibao( 204106 );
						youxi.zhuangbei.shiqu_jinbeibao( 200301 );
						youxi.zhuangbei.shiqu_jinbeibao( 200302 );
						youxi.zhuangbei.shiqu_jinbeibao( 200303 );
						return;
					}
					else if ( Input.GetKeyDown( KeyCode.F2 ) )
					{
						{
							// Clears every backpack slot id up to beibao_shuliang and resets the
							// current item count to 0.
							for ( int i = 0; i < youxi.zhuangbei.beibao_shuliang; i ++)
							{
								youxi.zhuangbei.beibao_id[i] = 0;
								youxi.zhuangbei.dangqian_beibao_shuliang = 0;
							}
						}
						return;
					}
					else if ( Input.GetKeyDown( KeyCode.F3 ) )
					{
						youxi.gk.heidong();
						return;
					}
					else
					{
						if ( Input.GetKeyDown( KeyCode.F4 ) )
						{
							return;
						}
						else if ( Input.GetKeyDown( KeyCode.F5 ) )
						{
							// Steps the language id through 0, 1, 2, 3, 4 and then back to 0; for
							// example, 4 becomes 5 and is reset to 0.
							youxi.yuyanid = youxi.yuyanid + 1;
							if ( youxi.yuyanid > 4 )
							{
								youxi.yuyanid = 0;
							}
							return;
						}
						else
						{
							if ( Input.GetKeyDown( KeyCode.F6 ) )
							{
								return;
							}
							else if ( Input.GetKeyDown( KeyCode.F7 ) )
							{
								return;
							}
							else if ( Input.GetKeyDown( KeyCode.F8 ) )
							{
								return;
							}
							else if ( Input.GetKeyDown( KeyCode.F9 ) )
							{
								youxi.zhuangbei.shuaxing_teshu_daoju();
								return;
							}
							else if ( Input.GetKeyDown( KeyCode.F10 ) )
							{
								// The item id passed to shiqu_jinbeibao comes from
								// youxi.suiji_teshu_daoju1.
								youxi.zhuangbei.shiqu_jinbeibao( youxi.suiji_teshu_daoju1() );
								return;
							}
							else if ( Input.GetKeyDown( KeyCode.Alpha0 ) )
							{
								youxi.jilu.shanchu();
								return;
							}
						}
					}
				}
			}
		}
	}
	
	public virtual void Main()
	{
		// Fails with a null reference if no object named "youxi" exists when Main runs.
		youxi = (youxi_jiaoben) GameObject.Find( "youxi" ).GetComponent( "youxi_jiaoben" );
	}
}
