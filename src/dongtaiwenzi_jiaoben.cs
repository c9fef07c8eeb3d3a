using System;
using UnityEngine;

/// <summary>
/// A floating text (damage, heal, MISS, coins) on the pooled copies of the scene object
/// "dongtaiwenzi": it rises by a fiftieth of its size a frame and fades out over 60 frames, also
/// while the game is paused, then frees itself.
/// </summary>
[Serializable]
public class dongtaiwenzi_jiaoben : MonoBehaviour
{
	public TextMesh wenzi;
	public bool dongtaiwenzi_cunzai;
	public int zhenshu;
	public float daxiao;
	public Color yanse;

	public virtual void chushihuadongtaiwenzi(float X, float Y, string neirong, float daxiao, Color yanse)
	{
		transform.position = new Vector3(X, Y, transform.position.z);
		transform.localScale = new Vector3(daxiao, daxiao, daxiao);
		wenzi.text = neirong;
		wenzi.color = yanse;
		this.daxiao = daxiao;
		this.yanse = yanse;
		zhenshu = 0;
		dongtaiwenzi_cunzai = true;
	}

	public virtual void Update()
	{
		if (!dongtaiwenzi_cunzai) return;
		zhenshu++;
		Vector3 weizhi = transform.position;
		weizhi.y += daxiao * 0.02f;
		transform.position = weizhi;
		yanse.a = 1 - zhenshu / 60f;
		wenzi.color = yanse;
		if (zhenshu >= 60) dongtaiwenzi_xiaoshi();
	}

	public virtual void dongtaiwenzi_xiaoshi()
	{
		dongtaiwenzi_cunzai = false;
		wenzi.text = "";
		transform.position = new Vector3(31110, 21110, 0);
	}

	public virtual void Main()
	{
		wenzi = (TextMesh)GetComponent(typeof(TextMesh));
		dongtaiwenzi_cunzai = false;
		wenzi.text = "";
	}
}
