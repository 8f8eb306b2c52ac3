/*
 * Drives the game through Play's command strings as a player would, with one test for each job,
 * from the main menu to the end of a level. Each test starts where Play's constructor leaves it:
 * the engine reset and the start run, so the main menu is up. Level(n) stops with the level's
 * instructions still showing, so level tests click OK before anything moves. The checks read
 * object activity, admob banners, PlayerPrefs, Time.timeScale and how many console lines contain a
 * given text.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job of the game, played as a player would.</summary>
public class JobTests : Play
{
    [Fact]
    public void MainMenuOpens()
    {
        // Right after the start, the menu shows the splash once, holds the mainAd banner and
        // offers Mute rather than Unmute.
        Assert.Equal("Main", Application.loadedLevelName);
        Assert.Equal(1, Count("StartApp splash shown"));
        Assert.True(Banner("mainAd"));
        Assert.False(Active("Loading"));
        Assert.True(Active("Mute"));
        Assert.False(Active("Unmute"));
    }

    [Fact]
    public void MuteIsCarriedToLevelSelectAndUndone()
    {
        // Muting pauses AudioListener and swaps Mute for Unmute; the pause and the Unmute button
        // carry over into LevelSelection and back to the menu.
        Do("click Muted");
        Assert.True(AudioListener.pause);
        Assert.True(Active("Unmute"));
        Do("click Play");
        Assert.Equal("LevelSelection", Application.loadedLevelName);
        Assert.True(AudioListener.pause);
        Do("click Back");
        Assert.True(Active("Unmute"));
        Do("click UnMuted");
        Assert.False(AudioListener.pause);
        Assert.True(Active("Mute"));
    }

    [Fact]
    public void ChoosingControlsStoresOneScheme()
    {
        Do("click Settings");
        Assert.True(Active("Controls"));
        Assert.True(Banner("setAd"));
        // Only the last choice counts: Button is picked first, then Steering, and the stored flags
        // end up steering 1, button 0, Tilt 0.
        Do("click Button", "click Settings", "click Steering");
        Assert.False(Active("Controls"));
        Assert.False(Banner("setAd"));
        Assert.Equal((1, 0, 0), (PlayerPrefs.GetInt("steering"), PlayerPrefs.GetInt("button"), PlayerPrefs.GetInt("Tilt")));
    }

    [Fact]
    public void LinksAreOpened()
    {
        // Each of the three link buttons prints one line with an https link, so there are 3 lines
        // in all.
        Do("click RateUs", "click MoreGame", "click PrivacyPolicy");
        Assert.Equal(3, Count("link opened: https://"));
    }

    [Fact]
    public void PlayOpensLevelSelect()
    {
        Do("click Play");
        Assert.Equal("LevelSelection", Application.loadedLevelName);
        // Leaving the menu drops its mainAd banner, and level select puts up ads1.
        Assert.False(Banner("mainAd"));
        Assert.True(Banner("ads1"));
    }

    [Fact]
    public void LevelSelectShowsSavedProgress()
    {
        PlayerPrefs.SetInt("Unlock1", 1);
        PlayerPrefs.SetInt("Lvl1Stars", 2);
        PlayerPrefs.SetInt("Unlock2", 5);
        PlayerPrefs.SetInt("Lvl2Stars", 3);
        Do("click Play");
        // Unlock1 of 1 opens level 2, and Lvl1Stars of 2 lights Level1Star2 but not Level1Star3.
        Assert.False(Active("Lock2"));
        Assert.True(Active("Level1Star2"));
        Assert.False(Active("Level1Star3"));
        // Unlock2 counts only when it holds 2.
        Assert.True(Active("Lock3"));
        // Level 2's stars stay off even though Lvl2Stars holds 3.
        Assert.False(Active("Level2Star1"));
    }

    [Fact]
    public void PickingALevelLoadsItAfterTheLoadingScreen()
    {
        Do("click Play", "click Level3");
        // Level3 shows the Loading overlay with the loading1 banner and one AdMob interstitial
        // before GamePlay loads.
        Assert.True(Active("Loading"));
        Assert.True(Banner("loading1"));
        Assert.Equal(1, Count("AdMob interstitial shown"));
        // The switch comes at 5 seconds: at 4.9 level select is still loaded, and 0.1 later
        // GamePlay is. LevelStart is 2 for Level3, one less than the level number.
        Do("wait 4.9");
        Assert.Equal("LevelSelection", Application.loadedLevelName);
        Do("wait 0.1");
        Assert.Equal("GamePlay", Application.loadedLevelName);
        Assert.Equal(2, PlayerPrefs.GetInt("LevelStart"));
        Assert.False(Banner("loading1"));
    }

    [Fact]
    public void BackShowsTheLoadingOverlayThenTheMenu()
    {
        Do("click Play", "click Back");
        Assert.Equal("Main", Application.loadedLevelName);
        // Back loads Main at once but keeps Loading and loading1 up for 5 seconds, then brings
        // back mainAd.
        Assert.True(Active("Loading"));
        Assert.True(Banner("loading1"));
        Assert.Equal(1, Count("AdMob interstitial shown"));
        Do("wait 5");
        Assert.False(Active("Loading"));
        Assert.True(Banner("mainAd"));
        Assert.False(Banner("loading1"));
    }

    [Fact]
    public void LevelIsSetUpAtItsStart()
    {
        Level(3);
        // Level 3 puts Player1 on Start3 and turns on only level 3's Env, Start and End objects.
        Assert.Equal(Obj("Start3").transform.position, GameObject.FindGameObjectWithTag("Player1").transform.position);
        Assert.True(Active("Env3") && Active("Start3") && Active("End3"));
        Assert.False(Active("Env1") || Active("Start1") || Active("End1") || Active("Env4"));
    }

    [Theory]
    [InlineData(3, "Pre", "Pes")]
    [InlineData(2, "Pes", "Pre")]
    public void InstructionsPauseUntilOk(int level, string shown, string hidden)
    {
        // Level 3 shows Pre and level 2 shows Pes. Play stays frozen at time scale 0 with mapCam
        // off until OK, and OK removes the instruction object from Engine.Objects.
        Level(level);
        Assert.Equal(0, Time.timeScale);
        Assert.True(Active(shown));
        Assert.False(Active(hidden));
        Assert.False(Active("mapCam"));
        Do("click OK");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Active("mapCam"));
        Assert.DoesNotContain(Engine.Objects, g => g.name == shown);
    }

    [Fact]
    public void IntroCameraThenChaseCameraAndControls()
    {
        Level(4);
        Do("click OK");
        // After OK, camAnim plays CamAnim. rccCam takes over between 6.9 and 7.1 seconds, and the
        // rccCan canvas is enabled 2 seconds after that.
        Assert.Equal("Animation CamAnim", Obj("camAnim").GetComponent<Animation>().ToString());
        Do("wait 6.9");
        Assert.False(Active("rccCam"));
        Do("wait 0.2");
        Assert.True(Active("rccCam"));
        Assert.False(Active("camAnim"));
        Assert.False(Obj("rccCan").GetComponent<Canvas>().enabled);
        Do("wait 2");
        Assert.True(Obj("rccCan").GetComponent<Canvas>().enabled);
    }

    [Fact]
    public void DriveButtonsSwapAndSetTheAnimator()
    {
        Level(2);
        // Accelerate swaps Drive and Gas for Reverse and Brake, and Reversed swaps them back.
        Do("click OK", "click Accelerate");
        Assert.False(Active("Drive") || Active("Gas"));
        Assert.True(Active("Reverse") && Active("Brake"));
        Do("click Reversed");
        Assert.True(Active("Drive") && Active("Gas"));
        Assert.False(Active("Reverse") || Active("Brake"));
        // Elevate and Normal each set the Body animator's flags as shown and switch on the other
        // button's object.
        Do("click Elevate");
        Assert.Equal("Animator true=True no=False", Obj("Body").GetComponent<Animator>().ToString());
        Assert.True(Active("Normals"));
        Assert.False(Active("Elevated"));
        Do("click Normal");
        Assert.Equal("Animator true=True no=True", Obj("Body").GetComponent<Animator>().ToString());
        Assert.True(Active("Elevated"));
    }

    [Fact]
    public void PauseResumeRestartNext()
    {
        Level(2);
        // Pause freezes time, shows the pausepanel banner and one Unity Ads ad; Resume undoes the
        // freeze and the banner.
        Do("click OK", "click Pause");
        Assert.True(Active("Paused"));
        Assert.True(Banner("pausepanel"));
        Assert.Equal(1, Count("Unity Ads ad shown"));
        Assert.Equal(0, Time.timeScale);
        Do("click Resume");
        Assert.False(Active("Paused"));
        Assert.False(Banner("pausepanel"));
        Assert.Equal(1, Time.timeScale);
        Do("click Restart");
        // Two GamePlay loads: one from Level(2), one from Restart.
        Assert.Equal(2, Count("scene GamePlay loaded"));
        Do("click Next");
        Assert.Equal("LevelSelection", Application.loadedLevelName);
    }

    [Fact]
    public void PoliceChaseFailsOncePastEightyFive()
    {
        Level(1);
        // Police1's WayPoints is still off 9.9 seconds after OK, and Police3's is on by 10.9
        // seconds.
        Do("click OK", "wait 9.9");
        Assert.False(Obj("Police1").GetComponent<WayPoints>().enabled);
        Do("wait 1");
        Assert.True(Obj("Police3").GetComponent<WayPoints>().enabled);
        Assert.NotEqual(-20f, Obj("Police1").transform.position.z);
        Do("drive 0 70");
        // The slider shows the distance between Police1 and Body. Driving to z 70 does not fail,
        // but z 150 fails within a second.
        Assert.Equal(Vector3.Distance(Obj("Police1").transform.position, Obj("Body").transform.position), Obj("FillImage").GetComponent<Slider>().value);
        Assert.False(Active("FailPanel"));
        Do("drive 0 150", "wait 1");
        Assert.True(Active("FailPanel"));
        Assert.False(Active("mapCam"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, Count("banner failPanel shown"));
        Assert.Equal(1, Count("Heyzap interstitial shown"));
    }

    [Fact]
    public void EachHitCostsALifeAndNoneLeftFails()
    {
        Level(1);
        // Three lives: each hit, from police or traffic, turns off the highest Life left, and the
        // third hit brings up FailPanel with its banner, a Heyzap interstitial and a freeze.
        Do("click OK", "hit Police1");
        Assert.False(Active("Life3"));
        Assert.True(Active("Life2"));
        Do("hit Traffic");
        Assert.False(Active("Life2"));
        Assert.False(Active("FailPanel"));
        Do("hit Traffic");
        Assert.False(Active("Life1"));
        Assert.True(Active("FailPanel"));
        Assert.True(Banner("failPanel"));
        Assert.Equal(1, Count("Heyzap interstitial shown"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void FinishingALevelSavesStarsAndUnlocksTheNext()
    {
        Level(1);
        // Reaching End1 saves 3 stars and Unlock1 of 1, which level select shows after Next.
        Do("click OK", "trigger End1");
        Assert.True(Active("CompletePanel"));
        Assert.True(Banner("completePanel"));
        Assert.Equal(1, Count("Unity Ads ad shown"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal((3, 1), (PlayerPrefs.GetInt("Lvl1Stars"), PlayerPrefs.GetInt("Unlock1")));
        Do("click Next");
        Assert.False(Active("Lock2"));
        Assert.True(Active("Level1Star3"));
        Assert.True(Active("Lock3"));
    }

    [Fact]
    public void FingerHintPausesUntilElevate()
    {
        Level(1);
        // The Hint trigger shows the finger and leaves time at 0 until Elevate. A later HintEnd
        // trigger hides the finger.
        Do("click OK", "trigger Hint");
        Assert.True(Active("finger"));
        Do("wait 2");
        Assert.Equal(0, Time.timeScale);
        Do("click Elevate");
        Assert.Equal(1, Time.timeScale);
        Do("trigger Hint", "trigger HintEnd");
        Assert.False(Active("finger"));
    }

    [Fact]
    public void MapCameraFollowsTheCar()
    {
        Level(2);
        // mapCam follows the car's x and z at height 100: the car at (140, 70) puts the camera at
        // (140, 100, 70).
        Do("click OK", "drive 140 70");
        Assert.Equal(new Vector3(140, 100, 70), Obj("mapCam").transform.position);
    }

    [Fact]
    public void AdsManagerIsKeptAndShowsEachAdOnce()
    {
        var manager = Object.FindObjectOfType<AdsManager>();
        // Repeated clicks show each ad only once, and showAd brings no interstitial.
        Do("click showAd", "click showAd");
        Assert.Equal(1, Count("Unity Ads ad shown"));
        Assert.Equal(0, Count("interstitial shown"));
        Do("click showInterstitial", "click showInterstitial");
        Assert.Equal(1, Count("AdMob interstitial shown"));
        Do("click Play", "click Back");
        // The same AdsManager is still there after two scene loads, and there is only one of it.
        Assert.Same(manager, Object.FindObjectOfType<AdsManager>());
        Assert.Single(Engine.Objects, g => g.name == "AdsManager");
    }

    [Fact]
    public void MinimapMarksTheGroundPointClicked()
    {
        Level(4);
        // Two clicks and the H key give exactly one marker, on the ground at y 0, and one hit
        // effect.
        Do("click OK", "wait 7.1", "fire 400 240", "fire 400 470", "key H");
        var map = Obj("MiniMap").GetComponent<bl_MiniMap>();
        var marker = Assert.Single(map.Markers);
        Assert.Equal(0, marker.y);
        // Expected z is -20 + 10 / tan(20°) ≈ -20 + 27.47 = 7.47, checked to three decimal places.
        Assert.Equal(-20 + 10 / System.MathF.Tan(20 * System.MathF.PI / 180), marker.z, 3);
        Assert.Equal(1, map.HitEffects);
    }

    [Fact]
    public void BotWandersToANewPointEachTimeItArrives()
    {
        Level(2);
        // The Bot's first destination lies at y 0, and 12 seconds later it has been given a
        // different one.
        Do("click OK", "wait 0.1");
        var agent = Obj("Bot").GetComponent<NavMeshAgent>();
        var first = agent.destination;
        Assert.Equal(0, first.y);
        Do("wait 12");
        Assert.NotEqual(first, agent.destination);
    }
}
