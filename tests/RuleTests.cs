/*
 * Checks the rules the jobs depend on: which ad service Pause falls back to, how ADSUNLOCK
 * silences the ads, where police stop, and how finishing late lowers the star count. Each test
 * starts from the fresh main menu that Play sets up.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>The rules the jobs rest on.</summary>
public class RuleTests : Play
{
    [Fact]
    public void PauseTriesTheNextServiceAndShowsOneAdPerScene()
    {
        Level(2);
        // A Unity Ads ad shown directly before Pause makes Pause show a Heyzap interstitial
        // instead. A second Pause in the same scene shows nothing more.
        Advertisement.Show();
        Do("click OK", "click Pause");
        Assert.Equal(1, Count("Heyzap interstitial shown"));
        Do("click Resume", "click Pause");
        Assert.Equal(1, Count("Heyzap interstitial shown"));
        Assert.Equal(1, Count("Unity Ads ad shown"));
    }

    [Fact]
    public void AdsUnlockStopsTheInterstitials()
    {
        // With ADSUNLOCK set to 1, no line on any of these paths reports an ad or an interstitial,
        // not even at failure.
        PlayerPrefs.SetInt("ADSUNLOCK", 1);
        Do("click showAd", "click showInterstitial");
        Level(1);
        Do("click OK", "click Pause", "click Resume", "trigger End1", "click Restart", "click OK", "hit Traffic", "hit Traffic", "hit Traffic");
        Assert.True(Active("FailPanel"));
        Assert.Equal(0, Count("interstitial shown") + Count("ad shown"));
    }

    [Fact]
    public void PoliceStopAtTheirLastWaypoint()
    {
        Level(1);
        // After 20 seconds Police1 is within 1 unit of Way1_60 and stays there, without failing
        // the level.
        Do("click OK", "wait 20");
        var last = Obj("Way1_60").transform.position;
        Assert.True(Vector3.Distance(last, Obj("Police1").transform.position) <= 1);
        var stop = Obj("Police1").transform.position;
        Do("wait 2");
        Assert.Equal(stop, Obj("Police1").transform.position);
        Assert.False(Active("FailPanel"));
    }

    [Fact]
    public void ASlowerFinishEarnsFewerStars()
    {
        Level(2);
        // Finishing level 2 after 61 seconds saves 2 stars, and Unlock2 becomes 2.
        Do("click OK", "wait 61", "trigger End2");
        Assert.Equal((2, 2), (PlayerPrefs.GetInt("Lvl2Stars"), PlayerPrefs.GetInt("Unlock2")));
    }
}
