using System;
using UnityEngine;

/// <summary>
/// A helper unit, on the prefabs liaoji_zhiliao (healers) and liaoji_gongji (strikers) that youxi
/// keeps 20 of each, parked at local x -100000 under liaojilei. Sent, it stands at the local X, Y
/// given, acts when its frame count reaches 0 (a negative start is a wait), stays 30 frames more
/// and goes back. It stands still while the game is paused.
/// </summary>
[Serializable]
public class liaoji3_jiaoben : MonoBehaviour
{
	public youxi_jiaoben youxi;
	public bool cunzai;
	public int zhenshu;
	public float qiangdu;//伤害或治疗量
	public int zhiliaoduixiang;//治疗的角色, -1 攻击
	public float fanwei;//攻击范围

	public virtual void gongji(float X, float Y, int kongbaizhen, float gongjiqiangdu)
	{
		chuxian(X, Y, kongbaizhen, gongjiqiangdu, -1);
	}

	public virtual void zhiliao_xingwei(float X, float Y, int zhiliaoqiangdu, int zhiliaoduixiang)
	{
		chuxian(X, Y, 0, zhiliaoqiangdu, zhiliaoduixiang);
	}

	public virtual void chuxian(float X, float Y, int kaishizhen, float qiangdu, int zhiliaoduixiang)
	{
		transform.localPosition = new Vector3(X, Y, transform.localPosition.z);
		zhenshu = kaishizhen;
		this.qiangdu = qiangdu;
		this.zhiliaoduixiang = zhiliaoduixiang;
		cunzai = true;
	}

	/// <summary>
	/// A striker hurts every living enemy within fanwei of it (plus the enemy's size); a healer
	/// gives qiangdu hp to its character, with the heal text and effect.
	/// </summary>
	public virtual void xingdong()
	{
		if (zhiliaoduixiang < 0)
		{
			for (int i = 0; i < youxi.diren_shuliang; i++)
			{
				shuxing_jiaoben diren = (shuxing_jiaoben)youxi.diren[i].GetComponent(typeof(shuxing_jiaoben));
				if (diren.cunzai && diren.hp > 0 && new Vector3(diren.px() - transform.position.x, diren.py() - transform.position.y, 0).magnitude < fanwei + diren.daxiao)
					diren.shouji(qiangdu);
			}
			youxi.txkz.bofang(transform.position.x, transform.position.y, 3);
		}
		else
		{
			juese_jiaoben juese = youxi.p_shuxing[zhiliaoduixiang];
			juese.hp += qiangdu;
			juese.zhiliao_texiao_cd = 20;
			youxi.xianshi_dongtaiwenzi(juese.px(), juese.py(), "+" + Mathf.Floor(qiangdu), 70, new Color(0, 1, 0));
		}
	}

	public virtual void Update()
	{
		if (!cunzai || youxi.zanting) return;
		if (zhenshu == 0) xingdong();
		zhenshu++;
		if (zhenshu >= 30) xiaoshi();
	}

	public virtual void xiaoshi()
	{
		cunzai = false;
		Vector3 weizhi = transform.localPosition;
		weizhi.x = -100000;
		transform.localPosition = weizhi;
	}

	public virtual void Main()
	{
		youxi = (youxi_jiaoben)GameObject.Find("youxi").GetComponent("youxi_jiaoben");
		cunzai = false;
		fanwei = 150;
	}
}
