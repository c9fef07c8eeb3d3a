/*
 * Spawns visual effects at a point by effect id. Each matched id makes one or more calls to
 * youxi.fashezidan with the layer "texiao", a sprite name and a long fixed argument list. Many of
 * those arguments are randomized through r, so repeated plays differ. Composite ids come from uu,
 * which packs a group and an index into one number. Main must set youxi before bofang runs.
 */
using System;
using UnityEngine;

[Serializable]
public class texiaokongzhi_jiaoben : MonoBehaviour
{
	#region Fields
	public youxi_jiaoben youxi;
	#endregion/Fields

	#region Methodss
	/// <summary>
	/// Random.Range on ints excludes its upper bound, so adding 1 makes r2 inclusive: r(0, 360) can
	/// return 360. Calls such as r(-3, -7) pass the higher bound first and become Range(-3, -6).
	/// </summary>
	public virtual int r(int r1, int r2)
	{
		return UnityEngine.Random.Range(r1, r2 + 1);
	}

	[global::Boo.Lang.DuckTyped]
	public virtual object uu(object a, object b)
	{
		// Computes a * 10000 + b through the Boo runtime's operator dispatch, so it works on boxed
		// numbers of any numeric type. For example, uu(3, 2) yields 30002.
		return global::Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", global::Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", a, 10000), b);
	}

	/// <summary>
	/// id is an object, and it is compared through RuntimeServices.EqualityOperator, so a boxed
	/// numeric id such as 30002 matches uu(3, 2). The branches are tested in order, the first match
	/// wins, and an id that matches none does nothing.
	/// </summary>
	public virtual void bofang(float x, float y, object id)
	{
		// Id 10001 (uu(1, 1)) emits two layered effects, chusheng1_1 and chusheng1_2, from the
		// same point with independent random angles.
		if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(id, uu(1, 1)))
		{
			youxi.fashezidan(1, "texiao", "chusheng1_1", 0, 0, 15, x, y, 0, 1, r(0, 360), 360, 0, 1.0f, 0, 0, 0, 0, 0, 1, 1, 25, 0, 0, 0, 10000, 1, -1, 0, 0, "wu", 0, 0, 0, 0, 0, 1, 20, 0, 0);
			youxi.fashezidan(1, "texiao", "chusheng1_2", 0, 0, 30, x, y, 0, 1, r(0, 360), 360, 0, 1.0f, 0, 0, 0, 0, 0, 1, 1, 15, 0, 0, 0, 10000, 1, -1, 0, 0, "wu", 0, 0, 0, 0, 0, 1, 150, 0, 0);
		}
		else if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(id, 19))
		{
			// Id 19 makes four fengye calls. They differ in the tenth argument (5, 3, 5, 2), and
			// each call draws its own random values, so no two leaves match.
			youxi.fashezidan(1, "texiao", "fengye", 0, 0, 100, x, y, 0, 5, r(0, 360), 360, 0, 20, r(-3, -7) * 0.1f, r(-1, 2), 0, 0, 0, r(150, 250), r(150, 250), r(-1, -10), 0, 0, 0, 10000, 1, -1, 0, 0, "wu", 0, r(-1, 2), 0, 0, 0, 1, r(50, 250), 0, 5);
			youxi.fashezidan(1, "texiao", "fengye", 0, 0, 100, x, y, 0, 3, r(0, 360), 360, 0, 20, r(-3, -7) * 0.1f, r(-1, 2), 0, 0, 0, r(150, 250), r(150, 250), r(-1, -10), 0, 0, 0, 10000, 1, -1, 0, 0, "wu", 0, r(-1, 2), 0, 0, 0, 1, r(50, 250), 0, 5);
			youxi.fashezidan(1, "texiao", "fengye", 0, 0, 100, x, y, 0, 5, r(0, 360), 360, 0, 20, r(-3, -7) * 0.1f, r(-1, 2), 0, 0, 0, r(150, 250), r(150, 250), r(-1, -10), 0, 0, 0, 10000, 1, -1, 0, 0, "wu", 0, r(-1, 2), 0, 0, 0, 1, r(50, 250), 0, 5);
			youxi.fashezidan(1, "texiao", "fengye", 0, 0, 100, x, y, 0, 2, r(0, 360), 360, 0, 20, r(-3, -7) * 0.1f, r(-1, 2), 0, 0, 0, r(150, 250), r(150, 250), r(-1, -10), 0, 0, 0, 10000, 1, -1, 0, 0, "wu", 0, r(-1, 2), 0, 0, 0, 1, r(50, 250), 0, 5);
		}
		else if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(id, 20))
		{
			// Id 20 makes five yinghua calls. The tenth argument shrinks from 21 through 11, 11
			// and 7 to 3, and the random ranges narrow with it.
			youxi.fashezidan(1, "texiao", "yinghua", 0, 0, 150, x, y, 0, 21, 360, 360, 0, 25, -0.5f, r(1, 3), 0, 0, 0, r(200, 300), r(200, 300), r(- 5, -10), 0, 0, 0, 10000, 1, -1, 0, 0, "wu", 0, r(3, 5), 0, 0, 0, 1, r(100, 250), 0, 5);
			youxi.fashezidan(1, "texiao", "yinghua", 0, 0, 150, x, y, 0, 11, 360, 360, 0, 20, -0.5f, r(1, 3), 0, 0, 0, r(200, 250), r(200, 250), r(- 5, -10), 0, 0, 0, 10000, 1, -1, 0, 0, "wu", 0, r(3, 5), 0, 0, 0, 1, r(100, 250), 0, 5);
			youxi.fashezidan(1, "texiao", "yinghua", 0, 0, 150, x, y, 0, 11, 360, 360, 0, 20, -0.5f, r(1, 3), 0, 0, 0, r(150, 200), r(150, 200), r(- 5, -10), 0, 0, 0, 10000, 1, -1, 0, 0, "wu", 0, r(3, 5), 0, 0, 0, 1, r(100, 250), 0, 5);
			youxi.fashezidan(1, "texiao", "yinghua", 0, 0, 150, x, y, 0, 7, 360, 360, 0, 15, -0.1f, r(-1, 2), 0, 0, 0, r(100, 200), r(100, 200), r(- 1, -5), 0, 0, 0, 10000, 1, -1, 0, 0, "wu", 0, r(1, 3), 0, 0, 0, 1, r(50, 250), 0, 5);
			youxi.fashezidan(1, "texiao", "yinghua", 0, 0, 150, x, y, 0, 3, 360, 360, 0, 10, -0.1f, r(-1, 2), 0, 0, 0, r(50, 150), r(50, 150), r(- 1, -5), 0, 0, 0, 10000, 1, -1, 0, 0, "wu", 0, r(1, 5), 0, 0, 0, 1, r(50, 250), 0, 5);
		}
		else if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(id, 3))
		{
			// Id 3 combines two hongquan calls, one biequan call and three fengye calls, all with
			// a fixed 15 in the sixth argument.
			youxi.fashezidan(1, "texiao", "hongquan", 0, 0, 15, x, y, 0, 1, r(350, 360), 360, 0, 0, 0, 0, 0, 0, 0, 30, 30, 25, 0, 0, 0, 10000, 1, -1, 0, 0, "wu", 0, 0, 0, 0, 0, 1, r(20, 50), 0, 0);
			youxi.fashezidan(1, "texiao", "hongquan", 0, 0, 15, x, y, 0, 1, r(300, 340), 360, 0, 1, 0, 0, 0, 0, 0, 30, 0, 20, 0, 0, 0, 10000, 1, -1, 0, 0, "wu", 0, 0, 0, 0, 0, 1, r(20, 40), 0, 0);
			youxi.fashezidan(1, "texiao", "biequan", 0, 0, 15, x, y, 0, 1, 360, 360, 0, 0, 0, r(-1, 1), 0, 0, 0, 100, 100, 25, 0, 0, 0, 10000, 1, -1, 0, 0, "wu", 0, 0, 0, 0, 0, 1, r(50, 80), 0, 0);
			youxi.fashezidan(1, "texiao", "fengye", 0, 0, 15, x, y, 0, 5, r(0, 360), 360, 0, 10, r(-3, -7) * 0.1f, r(-1, 2), 0, 0, 0, r(30, 60), r(30, 60), r(- 1, -3), 0, 0, 0, 10000, 1, -1, 0, 0, "wu", 0, 0, 0, 0, 0, 1, r(50, 100), 0, 10);
			youxi.fashezidan(1, "texiao", "fengye", 0, 0, 15, x, y, 0, 3, r(0, 360), 360, 0, 15, r(-3, -5) * 0.1f, r(-1, 2), 0, 0, 0, r(30, 60), r(30, 60), r(- 1, -3), 0, 0, 0, 10000, 1, -1, 0, 0, "wu", 0, r(-1, 2), 0, 0, 0, 1, r(50, 100), 0, 5);
			youxi.fashezidan(1, "texiao", "fengye", 0, 0, 15, x, y, 0, 4, r(0, 360), 360, 0, 10, r(-2, -4) * 0.1f, r(-1, 2), 0, 0, 0, r(30, 60), r(30, 60), r(- 1, -3), 0, 0, 0, 10000, 1, -1, 0, 0, "wu", 0, 0, 0, 0, 0, 1, r(50, 100), 0, 10);
		}
		else if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(id, uu(3, 1)))
			youxi.fashezidan(1, "texiao", "shouji1_1", 0, 0, 15, x, y - 20, 0, 1, r(1, 360), 360, 0, 10, -1, r(-10, 10) * 0.1f, 0, 0, 0, 3, 3, 25, 0, 0, 0, 1, 1, -1, 0, 0, "wu", 1, r(-10, 10) * 0.1f, 0, 0, 0, 1, 0, 0, 10);
		else if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(id, uu(3, 2)))
			youxi.fashezidan(1, "texiao", "shouji1_2", 0, 0, 3, x + r(-10, 10), y + r(-10, 10), 0, 1, r(1, 360), 360, 0, 0, 0, 0, 0, 0, 0, r(50, 100), 1, 30, 0, 0, 0, 1, 1, -1, 0, 0, "wu", 1, 0, 0, 0, 0, 1, 5, 0, 10);
		else if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(id, uu(3, 3)))
			youxi.fashezidan(1, "texiao", "shouji1_3", 0, 0, 7, x + r(-10, 10), y + r(-10, 10), 0, 1, r(0, 360), 360, 0, 0, 0, 0, 0, 0, 0, 5, 1, 25, 0, 0, 0, 1, 1, -1, 0, 0, "wu", 1, r(-10, 10) * 0.1f, 0, 0, 0, 1, r(5, 15), 0, 5);
		else if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(id, uu(3, 4)))
			youxi.fashezidan(1, "texiao", "shouji1_4", 0, 0, 3, x + r(-10, 10), y + r(-10, 10), 0, 1, r(1, 360), 360, 0, 0, 0, 0, 0, 0, 0, r(50, 100), 1, 30, 0, 0, 0, 1, 1, -1, 0, 0, "wu", 1, 0, 0, 0, 0, 1, 5, 0, 10);
		else if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(id, uu(3, 5)))
			youxi.fashezidan(1, "texiao", "shouji1_5", 0, 0, 5, x + r(-10, 10), y + r(-10, 10), 0, 1, r(1, 360), 360, 0, 0, 0, 0, 0, 0, 0, r(30, 80), 1, 20, 0, 0, 0, 1, 1, -1, 0, 0, "wu", 1, 0, 0, 0, 0, 1, 5, 0, 10);
		else if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(id, uu(3, 6)))
			youxi.fashezidan(1, "texiao", "shouji1_6", 0, 0, 3, x + r(-10, 10), y + r(-10, 10), 0, 1, r(1, 360), 360, 0, 0, 0, 0, 0, 0, 0, r(50, 100), 1, 35, 0, 0, 0, 1, 1, -1, 0, 0, "wu", 1, 0, 0, 0, 0, 1, 5, 0, 10);
		else if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(id, uu(4, 1)))
			youxi.fashezidan(1, "texiao", "danmusiwang", 0, 0, 8, x, y, 0, 1, r(0, 360), 360, 0, 0, 0, 0, 0, 0, 0, 1, 1, r(9, 12), 0, 0, 0, 1, 1, -1, 0, 0, "wu", 1, 0, 0, 0, 0, 1, r(1, 4), 0, 0);
		else if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(id, uu(5, 1)))
			youxi.fashezidan(1, "texiao", "wu", 0, 10, 12, x, y, 0, 1, r(0, 360), 0, 0, 0, 0, 0, 0, 0, 0, 100, 1, 0, 0, 0, 2, 20, 0, -1, 0, 0, "wu", 0, 0, 0, 0, 0, 1, 0, 0, 0);
		else if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(id, uu(6, 1)))
			youxi.fashezidan(1, "texiao", "wu", 0, 11, 35, x, y, 0, 1, r(0, 360), 0, 0, 0, 0, 0, 0, 0, 0, 300, 1, 0, 0, 0, 2, 20, 0, -1, 0, 0, "wu", 0, 0, 0, 0, 0, 1, 0, 0, 0);
		else if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(id, uu(7, 1)))
			youxi.fashezidan(1, "texiao", "wu", 0, 12, 12, x + r(-20, 20), y + r(-50, 30), 0, 1, r(0, 360), 0, 0, 0, 0, 0, 0, 0, 0, 100, 1, 0, 0, 0, 2, 20, 0, -1, 0, 0, "wu", 0, 0, 0, 0, 0, 1, 0, 0, 0);
		else if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(id, uu(8, 1)))
			youxi.fashezidan(1, "texiao", "wu", 0, 13, 6, x, y, 0, 1, r(0, 360), 0, 0, 0, 0, 0, 0, 0, 0, 100, 1, 0, 0, 0, 2, 20, 0, -1, 0, 0, "wu", 0, 0, 0, 0, 0, 1, 0, 0, 0);
	}
	#endregion/Methodss

	#region MonoBehaviourss
	public virtual void Main()
	{
		youxi = ((youxi_jiaoben)UnityEngine.GameObject.Find("youxi").GetComponent("youxi_jiaoben"));
	}
	#endregion/MonoBehaviourss
}
