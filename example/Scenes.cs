// The host's part of the start: builds, in code, the objects that each scene of the game would
// hold, named and tagged as the scripts look them up and wired as the Editor's Inspector would, with
// blank placeholders for art and sound, and registers them under the scene names in build order.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Eleven names whose order sets the index of every object Row makes, so the models and info
    /// panels of both store scenes line up index by index.
    /// </summary>
    static readonly string[] Jets = { "Typhoon", "F16", "Rafale", "Mirage", "F15", "F35", "F22", "MiG21", "MiG25", "MiG29", "Su35" };

    /// <summary>
    /// Registers 22 scenes. Several names share one builder, so a builder that must tell its scenes
    /// apart reads the loaded scene's name.
    /// </summary>
    public static void Register()
    {
        Host.AddScene("Splash", SplashScene);
        Host.AddScene("menu2", LoaderScene);
        // Scene_1 to Scene_6 all use MissionScene; "Scene_3Menu" below is a separate menu scene.
        for (int i = 1; i <= 6; i++) Host.AddScene("Scene_" + i, MissionScene);
        Host.AddScene("Scene_3Menu", MenuScene);
        Host.AddScene("Scene_Store", HangarScene);
        Host.AddScene("storeScene2", StoreScene);
        Host.AddScene("Scene_Levels", LevelsScene);
        for (int i = 1; i <= 6; i++) Host.AddScene("Scene" + i + "d", MissionScene);
        // These four names all get the same flight scene.
        foreach (var name in new[] { "GamePlay1", "scene2", "scene3", "GamePlay3" }) Host.AddScene(name, FlightScene);
    }

    /// <summary>
    /// Parents the object before setting its active state, so an inactive object is already in
    /// place under its parent. A null tag leaves the default tag untouched.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, string tag = null, bool active = true)
    {
        var g = new GameObject(name);
        if (parent != null) g.transform.parent = parent.transform;
        if (tag != null) g.tag = tag;
        g.SetActive(active);
        return g;
    }

    /// <summary>
    /// Takes no tag, so callers that need one set gameObject.tag afterwards, as the enemy jets do.
    /// </summary>
    static T Make<T>(string name, GameObject parent = null, bool active = true) where T : Component, new() =>
        Make(name, parent, null, active).AddComponent<T>();

    static Text Label(string name, GameObject parent) => Make<Text>(name, parent);

    static Image Bar(string name, GameObject parent, float fill)
    {
        var image = Make<Image>(name, parent);
        image.fillAmount = fill;
        return image;
    }

    /// <summary>
    /// Adds an Image beside the Button, so the object is a button with a graphic, and Describe
    /// reports its fill.
    /// </summary>
    static Button Press(string name, GameObject parent)
    {
        var button = Make<Button>(name, parent);
        button.gameObject.AddComponent<Image>();
        return button;
    }

    /// <summary>
    /// Length defaults to 0.5; music, engine and voice clips pass their own lengths.
    /// </summary>
    static AudioClip Clip(string name, float length = 0.5f) => new AudioClip(name, length);

    /// <summary>
    /// Every scene builds one of these. It is tagged MainCamera and carries an AudioSource playing
    /// the 120-long "music" clip. It is returned so scenes can add effects and followers to it.
    /// </summary>
    static GameObject MainCamera()
    {
        var cam = Make("Main Camera", null, "MainCamera");
        cam.AddComponent<Camera>();
        cam.AddComponent<AudioSource>().clip = Clip("music", 120f);
        return cam;
    }

    /// <summary>
    /// Makes one inactive object per jet, named jet plus suffix (for example "TyphoonInfo"), so the
    /// store scripts decide which one to show.
    /// </summary>
    static GameObject[] Row(string suffix, GameObject parent) =>
        Jets.Select(j => Make(j + suffix, parent, null, false)).ToArray();

    static void SplashScene()
    {
        MainCamera();
        Make<adInitialize>("Ads");
        // The loading bar is a separate object whose transform the Splash script is handed.
        Make<Splash>("Splash").bar = Make("LoadingBar").transform;
        var logo = Make<GUITexture>("Logo");
        // The logo texture is given a 200 by 100 inset.
        logo.pixelInset = new Rect(0f, 0f, 200f, 100f);
        logo.gameObject.AddComponent<guiTextureset>();
    }

    static void LoaderScene()
    {
        MainCamera();
        Make<loader>("Loader");
    }

    static void MenuScene()
    {
        var cam = MainCamera();
        var bg = Make("Bg");
        var title = Make("Title");
        var menu = Make("Menu");
        // The three animators are children of Menu, so hiding Menu hides them too.
        var practice = menu.AddComponent<ScenePracticeController>();
        practice.anim = Make<Animator>("SettingsButton", menu);
        practice.anim2 = Make<Animator>("HelpButton", menu);
        practice.anim3 = Make<Animator>("ShareButton", menu);
        // Settings, Help and QuitDialog start inactive for the menu scripts to open.
        var settings = Make("Settings", null, null, false);
        var back = settings.AddComponent<Enableactive>();
        back.Bg = menu;
        back.title = title;
        var help = Make("Help", null, null, false);
        help.AddComponent<pause_EnableAcrtive>().Bg = bg;
        var quit = Make("QuitDialog", null, null, false);
        quit.AddComponent<DialogSounds>();
        // One array of two sources is shared by the menu controller and the sound manager; only
        // the first carries a SoundController.
        var sources = new[] { Make<AudioSource>("ClickSound"), Make<AudioSource>("EffectSound") };
        sources[0].gameObject.AddComponent<SoundController>();

        var main = Make<MyMainMenuController>("MenuController");
        main.quitdialog = quit;
        main.Setting = settings;
        main.helpImg = help;
        main.Menu = menu;
        main.soundButton = Press("SoundButton", settings);
        main.S_on = new Sprite();
        main.S_off = new Sprite();
        main.click = Clip("click");
        // Both volume bars start empty.
        main.soundBar = Bar("SoundBar", settings, 0f);
        main.musicBar = Bar("MusicBar", settings, 0f);
        main.Soundaudio = sources;
        main.soundObject = cam;
        var levels = Make<LevelSoundmanger>("SoundManager");
        levels.Soundaudio = sources;
        // One volume slot for each source, two here.
        levels.Soun = new float[sources.Length];
        Make<adInitialize>("Ads");
    }

    static void HangarScene()
    {
        var cam = MainCamera();
        // Set before camRot runs Start, which takes its offset from target; with the showroom at
        // the origin the orbit offset is (0,3,-12).
        cam.transform.position = new Vector3(0f, 3f, -12f);
        var showroom = Make("Showroom");
        var free = cam.AddComponent<camRot>();
        free.target = showroom.transform;
        // Starts disabled, so dragging does not orbit until something enables it.
        free.enabled = false;
        var canvas = Make("Canvas");
        var buttons = Make("Buttons", canvas);
        var store = Make<MyStoreController>("StoreController");
        store.helis = Row("", showroom);
        store.panels = Row("Info", canvas);
        store.dollartext = Label("Cash", Make("CashBar", canvas));
        store.play = Make("Play", buttons);
        store.buy = Make("Buy", buttons);
        store.price = Make("Price", canvas);
        store.JetName = Label("JetName", canvas);
        store.JetDes = Label("JetDes", canvas);
        store.jetPrice = Label("JetPrice", canvas);
        store.PurchaseBundle = Make("PurchaseBundle", canvas, null, false);
        // Next and Previous each sit under a slot object; ShowCase gets the slots, not the
        // buttons, so hiding a slot hides its button.
        store.NextButton = Make("Next", Make("NextSlot", canvas));
        store.PreviousButton = Make("Previous", Make("PreviousSlot", canvas));
        store.ButtonClick = Clip("click");
        var show = store.gameObject.AddComponent<ShowCase>();
        show.Nextb = store.NextButton.transform.parent.gameObject;
        show.Previousb = store.PreviousButton.transform.parent.gameObject;
        // ShowCase gets the whole Buttons group, holding both Play and Buy, as its Play object.
        show.Play = buttons;
        // The selector shares the store's model array, so both scripts index the same eleven jets.
        store.gameObject.AddComponent<heliselector>().helis = store.helis;
    }

    /// <summary>
    /// Same fields as the hangar, but with no orbit camera, name and description under InfoPanel,
    /// and Next and Previous placed directly on the canvas.
    /// </summary>
    static void StoreScene()
    {
        MainCamera();
        var showroom = Make("Showroom");
        // The turntable spins at speed 20.
        Make<TigerRotorRotation>("Turntable").speed = 20;
        var canvas = Make("Canvas");
        var info = Make("InfoPanel", canvas);
        var store = Make<StoreController>("StoreController");
        store.helis = Row("", showroom);
        store.panels = Row("Info", canvas);
        store.dollartext = Label("Cash", Make("CashBar", canvas));
        store.play = Make("Play", canvas);
        store.buy = Make("Buy", canvas);
        store.price = Make("Price", canvas);
        store.JetName = Label("JetName", info);
        store.JetDes = Label("JetDes", info);
        store.jetPrice = Label("JetPrice", canvas);
        store.PurchaseBundle = Make("PurchaseBundle", canvas, null, false);
        store.NextButton = Make("Next", canvas);
        store.PreviousButton = Make("Previous", canvas);
        store.ButtonClick = Clip("click");
    }

    static void LevelsScene()
    {
        MainCamera();
        var levels = Make("Levels");
        var buttons = new GameObject[6];
        var locks = new GameObject[6];
        var panels = new GameObject[6];
        // Only level 1 starts open: for i = 0 the button and panel are active, its Animator is
        // enabled and its lock is hidden; for levels 2 to 6 the button and panel are hidden, the
        // Animator is off and the lock is shown.
        for (int i = 0; i < 6; i++)
        {
            buttons[i] = Make("Level" + (i + 1), levels, null, i == 0);
            buttons[i].AddComponent<Animator>().enabled = i == 0;
            locks[i] = Make("Level" + (i + 1) + "Lock", levels, null, i > 0);
            panels[i] = Make("Panel" + (i + 1), levels, null, i == 0);
        }
        var m = Make<MyLevelManager>("LevelManager");
        // The level 1 lock is made but never handed to the manager.
        m.level2 = buttons[1]; m.level3 = buttons[2]; m.level4 = buttons[3]; m.level5 = buttons[4]; m.level6 = buttons[5];
        m.level2lock = locks[1]; m.level3lock = locks[2]; m.level4lock = locks[3]; m.level5lock = locks[4]; m.level6lock = locks[5];
        // The animation fields are the level buttons themselves.
        m.levAnim1 = buttons[0]; m.levAnim2 = buttons[1]; m.levAnim3 = buttons[2];
        m.levAnim4 = buttons[3]; m.levAnim5 = buttons[4]; m.levAnim6 = buttons[5];
        m.panel1 = panels[0]; m.panel2 = panels[1]; m.panel3 = panels[2];
        m.panel4 = panels[3]; m.panel5 = panels[4]; m.panel6 = panels[5];
        // The loading panel starts hidden, and its bar starts at 0.
        m.loadingPanel = Make("LoadingPanel", null, null, false);
        m.loadingBarImage = Bar("LoadingBar", m.loadingPanel, 0f);
        m.ButtonClick = Clip("click");
    }

    static GameObject Missile(string name, GameObject explosion)
    {
        // Components are added to the object Host.Prefab returns; a missile's cash amount is 100,
        // against 50 for a bullet.
        var shot = Host.Prefab(Make(name));
        shot.AddComponent<missile>().maxExplosion = explosion;
        shot.AddComponent<CollisionCashChecker>().Amount = 100;
        return shot;
    }

    static void Launcher(string name, string tag, GameObject parent, GameObject shot, int ammo, float rate)
    {
        // The tag goes on the launcher object, so scripts can find each launcher by tag.
        var launcher = Make(name, parent, tag).AddComponent<WeaponLauncher>();
        launcher.Missile = shot;
        launcher.Ammo = ammo;
        launcher.FireRate = rate;
    }

    static GameObject Tire(string name, GameObject parent, string clip)
    {
        var tire = Make(name, parent, null, false);
        // Indexes the Animation by clip name and sets that clip's speed to 1; the tire itself
        // starts inactive.
        tire.AddComponent<Animation>()[clip].speed = 1f;
        return tire;
    }

    // Scene_1 to Scene_6 and Scene1d to Scene6d: a timed mission run by gui1.
    static void MissionScene()
    {
        var click = Clip("click");
        var cam = MainCamera();
        var blur = cam.AddComponent<MotionBlur>();
        cam.AddComponent<SmoothFollowBB>().distance = 20;
        Make<CameraShake>("ShakeCam", cam).shakeDuration = 1f;
        Make<adInitialize>("Ads");
        Make<rewardedVideo>("Rewards");
        Make("EnemyBase", null, "EnemyBase");
        // Scene_1 to Scene_6 end on a finale target, the "d" missions show their dialog at once.
        var goal = Application.loadedLevelName.EndsWith("d") ? null : Make("VictoryPoint", null, "MissionComplete");
        if (goal != null) goal.transform.position = new Vector3(0f, 100f, 600f);

        var player = Make("Player", null, "Player");
        player.transform.position = new Vector3(0f, 100f, 0f);
        player.AddComponent<Rigidbody>();
        player.AddComponent<AudioSource>().clip = Clip("engine", 5f);
        player.AddComponent<RadarSystem>();
        player.AddComponent<DamageManager>();
        var jet = player.AddComponent<JetController>();
        // Flight limits: speed 100 to 800, height 5 to 400.
        jet.speedmin = 100f;
        jet.speedmax = 800f;
        jet.UpperY = 400f;
        jet.LowerY = 5f;
        jet.F16 = Make<Animator>("F16", player);
        Make("CamHelper", player).transform.localPosition = new Vector3(0f, 4f, 0f);
        jet.stablizers1 = Make("Stabilizer", player).transform;
        jet.LeftAlliron = Make("LeftAileron", player).transform;
        jet.RightAlliron = Make("RightAileron", player).transform;
        jet.Radr = Make("Rudder", player).transform;
        jet.EngineThrust = Make<ParticleSystem>("EngineThrust", player);
        jet.LandGear = Make("LandGear", player, null, false);
        jet.Ftire = Tire("FrontTire", player, "FrontWheel");
        jet.Rtire = Tire("RightTire", player, "Rightwheel");
        jet.Ltire = Tire("LeftTire", player, "LeftWheel");
        jet.LandingGearSound = Make<AudioSource>("GearSound", player);
        jet.LandingGearSound.clip = Clip("landing gear");
        var cockpit = Make("CockpitCam", player, "cockpitcam");
        // The cockpit camera starts disabled, so the main camera is the one in view.
        cockpit.AddComponent<Camera>().enabled = false;
        cockpit.AddComponent<CamController>();
        Make("Pylons", player, "arms");
        var explosion = Host.Prefab(Make("Explosion"));
        var bullet = Host.Prefab(Make("Bullet"));
        bullet.AddComponent<Bullet>().miniExplosion = Host.Prefab(Make("MiniExplosion"));
        bullet.AddComponent<CollisionCashChecker>().Amount = 50;
        Launcher("MissileLauncher", "missilel", player, Missile("Missile", explosion), 10, 0.5f);
        Launcher("GunLauncher", "gunl", player, bullet, 300, 0.1f);
        // The guided launcher starts with 0 ammo.
        Launcher("GuidedLauncher", "guided", player, Missile("GuidedMissile", explosion), 0, 1f);

        for (int i = 1; i <= 2; i++)
        {
            var group = Make("EnemyGroup" + i, null, "cub");
            // For i = 1 the group is placed at (0,120,300); for i = 2 at (60,140,600).
            group.transform.position = new Vector3(60f * (i - 1), 100f + 20f * i, 300f * i);
            var ai = Make<EnemyJetAI>("EnemyJet" + i, group);
            // Make<T> takes no tag, so the enemy tag is set here after creation.
            ai.gameObject.tag = "EnemyJet";
            ai.jet = Make<Animator>("EnemyModel" + i, ai.gameObject);
            ai.UpperX = 15f; ai.LowerX = -15f; ai.UpperY = 10f; ai.LowerY = -10f;
            ai.FixedTime = 3f;
            ai.RandomTime = 2f;
        }
        // Object tagged "cva" holding the voice clips, each 2 long, on the same object as the
        // AudioSource.
        var cva = Make("cva", null, "cva");
        cva.AddComponent<AudioSource>();
        var voice = cva.AddComponent<CommandSounds>();
        voice.TargtDestroyed = Clip("target destroyed", 2f);
        voice.MissionAccomplished = Clip("mission accomplished", 2f);
        voice.MissionFail = Clip("mission failed", 2f);
        voice.TargetEscaped = Clip("target escaped", 2f);
        voice.tensecRemaining = Clip("ten seconds remaining", 2f);
        voice.oneMinLeft = Clip("one minute left", 2f);
        voice.ThirtySecleft = Clip("thirty seconds left", 2f);
        voice.NiceShot = Clip("nice shot", 2f);
        voice.OnetrgtRemaining = Clip("one target remaining", 2f);
        voice.ClearupMind = Clip("clear your mind", 2f);

        var canvas = Make("Canvas");
        Make("Crosshair", canvas, "Crosshair");
        var top = Make("TopBar", canvas);
        var throttle = Make<Slider>("Throttle", top);
        // One slider serves both the jet's throttle and the engine button.
        jet.Throtle = throttle;
        jet.SpeedText = Label("SpeedText", top);
        jet.heightText = Label("HeightText", top);
        jet.Brks = Make("BrakeButton", top);
        jet.LandGearButton = Make("LandGearButton", top);
        jet.LGtext = Make<Image>("LandGearText", jet.LandGearButton);
        jet.FireButton = Make("FireButton", top);
        jet.joystick = Make<Joystick>("Joystick", top).transform;
        var engine = Make<EngineController>("EngineButton", top);
        engine.slider = throttle.gameObject;
        engine.Brake = jet.Brks;
        engine.jc = jet;
        engine.EngineThrust = Make("EngineFire", player);
        engine.WingLine1 = Make("WingLine1", player);
        engine.WingLine2 = Make("WingLine2", player);

        var gm = Make("GameManager");
        var boost = Make("BoostButton", top);
        jet.Boost = boost;
        var booster = gm.AddComponent<Booster1>();
        booster.BoostTime = 5f;
        booster.BoosterImage = boost.AddComponent<Image>();
        boost.AddComponent<Disable>();
        // The booster is handed the same MotionBlur that is on the main camera.
        booster.mb1 = blur;
        booster.BoosterBundle = Make("BoosterBundle", canvas, null, false);
        booster.topBar = top;
        booster.BoosterSound = gm.AddComponent<AudioSource>();
        booster.bst = Label("BoostCount", boost);
        var timer = gm.AddComponent<Timer>();
        // The mission clock is set to 75.
        timer.gameTime = 75f;
        timer.mins = Label("Minutes", top);
        timer.secs = Label("Seconds", top);
        timer.MilliSecs = Label("Hundredths", top);
        gm.AddComponent<CameraSwitch>().ButtonClick = click;
        var fire = gm.AddComponent<FireController>();
        fire.Bullet = Make("GunButton", top);
        fire.Missile = Make("MissileButton", top);
        fire.fire = jet.FireButton;
        fire.bulletCounter = Label("BulletCounter", top);
        fire.MissileCounter = Label("MissileCounter", top);
        fire.leftmissile = Make<Animator>("LeftMissileBlink", top).gameObject;
        fire.Rightmissile = Make<Animator>("RightMissileBlink", top).gameObject;
        fire.topBar = top;
        // The missile bundle is shared with gui1, as is the booster's bundle below, so both
        // scripts act on one object.
        fire.MissileBundle = Make("MissileBundle", canvas, null, false);

        var gui = gm.AddComponent<gui1>();
        gui.MC = Make("MissionComplete", canvas, null, false);
        gui.MF = Make("MissionFailed", canvas, null, false);
        gui.Altmeter = Make("Altmeter", top);
        gui.AltitudeText = Label("Altitude", gui.Altmeter);
        gui.Speedmeter = Make("Speedmeter", top);
        gui.speedText = Label("Speed", gui.Speedmeter);
        gui.Lmissile = Make<Image>("LeftMissileIcon", top);
        gui.Rmissile = Make<Image>("RightMissileIcon", top);
        gui.PauseMenu = Make("PauseMenu", canvas, null, false);
        gui.PauseMenu.AddComponent<RadarDisable>();
        gui.gamePlay = canvas;
        gui.TopBar = top;
        gui.GuidedFire = Press("GuidedFire", top);
        gui.GuidedFireFiller = Press("GuidedFireFiller", top);
        gui.Filler = gui.GuidedFireFiller.gameObject.AddComponent<Animator>();
        gui.GMissileBundle = Make("GMissileBundle", canvas, null, false);
        gui.MissileBundle = fire.MissileBundle;
        gui.BoostBundle = booster.BoosterBundle;
        gui.guidedMissileNum = 2;
        var finalCam = Make("FinalCam");
        // FinalCam is always made and given to gui1, but it only moves toward and looks at the
        // goal when the scene has one.
        if (goal != null)
        {
            finalCam.AddComponent<movetowards>();
            finalCam.AddComponent<look_at_camp>().camp = goal;
        }
        gui.finalCam = finalCam;
        gui.txtCash = Label("CashText", top);
        gui.guided_missile_no = Label("GuidedCount", top);
        gui.ButtonClick = click;
        gui.soundCameraClick = cam;
        gui.maincamera = cam;
        gui.loadingPanel = Make("LoadingPanel", canvas, null, false);
        gui.loadingBarImage = Bar("LoadingBar", gui.loadingPanel, 0f);
        Make<turning>("CamPivot").player_homove_parent = player;
    }

    // GamePlay1, scene2, scene3 and GamePlay3: a flight on rails run by Pause, with the effects.
    static void FlightScene()
    {
        var cam = MainCamera();
        cam.AddComponent<MotionBlur>();
        // The player is a child of a rig that MoveForward carries 10 units per second along its
        // forward axis, so the flight goes on rails.
        var rig = Make<MoveForward>("PlayerRig").gameObject;
        var player = Make("Player", rig, "Player");
        player.AddComponent<RadarSystem>();
        player.AddComponent<AmmoUsedCost>();
        player.AddComponent<DamageManager>();
        var jet = player.AddComponent<JetController1>();
        jet.UpperX = 30f; jet.LowerX = -30f; jet.UpperY = 20f; jet.LowerY = -20f;
        jet.F16 = Make<Animator>("F16", player);
        jet.stablizers = Make("Stabilizer", player).transform;
        jet.LeftAlliron = Make("LeftAileron", player).transform;
        jet.RightAlliron = Make("RightAileron", player).transform;
        jet.Radr = Make("Rudder", player).transform;
        var chase = Make("ChaseCam", player);
        // The chase camera starts disabled; the main camera follows the player from a distance of
        // 30.
        chase.AddComponent<Camera>().enabled = false;
        chase.AddComponent<CamController1>();
        var follow = cam.AddComponent<SmoothFollowBB1>();
        follow.target = player.transform;
        follow.distance = 30;

        var canvas = Make("Canvas");
        var top = Make("TopBar", canvas);
        jet.joystick = Make<Joystick>("Joystick", top).transform;
        var gm = Make("GameManager");
        var boost = Make("BoostButton", top);
        // Uses Booster rather than the missions' Booster1, with the forward deviation and limit
        // that script reads.
        var booster = gm.AddComponent<Booster>();
        booster.BoostTime = 5f;
        booster.Forwarddeviation = 20;
        booster.forwardLimit = 40;
        booster.BoosterImage = boost.AddComponent<Image>();
        booster.BoosterBundle = Make("BoosterBundle", canvas, null, false);
        booster.topBar = top;
        booster.BoosterSound = gm.AddComponent<AudioSource>();
        booster.bst = Label("BoostCount", boost);
        gm.AddComponent<reload>();
        var pause = gm.AddComponent<Pause>();
        pause.click = Clip("click");
        pause.TopBar = top;
        pause.PauseMenu = Make("PauseMenu", canvas, null, false);
        pause.PauseTip = Label("PauseTip", pause.PauseMenu);
        pause.GameOverDialog = Make("GameOver", canvas, null, false);
        pause.gameOverTip = Label("GameOverTip", pause.GameOverDialog);
        // Assigns the dialog and keeps it in done, so the five cash labels go under it.
        var done = pause.MissionCompdialog = Make("MissionCompleteDialog", canvas, null, false);
        pause.PreviousCashText = Label("PreviousCash", done);
        pause.DestructionCashText = Label("DestructionCash", done);
        pause.AmmoUsedText = Label("AmmoUsed", done);
        pause.MissionRewardText = Label("MissionReward", done);
        pause.TotalCashText = Label("TotalCash", done);

        var flyby = Make<translation>("Flyby");
        flyby.x = flyby.gameObject.AddComponent<Animator>();
        Make<TigerRotorRotation>("RadarDish").speed = 90;
        Make<Renderer>("Beacon").gameObject.AddComponent<ColorChanger>();
        // The pulse object goes through Host.Prefab; the heart monitor on the top bar is handed it
        // as its EcgPulse.
        var pulse = Host.Prefab(Make("EcgPulse"));
        pulse.AddComponent<ECG>().delay = 0.2f;
        Make<EcgGenerator>("HeartMonitor", top).EcgPulse = pulse;
        var turret = Make<look_at_camp>("Turret");
        // The turret is placed at (50,0,200) and turned toward the player.
        turret.transform.position = new Vector3(50f, 0f, 200f);
        turret.camp = player;
        Make<turning>("CamPivot").player_homove_parent = player;
        Make<Reset>("ResetButton");
        Make<NewBehaviourScript>("Placeholder");
        var allies = Make<CurrentHeliActivation>("Allies");
        // The five ally aircraft start inactive under Allies.
        allies.Appache = Make("Appache", allies.gameObject, null, false);
        allies.Tiger = Make("Tiger", allies.gameObject, null, false);
        allies.Cobra = Make("Cobra", allies.gameObject, null, false);
        allies.Havoc = Make("Havoc", allies.gameObject, null, false);
        allies.Mi17 = Make("Mi17", allies.gameObject, null, false);
    }
}
