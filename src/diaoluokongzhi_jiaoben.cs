using System;
using UnityEngine;

/// <summary>
/// Drops of killed enemies, on the scene object "diaoluokongzhi".
/// </summary>
[Serializable]
public class diaoluokongzhi_jiaoben : MonoBehaviour
{
	public youxi_jiaoben youxi;

	/// <summary>
	/// Turns an enemy's drop code into what it carries (its shuxing_jiaoben.diaoluo): 0 carries
	/// nothing, a code n above 0 a special item of guanka's tier n-1.
	/// </summary>
	public virtual int diaoluoguize(int diaoluo)
	{
		if (diaoluo <= 0) return 0;
		return youxi.gk.shengcheng_teshu_daoju_bianhao(diaoluo - 1);
	}

	/// <summary>
	/// A killed enemy's drop goes into the bag and its icon rises from where the enemy fell, as a
	/// drop on the skill map does (an effect with ai 78).
	/// </summary>
	public virtual void diaoluo_wupin(float X, float Y, int id)
	{
		youxi.zhuangbei.shiqu_jinbeibao(id);
		youxi.fashezidan(0, "texiao", "" + id, 0, 78, 200, X, Y, -1.1f, 1, 0, 360, 0, 0, 0, 0, 0, 0, 0, 50, 1, 0, 0, 0, 0, 0, 0, -1, 0, 0, "wu", 78, 0, 0, 0, 0, 1, 0, 0, 1);
	}

	/// <summary>
	/// Frees the drop icons still on the field.
	/// </summary>
	public virtual void qingchu()
	{
		for (int i = 0; i < youxi.texiao_shuliang; i++)
		{
			shuxing_jiaoben diaoluo = (shuxing_jiaoben)youxi.texiao[i].GetComponent(typeof(shuxing_jiaoben));
			if (diaoluo.cunzai && diaoluo.ai == 78) diaoluo.xiaoshi();
		}
	}

	public virtual void Main()
	{
		youxi = (youxi_jiaoben)GameObject.Find("youxi").GetComponent("youxi_jiaoben");
	}
}
