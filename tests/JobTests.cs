/*
 * Plays one path through each part of the game from start to finish. Each test loads a scene,
 * drives it with text commands through Do, and checks scene objects, label texts, saved
 * preferences and the active scene. PlayTest's constructor resets the host before each test, so
 * any preference set before Load is what the scene reads on start. Load adds one step after
 * loading, while the Splash tests call Host.Load alone and advance time with Host.Run. Many checks
 * sit just after a short wait, so they pass only if the scene acts within that time.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One short test for each job of the game, as the example plays it.
public class JobTests : PlayTest
{
    /// <summary>
    /// The times add up: at 3.6 s the bar's x scale lies between 0.1 and 1.8, at 3.8 s menu2 is
    /// active, and 4.1 s later Scene_3Menu is.
    /// </summary>
    [Fact]
    public void SplashGrowsItsBarWhileLoadingMenuThenLoaderOpensMainMenu()
    {
        Host.Load("Splash");
        Host.Run(3.6f);
        Assert.InRange(Find("LoadingBar").transform.localScale.x, 0.1f, 1.8f);
        Host.Run(0.2f);
        Assert.Equal("menu2", Scene);
        Host.Run(4.1f);
        Assert.Equal("Scene_3Menu", Scene);
    }

    [Fact]
    public void MainMenuSavesAndAppliesSoundAndMusicOpensQuitDialogAndPlays()
    {
        // With nothing saved, sound starts at 0.6 and music at 0.9. One step moves each by 0.071,
        // giving 0.671 and 0.829, and the camera's music source gets a third of the music value.
        Load("Scene_3Menu");
        var menu = Get<MyMainMenuController>("MenuController");
        Assert.Equal(0.6f, menu.soundBar.fillAmount, 3);
        Assert.Equal(0.9f, menu.musicBar.fillAmount, 3);
        Do("click MenuController soundIncrease", "click MenuController MusicDecrease");
        Assert.Equal(0.671f, PlayerPrefs.GetFloat("sound"), 3);
        Assert.Equal(0.671f, Get<AudioSource>("ClickSound").volume, 3);
        Assert.Equal(0.829f / 3, Get<AudioSource>("Main Camera").volume, 3);
        // Escape toggles: the first press opens the quit dialog and pauses all audio, and the
        // second closes the dialog and unpauses.
        Do("key Escape");
        Assert.NotNull(Find("QuitDialog"));
        Assert.True(AudioListener.pause);
        Do("key Escape");
        Assert.Null(Find("QuitDialog"));
        Assert.False(AudioListener.pause);
        Do("click MenuController play", "wait 0.1");
        Assert.Equal("Scene_Store", Scene);
    }

    [Fact]
    public void HangarShowsSavedJetAndCashBuysItAndPlaysIt()
    {
        // A saved helinum of 2 shows the Rafale. With 1234 cash, Buy shows and Play doesn't until
        // rafale is stored as 1.
        PlayerPrefs.SetInt("helinum", 2);
        PlayerPrefs.SetInt("cash", 1234);
        Load("Scene_Store");
        Assert.NotNull(Find("Rafale"));
        Assert.Equal("1234", Text("Cash"));
        Assert.NotNull(Find("Buy"));
        Assert.Null(Find("Play"));
        Do("click StoreController Buy");
        Assert.Equal(1, Pref("rafale"));
        Assert.NotNull(Find("Play"));
        // Play leaves helinum at 2 and opens level select within 0.1 s.
        Do("click StoreController Play", "wait 0.1");
        Assert.Equal(2, Pref("helinum"));
        Assert.Equal("Scene_Levels", Scene);
    }

    [Fact]
    public void StoreFliesToNextJetShowsItsNameAndPriceAndBuyAddsBoosts()
    {
        // With nothing saved, helinum reads 0. One next, flown within 2.5 s, makes it 1, the F16
        // at 5500.
        Load("storeScene2");
        Do("click StoreController next", "wait 2.5");
        Assert.Equal(1, Pref("helinum"));
        Assert.Equal("F16", Text("JetName"));
        Assert.Equal("PRICE : $5500", Text("JetPrice"));
        Assert.NotNull(Find("Buy"));
        // Buying stores f16 as 1 and leaves 4 boosts saved.
        Do("click StoreController Buy");
        Assert.Equal(1, Pref("f16"));
        Assert.Equal(4, Pref("boosts"));
        Assert.NotNull(Find("Play"));
    }

    [Fact]
    public void LevelSelectUnlocksSavedLevelsAndFirstLoadShowsBarAndAdBeforeScene()
    {
        // SavedLevel 4 shows Level3 without its lock, hides Level4 and highlights Panel3 instead
        // of Panel1.
        PlayerPrefs.SetInt("SavedLevel", 4);
        Load("Scene_Levels");
        Assert.NotNull(Find("Level3"));
        Assert.Null(Find("Level3Lock"));
        Assert.Null(Find("Level4"));
        Assert.NotNull(Find("Panel3"));
        Assert.Null(Find("Panel1"));
        // Here adcheck is false, as PlayTest sets it. The load logs an interstitial, has the bar
        // 10% to 20% full at 1.1 s and opens the scene within 8 s more.
        Do("click LevelManager SceneToLoad Scene_2", "wait 1.1");
        Assert.Contains("[ads] ShowInterstitail", Lines);
        Assert.InRange(Get<Image>("LoadingBar").fillAmount, 0.1f, 0.2f);
        Do("wait 8");
        Assert.Equal("Scene_2", Scene);
    }

    [Fact]
    public void JetSpeedsUpTurnsWithTheAxisShowsHudAndKeepsUnderCeiling()
    {
        Load("Scene_1");
        var jet = Get<JetController>("Player");
        float start = jet.sp;
        // A full Horizontal axis for one second must raise sp and turn the yaw at least 5 degrees
        // either way. SpeedText shows sp's integer part followed by KN.
        Do("axis Horizontal 1", "wait 1");
        Assert.True(jet.sp > start);
        Assert.Equal((int)jet.sp + "KN", Text("SpeedText"));
        Assert.Equal("100ft", Text("HeightText"));
        Assert.InRange(Find("Player").transform.eulerAngles.y, 5f, 355f);
        float gain = jet.sp - start;
        start = jet.sp;
        // At throttle 0.2, sp may still rise in the next second, but by less than half the
        // previous second's gain.
        Do("slide Throttle 0.2", "wait 1");
        Assert.Equal(0.2f, Get<Slider>("Throttle").value);
        Assert.InRange(jet.sp - start, 0f, gain / 2);
        // Put at height 500, the jet must drop below 400 within 0.05 s.
        Find("Player").transform.position = new Vector3(0f, 500f, 0f);
        Do("wait 0.05");
        Assert.True(Find("Player").transform.position.y < 400f);
    }

    [Fact]
    public void CKeySwitchesToCockpitCameraAndChaseCameraFollowsBehind()
    {
        Load("Scene_1");
        // C switches the cockpit camera on and hides the crosshair and altimeter. A second C
        // undoes this, and the chase camera then sits 20 units from CamHelper, to two decimal
        // places.
        Do("key C");
        Assert.True(Get<Camera>("CockpitCam").enabled);
        Assert.Null(Find("Crosshair"));
        Assert.Null(Find("Altmeter"));
        Do("key C");
        Assert.False(Get<Camera>("CockpitCam").enabled);
        Assert.NotNull(Find("Crosshair"));
        Assert.Equal(20f, Vector3.Distance(Find("Main Camera").transform.position, Find("CamHelper").transform.position), 2);
    }

    [Fact]
    public void GunsSpendAmmoBulletsDestroyTargetsAndMissilesPayCash()
    {
        Load("Scene_1");
        // Half a second of fire lowers BulletCounter from 100%. A bullet hitting Pylons leaves the
        // bullet count unchanged, while one hitting EnemyGroup1 destroys it and leaves a small
        // explosion.
        Do("click GameManager fireStart", "wait 0.5", "click GameManager fireStop");
        Assert.NotEqual("100%", Text("BulletCounter"));
        int shots = Host.ActiveObjects().Count(g => g.name == "Bullet(Clone)");
        Do("hit Bullet(Clone) Pylons", "wait 0.1");
        Assert.Equal(shots, Host.ActiveObjects().Count(g => g.name == "Bullet(Clone)"));
        Do("hit Bullet(Clone) EnemyGroup1", "wait 0.1");
        Assert.Null(Find("EnemyGroup1"));
        Assert.NotNull(Find("MiniExplosion(Clone)"));
        // One missile kill raises cash from nothing to 100 and drops MissileCounter to 90%.
        Do("click GameManager fireMissile", "wait 0.1", "hit Missile(Clone) EnemyJet2", "wait 0.5");
        Assert.Null(Find("EnemyJet2"));
        Assert.Equal(100, Pref("cash"));
        Assert.Equal("90%", Text("MissileCounter"));
    }

    [Fact]
    public void GuidedMissileFiresAndRewardedVideoGrantsMore()
    {
        Load("Scene_1");
        Do("wait 1.6", "click GameManager FireGMissile", "wait 0.1");
        Assert.Equal("1", Text("GuidedCount"));
        Assert.NotNull(Find("GuidedMissile(Clone)"));
        // The rewarded video, after asking for both kinds, saves 3 guided missiles and 6 plain
        // ones, and the count label follows.
        Do("click GameManager GetGuidedMissiles", "click GameManager GetMissiles", "click Rewards showRewardedVideo", "wait 0.1");
        Assert.Equal(3, Pref("guidedmissile"));
        Assert.Equal(6, Pref("Missiles"));
        Assert.Equal("3", Text("GuidedCount"));
    }

    [Fact]
    public void HeldBoostSpendsOneBoostAndSpeedsTheJetUp()
    {
        Load("Scene_1");
        // BoostButton appears only once the gear is up. A boost held 5.2 s spends one, leaving 3
        // saved, and pushes sp above 800.
        Do("click Player LandingMechanism", "wait 1.1");
        Assert.NotNull(Find("BoostButton"));
        Do("click GameManager BoostStart", "wait 5.2");
        Assert.Equal(3, Pref("boosts"));
        Assert.True(Get<JetController>("Player").sp > 800f);
    }

    [Fact]
    public void DestroyingTheLastEnemyJetSavesProgressAndShowsMissionComplete()
    {
        Load("Scene_1");
        // These hits clear the level. SavedLevel becomes 3 within 0.6 s, but MissionComplete waits
        // 2 s more, then freezes time and logs the cue.
        Do("click GameManager fireMissile", "wait 0.1", "hit Missile(Clone) EnemyJet1");
        Do("click GameManager fireStart", "wait 0.1", "hit Bullet(Clone) EnemyGroup2", "click GameManager fireStop", "wait 0.6");
        Assert.Equal(3, Pref("SavedLevel"));
        Assert.Null(Find("MissionComplete"));
        Do("wait 2");
        Assert.NotNull(Find("MissionComplete"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Contains("[sound] mission accomplished", Lines);
    }

    [Fact]
    public void MissionCompleteSummaryAddsEarningsAndRewardLessAmmo()
    {
        // Worked numbers: cash is 1000 at load and 1500 before the summary, so 500 was earned.
        // Subtracting the 300 of ammo used gives 1200, and the reward of 6000 to 7999 is added to
        // that.
        PlayerPrefs.SetInt("cash", 1000);
        Load("GamePlay1");
        PlayerPrefs.SetInt("cash", 1500);
        Get<AmmoUsedCost>("Player").AmmoUsedPrice = 300;
        Do("click GameManager Missioncomplete");
        var pause = Get<Pause>("GameManager");
        Assert.Equal("500 $", Text("DestructionCash"));
        Assert.InRange(pause.MissionRewardCash, 6000, 7999);
        Assert.Equal(1200 + pause.MissionRewardCash, Pref("cash"));
        Assert.Equal(Pref("cash") + " $", Text("TotalCash"));
    }

    [Fact]
    public void EnemyJetManoeuvresWithinItsBounds()
    {
        // After 6 s, EnemyJet1 has left its local origin but stays within 15 sideways and 10
        // vertically.
        Load("Scene_1");
        Do("wait 6");
        var p = Find("EnemyJet1").transform.localPosition;
        Assert.True(p.x != 0f || p.y != 0f);
        Assert.InRange(p.x, -15f, 15f);
        Assert.InRange(p.y, -10f, 10f);
        Assert.Contains(Lines, l => l.StartsWith("...."));
    }

    [Fact]
    public void AdsAreSetUpOnceAndEveryCallSiteReachesThem()
    {
        // The splash sets up the banner and clears initializeOnce, which PlayTest had set to true.
        Host.Load("Splash");
        Assert.Contains("[ads] initAdmobBanner", Lines);
        Assert.False(adInitialize.initializeOnce);
        Load("Scene_1");
        Do("key Escape", "click Ads showAdmobInterstitial");
        Assert.Contains("[ads] PauseAD", Lines);
        Assert.Contains("[ads] ShowInterstitail", Lines);
    }

    [Fact]
    public void EffectsPulseRotateMoveAndResetReloads()
    {
        // The expected logo width is 200 scaled by the stub's 720-pixel screen height over 470,
        // about 306.4.
        Host.Load("Splash");
        Assert.Equal(200f * 720f / 470f, Get<GUITexture>("Logo").pixelInset.width, 2);
        Load("GamePlay1");
        Do("wait 6.1");
        Assert.Equal(2, Host.ActiveObjects().Count(g => g.name == "EcgPulse(Clone)"));
        Assert.InRange(Find("PlayerRig").transform.position.z, 60f, 62f);
        Assert.True(Get<Animator>("Flyby").GetBool("Multiroling"));
        Assert.NotEqual(1f, Get<Renderer>("Beacon").material.color.a);
        Assert.InRange(Find("RadarDish").transform.eulerAngles.y, 1f, 359f);
        Assert.NotNull(Find("Appache"));
        // GamePlay1 is logged once by Load and once each by the reset button and reloadScene,
        // three times in all.
        Do("gui reset", "wait 0.1", "click GameManager reloadScene", "wait 0.1");
        Assert.Equal(3, Lines.Count(l => l == "[scene] GamePlay1"));
    }
}
