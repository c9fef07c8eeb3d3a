using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's scene is static, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on a fresh scene with a fresh temporary save folder.</summary>
public abstract class Changjing : IDisposable
{
	protected readonly string cundang_mulu;
	protected youxi_jiaoben youxi;

	protected Changjing()
	{
		cundang_mulu = Path.Combine(Path.GetTempPath(), "youxi_test_" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(cundang_mulu);
		Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", cundang_mulu);
		Host.Reset();
		UnityEngine.Random.InitState(1);
	}

	/// <summary>Builds the scene as the start does and runs the loading frames up to the start menu.</summary>
	protected void jiazai(bool kaifa_gongju = false)
	{
		Host.Reset();
		qidong.jianli_changjing(kaifa_gongju);
		Host.Frames(80);
		youxi = (youxi_jiaoben)GameObject.Find("youxi").GetComponent("youxi_jiaoben");
	}

	/// <summary>A fresh start on the same save folder, as a player starting the game again.</summary>
	protected void chongqi() => jiazai();

	protected GameObject wuti(string lujing)
	{
		GameObject w = Host.Find(lujing);
		Assert.True(w != null, "no active object: " + lujing);
		return w;
	}

	protected void dian(string lujing) => Host.Click(wuti(lujing), 0);
	protected void youjian(string lujing) => Host.Click(wuti(lujing), 1);
	protected void zhi(string lujing) => Host.Point(wuti(lujing));
	protected static void zhen(int n) => Host.Frames(n);

	/// <summary>What `show` prints for that part (or the whole screen).</summary>
	protected static string xianshi(string lujing = null) => string.Join("\n", Host.Show(lujing == null ? null : Host.Find(lujing)));

	protected static void meiyou_cuowu() => Assert.True(Host.Errors.Count == 0, string.Join("\n", Host.Errors.Take(5)));

	public void Dispose()
	{
		Host.Reset();
		try { Directory.Delete(cundang_mulu, true); } catch (IOException) { }
	}
}
