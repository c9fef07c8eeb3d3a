using System;
using UnityEngine;
using Platform;

/// <summary>
/// Object "paihang": the endless mode's leaderboard on the platform.
/// </summary>
[Serializable]
public class paihang_jiaoben : MonoBehaviour
{
	//玩家排名, 0 = 未上榜
	public int paihangmingci;

	/// <summary>
	/// Sends the best endless score; the board keeps the player's best and answers the rank.
	/// </summary>
	public virtual void kaishipaiming(int fenshu)
	{
		paihangmingci = new Leaderboard("wuxian_moshi").UploadScore(fenshu);
	}
}
