using org.roid.sharp;
using Xunit;

[Collection("Engine")]
public class GameTests
{
    [Theory]
    [InlineData(2, 120, 280)]
    [InlineData(3, 220, 380)]
    [InlineData(6, 320, 480)]
    [InlineData(1, 1000, 1000)]
    public void ShowAdAsksForAnInterstitialByItsChance(int num, int low, int high)
    {
        ILBridge.Calls.Clear();
        for (int i = 0; i < 1000; i++)
            GGManager.showAD(num);
        Assert.InRange(ILBridge.Calls.Count, low, high);
    }

    [Fact]
    public void GetwudianAsksTheBridgeOnceAndKeepsItsFlag()
    {
        ILBridge.Calls.Clear();
        ILBridge.MediaFlag = 7;
        GGManager.isFirst = true;
        GGManager.getwudian();
        GGManager.getwudian();
        Assert.Equal("getMediaFlag", Assert.Single(ILBridge.Calls));
        Assert.Equal(7, GGManager.wudian);
    }

    [Fact]
    public void ShowBannerAsksForABanner()
    {
        ILBridge.Calls.Clear();
        GGManager.showBanner();
        Assert.Equal("mediaLoadBanner", Assert.Single(ILBridge.Calls));
    }
}
