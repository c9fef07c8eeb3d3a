using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's scene is static, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on a fresh scene with a fresh temporary save folder.</summary>
public abstract class Changjing : IDisposable
{
    protected readonly string cundang_mulu;

    protected Changjing()
    {
        cundang_mulu = Path.Combine(Path.GetTempPath(), "youxi_test_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(cundang_mulu);
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", cundang_mulu);
        Host.Reset();
    }

    public void Dispose()
    {
        Host.Reset();
        try { Directory.Delete(cundang_mulu, true); } catch (IOException) { }
    }
}
