/*
 * Checks the save component jilu_cundang against a real file in the test's temporary save folder:
 * values written with baocun come back in a second component, and a file that does not fit reports
 * no save and leaves every value at 2000.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class CundangTests : Changjing
{
    static jilu_cundang Cundang() => (jilu_cundang)new GameObject("cundang0").AddComponent(typeof(jilu_cundang));

    [Fact]
    public void A_save_written_is_read_back()
    {
        jilu_cundang xie = Cundang();
        xie.chushihua_duqu("/ceshi.txt", 4, 20);
        Assert.False(xie.youcundang);
        for (int i = 0; i < 20; i++) xie.shuju[i] = 1000 + i * 7;
        xie.baocun();

        jilu_cundang du = Cundang();
        du.chushihua_duqu("/ceshi.txt", 4, 20);
        Assert.True(du.youcundang);
        Assert.Equal(xie.shuju, du.shuju);
    }

    [Fact]
    public void A_save_of_the_wrong_length_gives_the_defaults()
    {
        File.WriteAllText(Path.Combine(cundang_mulu, "ceshi.txt"), "12345");
        jilu_cundang du = Cundang();
        du.chushihua_duqu("/ceshi.txt", 4, 20);
        Assert.False(du.youcundang);
        Assert.All(du.shuju, v => Assert.Equal(2000, v));
    }
}
