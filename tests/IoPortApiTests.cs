/*
 * Checks the static port API: opening a missing path fails with an error text, and a temporary
 * text file of records feeds value reads and receives the written records.
 */
using System.IO;
using Xunit;
using static ioportnet.IoPortApi;

public class IoPortApiTests
{
    [Fact]
    public void OpenFails()
    {
        Assert.False(Open("/no"));
        Assert.Equal("cannot open /no", Err());
    }

    [Fact]
    public void UsesPort()
    {
        var f = Path.GetTempFileName();
        File.WriteAllText(f, "dim16 1 3 1\nlim16 2 4 1\nacm3p 1 2 2.5\nacm3c 1 2 3\ndccim6b 3 0 4\nrgbim 1 5 7\n");
        Assert.True(Open(f) && Update("dim16", 1) && dim16Val(1, 3) && lim16Val(2, 4) && !dim16Val(1, 2));
        Assert.Equal(new[] { 2.5, 3, 4, 7 }, new[] { acm3pVal(1, 2), acm3cVal(1, 2), dccim6bVal(3), rgbimVal(1, 1, 2) });
        dom16Val(2, 5, true);
        SetRgbDisplayColor(1, 'R');
        Close();
        // The colour 'R' shows up as 82, its character code, in the last field.
        Assert.EndsWith("dom16 2 5 1\nrgbdm 1 0 82\n", File.ReadAllText(f));
    }
}
