/*
 * Checks ADSManager through Program.Load against the console output of the Appodeal stub. Capture
 * redirects Console and stores the GDPR result before each Load, since Start reads that value.
 * Console, PlayerPrefs and Instance are static, so state carries over between loads.
 */
using System;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

public class ADSManagerTests
{
    private static StringWriter Capture(int gdprResult)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        PlayerPrefs.SetInt("result_gdpr", gdprResult);
        return output;
    }

    [Fact]
    public void StartInitializesAdsWithStoredConsent()
    {
        var output = Capture(2);
        Program.Load("key");
        // 7 is INTERSTITIAL 1, BANNER_BOTTOM 2 and REWARDED_VIDEO 4 combined; a stored result of 2
        // gives no consent, and 1 gives consent.
        Assert.Contains("Appodeal: app key, ad types 7, consent False", output.ToString());

        output = Capture(1);
        Application.targetFrameRate = 0;
        var ads = Program.Load("key");
        Assert.Contains("consent True", output.ToString());
        Assert.Same(ads, ADSManager.Instance);
        Assert.Equal(60, Application.targetFrameRate);
        Assert.True(ads.IntercitialReady && ads.RewardReady);
    }

    [Fact]
    public void ShowRewardRunsCallbackOnceVideoEnds()
    {
        var watched = new ManualResetEventSlim();
        Program.Load("key").ShowReward(() => { watched.Set(); return null; });
        // The callback arrives asynchronously, so the test waits up to five seconds.
        Assert.True(watched.Wait(5000));
    }

    [Fact]
    public void ShowIntecticialShowsInterstitial()
    {
        var output = Capture(1);
        Program.Load("key").ShowIntecticial();
        Assert.Contains("Appodeal: showing ad type 1", output.ToString());
    }
}
