/*
 * Pins the branches the end-to-end tests pass over: wrapping and stopping at store ends, Escape
 * closing panels in order, cooldowns, empty stocks that open purchase bundles, pauses, time-outs,
 * the cash floor and camera follow rules. Several tests call Load again partway through. Load
 * itself does not call Host.Reset, so the test's preferences and log lines carry on into the next
 * scene. The level-unlock test resets the host itself between its cases. As in JobTests, many
 * checks follow a short wait and hang on the scenes' own delays.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The rules, branches and error paths that the jobs rest on.
public class RuleTests : PlayTest
{
    [Fact]
    public void SwipeRollEndsAfterTheResetDelay()
    {
        Load("Scene_1");
        // A 500-pixel horizontal drag sets the F16's roll flag, and 1.6 s later the flag is
        // cleared.
        Do("drag 100 300 600 300");
        var f16 = Get<Animator>("F16");
        Assert.True(f16.GetBool("Multiroling"));
        Do("wait 1.6");
        Assert.False(f16.GetBool("Multiroling"));
    }

    [Fact]
    public void LoweringTheSoundSetsTheSourcesToTheSavedSound()
    {
        Load("Scene_3Menu");
        // One step down from the default 0.6 gives 0.529, and the click sound takes exactly the
        // saved value.
        Do("click MenuController soundDecrease");
        Assert.Equal(0.529f, PlayerPrefs.GetFloat("sound"), 3);
        Assert.Equal(PlayerPrefs.GetFloat("sound"), Get<AudioSource>("ClickSound").volume);
    }

    [Fact]
    public void MenuPanelsCloseBeforeQuitDialogAndQuitShareRateReachTheHost()
    {
        Load("Scene_3Menu");
        // With settings open, Menu and Title are hidden. Escape then closes Settings without
        // opening the quit dialog and brings Title back, so an open panel closes before quitting
        // is offered.
        Do("click Menu setting");
        Assert.True(Get<Animator>("SettingsButton").GetBool("open"));
        Do("click MenuController settings");
        Assert.Null(Find("Menu"));
        Assert.Null(Find("Title"));
        Do("key Escape");
        Assert.Null(Find("Settings"));
        Assert.Null(Find("QuitDialog"));
        Assert.NotNull(Find("Title"));
        // Help hides Bg. exitHelp closes it, and share and Rate reach the host as a share line and
        // an https link.
        Do("click MenuController help");
        Assert.Null(Find("Bg"));
        Do("click MenuController exitHelp", "click MenuController share", "click MenuController Rate");
        Assert.Null(Find("Help"));
        Assert.Contains(Lines, l => l.StartsWith("[share] "));
        Assert.Contains(Lines, l => l.StartsWith("[url] https://"));
        // Dissmissquit closes the dialog without quitting, while QuitApp sets the host's quit
        // flag.
        Do("key Escape", "click MenuController Dissmissquit");
        Assert.Null(Find("QuitDialog"));
        Do("click MenuController QuitApp");
        Assert.True(Host.QuitRequested);
    }

    [Fact]
    public void StoresWrapAtBothEndsWhileHangarArrowsStop()
    {
        // helinum starts at 0, so one previous wraps it to 10, the SU35. From 10, the two nexts
        // end at 0, where the price text is empty and Play shows.
        Load("storeScene2");
        Do("click StoreController previous", "wait 2.5");
        Assert.Equal(10, Pref("helinum"));
        Assert.Equal("SU35", Text("JetName"));
        Do("click StoreController next", "click StoreController next", "wait 2.5");
        Assert.Equal(0, Pref("helinum"));
        Assert.Equal("", Text("JetPrice"));
        Assert.NotNull(Find("Play"));

        // In the hangar, btnNext after a previous still shows the Su35, and btnBack after a next
        // shows the Typhoon. Stepping back again must log no error.
        Load("Scene_Store");
        Do("click StoreController previous", "wait 0.2");
        Assert.NotNull(Find("Su35"));
        Do("click StoreController btnNext", "wait 0.1");
        Assert.NotNull(Find("Su35"));
        Do("click StoreController next", "wait 0.2", "click StoreController btnBack", "wait 0.1");
        Assert.NotNull(Find("Typhoon"));
        Assert.Null(Find("Su35"));
        Do("click StoreController previous", "wait 0.2");
        Assert.DoesNotContain(Lines, l => l.StartsWith("[error]"));
    }

    [Fact]
    public void PurchasePanelsHideTheControlsAndEscapeClosesTheStoresFirst()
    {
        Load("storeScene2");
        // The bundle hides Next and InfoPanel. The first Escape closes only the bundle and stays
        // in storeScene2, and the second leaves for menu2.
        Do("click StoreController ShowPurchaseBundle");
        Assert.Null(Find("Next"));
        Assert.Null(Find("InfoPanel"));
        Do("key Escape");
        Assert.Null(Find("PurchaseBundle"));
        Assert.NotNull(Find("InfoPanel"));
        Assert.Equal("storeScene2", Scene);
        Do("key Escape", "wait 0.1");
        Assert.Equal("menu2", Scene);

        // In the hangar, closing the bundle restores Next. With helinum 3, Play stays hidden, and
        // Escape goes to Scene_3Menu rather than menu2.
        PlayerPrefs.SetInt("helinum", 3);
        Load("Scene_Store");
        Do("click StoreController ShowPurchaseBundle", "click StoreController ClosePurchaseBundle", "wait 0.1");
        Assert.NotNull(Find("Next"));
        Assert.Null(Find("Play"));
        Do("key Escape", "wait 0.1");
        Assert.Equal("Scene_3Menu", Scene);
    }

    [Fact]
    public void HangarFreeViewHidesButtonsAndDragTurnsTheCamera()
    {
        Load("Scene_Store");
        var cam = Find("Main Camera").transform;
        var before = cam.position;
        // The first changeView hides NextSlot and Buttons. A drag then moves the camera more than
        // a unit while keeping its distance to the origin, so it orbits the origin. A second
        // changeView restores the panels and disables camRot.
        Do("click StoreController changeView", "wait 0.1", "drag 100 100 400 100");
        Assert.Null(Find("NextSlot"));
        Assert.Null(Find("Buttons"));
        Assert.True(Vector3.Distance(before, cam.position) > 1f);
        Assert.Equal(Vector3.Distance(before, Vector3.zero), Vector3.Distance(cam.position, Vector3.zero), 3);
        Do("click StoreController changeView", "wait 0.1", "drag 100 100 400 100");
        Assert.NotNull(Find("NextSlot"));
        Assert.False(Get<camRot>("Main Camera").enabled);
    }

    [Fact]
    public void EachSavedLevelUnlocksTheLevelsBelowItAndHighlightsTheNext()
    {
        // Worked case: saved 4 shows Level2 and Level3 and locks Level4 to Level6. The next level
        // is max(1, 3) = 3, so only Panel3 is active and Level3's animator runs. Saved 0 locks all
        // five and highlights 1, and saved 7 unlocks all and highlights 6.
        foreach (int saved in new[] { 0, 3, 4, 5, 6, 7 })
        {
            // The PlayTest constructor runs once per test, so each case resets the host and
            // registers the scenes itself before saving SavedLevel.
            Host.Reset();
            Scenes.Register();
            PlayerPrefs.SetInt("SavedLevel", saved);
            Load("Scene_Levels");
            for (int level = 2; level <= 6; level++)
            {
                Assert.Equal(level < saved, Find("Level" + level) != null);
                Assert.Equal(level >= saved, Find("Level" + level + "Lock") != null);
            }
            int next = Math.Max(1, saved - 1);
            Assert.Equal(new[] { "Panel" + next }, Host.ActiveObjects().Select(g => g.name).Where(n => n.StartsWith("Panel")));
            Assert.True(Get<Animator>("Level" + next).enabled);
        }
    }

    [Fact]
    public void LevelButtonsSwitchPanelsLaterLoadsAreAtOnceAndLoadLevelFillsTheBar()
    {
        Load("Scene_Levels");
        // btnLevel5 swaps Panel1 for Panel5. With adcheck true, SceneToLoad opens Scene_3 within
        // 0.1 s.
        Do("click LevelManager btnLevel5");
        Assert.NotNull(Find("Panel5"));
        Assert.Null(Find("Panel1"));
        MyLevelManager.adcheck = true;
        Do("click LevelManager SceneToLoad Scene_3", "wait 0.1");
        Assert.Equal("Scene_3", Scene);

        Load("Scene_Levels");
        // loadLevelFunction has the bar part full after 0.1 s and Scene_4 open after another 0.1
        // s.
        Do("click LevelManager loadLevelFunction Scene_4", "wait 0.1");
        Assert.InRange(Get<Image>("LoadingBar").fillAmount, 0.1f, 1f);
        Do("wait 0.1");
        Assert.Equal("Scene_4", Scene);

        Load("Scene_Levels");
        // Escape on level select returns to Scene_Store.
        Do("key Escape", "wait 0.1");
        Assert.Equal("Scene_Store", Scene);
    }

    [Fact]
    public void MissionFailsOnTimeOutWithVoiceCuesAndOnALostPlayer()
    {
        Load("Scene_1");
        // After 0.5 s the clock reads 01:14, and 76 s more run it to 00:00.00. Each voice cue must
        // be logged exactly once, ending with mission failed, with time frozen.
        Do("wait 0.5");
        Assert.Equal(new[] { "01", "14" }, new[] { Text("Minutes"), Text("Seconds") });
        Do("wait 76");
        Assert.Equal(new[] { "00", "00", "00" }, new[] { Text("Minutes"), Text("Seconds"), Text("Hundredths") });
        foreach (var cue in new[] { "one minute left", "thirty seconds left", "ten seconds remaining", "mission failed" })
            Assert.Single(Lines, "[sound] " + cue);
        Assert.NotNull(Find("MissionFailed"));
        Assert.Equal(0f, Time.timeScale);

        Load("Scene_2");
        // A lost player also fails the mission: once Player is destroyed, MissionFailed shows
        // within 1.2 s.
        UnityEngine.Object.Destroy(Find("Player"));
        Do("wait 1.2");
        Assert.NotNull(Find("MissionFailed"));
    }

    [Fact]
    public void MissionPausesResumesAndRewardsEachKindOfLevel()
    {
        Load("Scene_1");
        // Escape shows PauseMenu, freezes time and disables the player's RadarSystem, and a second
        // Escape undoes all three.
        Do("key Escape");
        Assert.NotNull(Find("PauseMenu"));
        Assert.Equal(0f, Time.timeScale);
        Assert.False(Get<RadarSystem>("Player").enabled);
        Do("key Escape");
        Assert.Null(Find("PauseMenu"));
        Assert.True(Get<RadarSystem>("Player").enabled);
        Assert.Equal(1f, Time.timeScale);

        PlayerPrefs.SetInt("cash", 0);
        // With both enemy groups gone, Scene1d pays 1500 within 2.2 s, and Escape then no longer
        // opens the pause menu.
        Load("Scene1d");
        UnityEngine.Object.Destroy(Find("EnemyGroup1"));
        UnityEngine.Object.Destroy(Find("EnemyGroup2"));
        Do("wait 2.2", "key Escape");
        Assert.Equal(1500, Pref("cash"));
        Assert.Null(Find("PauseMenu"));

        // Clearing Scene_6 saves 7, so next leads to level select with all six buttons unlocked.
        Load("Scene_6");
        UnityEngine.Object.Destroy(Find("EnemyGroup1"));
        UnityEngine.Object.Destroy(Find("EnemyGroup2"));
        Do("wait 0.1");
        Assert.Equal(7, Pref("SavedLevel"));
        Do("click GameManager next", "wait 0.1");
        Assert.Equal("Scene_Levels", Scene);
        for (int level = 1; level <= 6; level++) Assert.NotNull(Find("Level" + level));
    }

    [Fact]
    public void MissionExitShowsTheBarAndOpensTheMenuAfterTheAd()
    {
        Load("Scene_2");
        // ExitMenu logs an ad, has the bar 30% to 40% full at 3.1 s and reaches Scene_3Menu 6 s
        // later.
        Do("key Escape", "click GameManager ExitMenu", "wait 3.1");
        Assert.Contains("[ads] ShowInterstitail", Lines);
        Assert.InRange(Get<Image>("LoadingBar").fillAmount, 0.3f, 0.4f);
        Do("wait 6");
        Assert.Equal("Scene_3Menu", Scene);
    }

    [Fact]
    public void GuidedMissilesWaitTheirCooldownAndOfferTheBundleWhenNoneAreLeft()
    {
        Load("Scene_1");
        var gui = Get<gui1>("GameManager");
        // The first shot leaves Ammo at 2. Two clicks with no time between fire only once. After
        // the last shot the button dims to half alpha and its filler turns off. Firing with none
        // left opens GMissileBundle, which is hidden again within 4.1 s.
        Do("click GameManager FireGMissile");
        Assert.Equal(2, gui.GuidedMissile.Ammo);
        Do("wait 1.6", "click GameManager FireGMissile", "click GameManager FireGMissile");
        Assert.Equal(1, gui.GuidedMissile.Ammo);
        Do("wait 1.6", "click GameManager FireGMissile", "wait 0.1");
        Assert.Equal(0.5f, Get<Image>("GuidedFire").color.a);
        Assert.False(Get<Image>("GuidedFireFiller").enabled);
        Do("wait 1.6", "click GameManager FireGMissile");
        Assert.NotNull(Find("GMissileBundle"));
        Do("wait 4.1");
        Assert.Null(Find("GMissileBundle"));
    }

    [Fact]
    public void MissileRewardAddsSixMissilesAndKeepsTheGuidedCount()
    {
        // Two saved guided missiles show as 4 on Scene_6, and the missile reward saves 6 plain
        // missiles without changing that count.
        PlayerPrefs.SetInt("guidedmissile", 2);
        Load("Scene_6");
        Assert.Equal("4", Text("GuidedCount"));
        Do("click GameManager GetMissiles", "click Rewards showRewardedVideo", "wait 0.1");
        Assert.Equal("4", Text("GuidedCount"));
        Assert.Equal(6, Pref("Missiles"));
    }

    [Fact]
    public void SavedMissilesAddToStockLowAmmoBlinksAndEmptyOffersTheBundle()
    {
        PlayerPrefs.SetInt("Missiles", 2);
        Load("Scene_1");
        // Ten shots 0.55 s apart leave the Missiles pref at 0 and the blink on. After that, change
        // makes the missile button larger than the gun button.
        for (int shot = 0; shot < 10; shot++) Do("click GameManager fireMissile", "wait 0.55");
        Assert.Equal(0, Pref("Missiles"));
        Assert.True(Get<Animator>("LeftMissileBlink").GetBool("blink"));
        Do("click GameManager change");
        Assert.True(Find("MissileButton").transform.localScale.magnitude > Find("GunButton").transform.localScale.magnitude);
        // Two more shots bring the counter to 0%, open the bundle and freeze time. The reward
        // brings the counter to 50%, and Escape closes the bundle and restores time.
        Do("click GameManager fireMissile", "wait 0.55", "click GameManager fireMissile", "wait 1.1");
        Assert.Equal("0%", Get<FireController>("GameManager").MissileCounter.text);
        Assert.NotNull(Find("MissileBundle"));
        Assert.Equal(0f, Time.timeScale);
        Do("click GameManager GetMissiles", "click Rewards showRewardedVideo", "wait 0.1");
        Assert.Equal("50%", Get<FireController>("GameManager").MissileCounter.text);
        Do("key Escape");
        Assert.Null(Find("MissileBundle"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void BoostingWithNoneLeftOffersTheBundleUntilItIsHidden()
    {
        PlayerPrefs.SetInt("boosts", 0);
        Load("Scene_1");
        // With no boosts, a boost press opens the bundle, hides TopBar and freezes time. Hiding
        // the bundle rereads the saved 2, and a one-second boost afterwards still leaves 2 saved.
        Do("click GameManager BoostStart", "click GameManager BoostStop");
        Assert.NotNull(Find("BoosterBundle"));
        Assert.Null(Find("TopBar"));
        Assert.Equal(0f, Time.timeScale);
        PlayerPrefs.SetInt("boosts", 2);
        Do("click GameManager HideBoosterBundle", "wait 0.1");
        Assert.NotNull(Find("TopBar"));
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(2, Get<Booster1>("GameManager").BoosterCount);
        Do("click GameManager BoostStart", "wait 1");
        Assert.Equal(2, Pref("boosts"));

        PlayerPrefs.SetInt("boosts", 0);
        Load("GamePlay1");
        // In GamePlay1, a held boost moves the player to local z 5 to 35 within 0.5 s without
        // spending a saved boost. After release it comes back to 0 to 5 within 3 s.
        Do("click GameManager BoostStart", "click GameManager BoostStop");
        PlayerPrefs.SetInt("boosts", 2);
        Do("click GameManager HideBoosterBundle", "click GameManager BoostStart", "wait 0.5");
        Assert.InRange(Find("Player").transform.localPosition.z, 5f, 35f);
        Assert.Equal(2, Pref("boosts"));
        Do("click GameManager BoostStop", "wait 3");
        Assert.InRange(Find("Player").transform.localPosition.z, 0f, 5f);
    }

    [Fact]
    public void FlightPausesAfterADelayAndEndsInGameOverOrTheNextLevel()
    {
        Load("GamePlay1");
        // After two Escapes the pause menu is still open and the radar off. Time freezes only
        // after a 0.5 s delay.
        Do("key Escape", "key Escape");
        Assert.NotNull(Find("PauseMenu"));
        Assert.False(Get<RadarSystem>("Player").enabled);
        Do("wait 0.5");
        Assert.Equal(0f, Time.timeScale);
        Do("click GameManager Resume");
        Assert.Null(Find("PauseMenu"));
        Assert.Equal(1f, Time.timeScale);
        // After GameOver, Escape opens no pause menu, and the tip shown is one of Pause's Tips.
        Do("click GameManager GameOver", "key Escape");
        Assert.Contains(Text("GameOverTip"), Get<Pause>("GameManager").Tips);
        Assert.Null(Find("PauseMenu"));

        // next goes from GamePlay1 to scene2, scene3 and GamePlay3, and from GamePlay3 it reloads
        // GamePlay3. Menu then opens storeScene2.
        foreach (var (from, to) in new[] { ("GamePlay1", "scene2"), ("scene2", "scene3"), ("scene3", "GamePlay3"), ("GamePlay3", "GamePlay3") })
        {
            Load(from);
            Do("click GameManager next", "wait 0.1");
            Assert.Equal(to, Scene);
        }
        Do("click GameManager Menu", "wait 0.1");
        Assert.Equal("storeScene2", Scene);
    }

    [Fact]
    public void MissionSummaryStoresNoLessThanZeroCash()
    {
        PlayerPrefs.SetInt("cash", 100);
        Load("GamePlay1");
        // Worked numbers: 100 cash less 100000 of ammo is stored as 0, while TotalCash still shows
        // the negative sum.
        Get<AmmoUsedCost>("Player").AmmoUsedPrice = 100000;
        Do("click GameManager Missioncomplete");
        Assert.Equal(0, Pref("cash"));
        Assert.StartsWith("-", Text("TotalCash"));
    }

    [Fact]
    public void LandingGearEngineRollKeyAndCalibratedTiltSteerTheJet()
    {
        Load("Scene_1");
        Assert.NotNull(Find("LandGear"));
        Assert.Null(Find("BoostButton"));
        // After LandingMechanism and 1.1 s, the gear and its button are gone and BoostButton
        // appears.
        Do("click Player LandingMechanism", "wait 1.1");
        Assert.Null(Find("LandGear"));
        Assert.NotNull(Find("BoostButton"));
        Assert.Null(Find("LandGearButton"));

        // Each Engine press toggles the Throttle and the JetController.
        Do("click EngineButton Engine");
        Assert.Null(Find("Throttle"));
        Assert.False(Get<JetController>("Player").enabled);
        Do("click EngineButton Engine");
        Assert.True(Get<JetController>("Player").enabled);

        // Holding g keeps the roll flag set, and releasing g clears it within 0.1 s.
        Do("hold g", "wait 0.1");
        Assert.True(Get<Animator>("F16").GetBool("Multiroling"));
        Do("release g", "wait 0.1");
        Assert.False(Get<Animator>("F16").GetBool("Multiroling"));

        // After a tilt of 0.3 on x plus a pause and resume, the roll stays within a degree of
        // level. A tilt of 0.8 then rolls the jet 5 to 60 degrees, read as 300 to 355.
        Do("tilt 0.3 0 -1", "key Escape", "key Escape", "wait 1");
        float roll = Find("Player").transform.eulerAngles.z;
        Assert.True(roll < 1f || roll > 359f);
        Do("tilt 0.8 0 -1", "wait 1");
        Assert.InRange(Find("Player").transform.eulerAngles.z, 300f, 355f);
    }

    [Fact]
    public void FollowCamerasTrackTheJetAndTheShakeSettles()
    {
        Load("GamePlay1");
        Do("axis Horizontal 1", "wait 1");
        var player = Find("Player").transform;
        // After a second of turning, the main camera sits 30 units along the player's forward and
        // 7 below, to two decimal places, and the player has drifted to positive local x.
        var expected = player.position + player.forward * 30f + new Vector3(0f, -7f, 0f);
        Assert.Equal(0f, Vector3.Distance(expected, Find("Main Camera").transform.position), 2);
        Assert.True(player.localPosition.x > 0f);
        Assert.NotEqual(0f, Find("ChaseCam").transform.localEulerAngles.y);
        Assert.NotEqual(0f, Find("CamPivot").transform.eulerAngles.z);
        var turret = Find("Turret").transform;
        // Stepping from the turret along its forward by its distance to the player lands on the
        // player, so the turret aims at it.
        Assert.Equal(0f, Vector3.Distance(turret.position + turret.forward * Vector3.Distance(turret.position, player.position), player.position), 1);

        Load("Scene_1");
        // ShakeCam starts offset after loading and settles to zero offset within 1.1 s.
        Assert.NotEqual(0f, Find("ShakeCam").transform.localPosition.magnitude);
        Do("wait 1.1");
        Assert.Equal(0f, Find("ShakeCam").transform.localPosition.magnitude);
    }
}
