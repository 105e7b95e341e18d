using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The engine's state is static: each test starts from an empty scene, and the tests run one at a time.
public class JobTests
{
    readonly StringWriter log = new StringWriter();

    public JobTests()
    {
        Engine.Reset();
        DialogUI.ended = true;
        FadeInOut.fadeDir = 0;
        Console.SetOut(log);
    }

    static GameObject Obj(string name, bool active = true) => new GameObject(name) { active = active };

    static void Frame() => Engine.Run(Engine.frameTime);

    // The click lands on the next OnGUI pass; the pass after it draws what the click led to.
    static void Press(string label)
    {
        GUI.Press(label);
        Engine.Run(2 * Engine.frameTime);
    }

    [Fact]
    public void TimedScenesLoadTheirLevelAfterTheirDelay()
    {
        var scenes = new (Action<GameObject> add, float seconds, string level)[]
        {
            (o => o.AddComponent<Intro>(), 11, "MainMenu"), (o => o.AddComponent<Intro2>(), 4, "Level1"),
            (o => o.AddComponent<Intro3>(), 4, "Level2"), (o => o.AddComponent<Intro4>(), 4, "Level3"),
            (o => o.AddComponent<Intro5>(), 4, "tatu"), (o => o.AddComponent<Intro6>(), 2, "Level4"),
            (o => o.AddComponent<Intro911>(), 11, "MainMenuSvet"), (o => o.AddComponent<SOS>(), 7, "MainMenu"),
            (o => o.AddComponent<Dead>(), 4, "selectlevel"), (o => o.AddComponent<Load>(), 0, "Hospitle"),
        };
        foreach (var (add, seconds, level) in scenes)
        {
            Engine.Reset();
            add(Obj("Scene"));
            Engine.Run(seconds - 0.1f);
            Assert.NotEqual(level, Application.loadedLevelName);
            Engine.Run(0.2f);
            Assert.Equal(level, Application.loadedLevelName);
        }
        Assert.Contains("Loaded level MainMenu" + Environment.NewLine + "Loading complete", log.ToString());
    }

    [Fact]
    public void MenuClicksLoadTheirScenes()
    {
        void Click(GameObject button, string message, string level)
        {
            button.SendMessage(message);
            Assert.Equal(level, Application.loadedLevelName);
        }
        Click(Obj("Back").AddComponent<Back>().gameObject, "OnMouseDown", "MainMenu");
        Click(Obj("Tutorial").AddComponent<Tuto>().gameObject, "OnMouseDown", "Load0");
        Click(Obj("Levels").AddComponent<LevelSelect>().gameObject, "OnMouseDown", "selectlevel");
        Click(Obj("Level 1").AddComponent<Level1Buttn>().gameObject, "OnMouseUp", "Load1");
    }

    [Fact]
    public void UnlockedLevelButtonsHideTheirLockTurnGrayAndLoadTheirLevel()
    {
        var levels = new (Action<GameObject> unlock, Action<GameObject> add, string locked, string load)[]
        {
            (o => o.AddComponent<MenuLevel2>(), o => o.AddComponent<Level2Buttn>(), "Level2Locked", "Load2"),
            (o => o.AddComponent<MenuLevel3>(), o => o.AddComponent<Level3Buttn>(), "Level3Locked", "Load3"),
        };
        foreach (var (unlock, add, locked, load) in levels)
        {
            Engine.Reset();
            unlock(Obj("Level scene"));
            Frame();
            var overlay = Obj(locked);
            overlay.AddComponent<Renderer>();
            var button = Obj("Button");
            button.AddComponent<Renderer>();
            add(button);
            Frame();
            Assert.False(overlay.renderer.enabled);
            button.SendMessage("OnMouseEnter");
            Assert.Equal(Color.gray, button.renderer.material.color);
            button.SendMessage("OnMouseExit");
            Assert.Equal(Color.white, button.renderer.material.color);
            button.SendMessage("OnMouseUp");
            Assert.Equal(load, Application.loadedLevelName);
        }
    }

    [Fact]
    public void LockedLevelKeepsItsOverlayAndIgnoresTheClick()
    {
        var overlay = Obj("Level2Locked");
        overlay.AddComponent<Renderer>();
        var button = Obj("Button");
        button.AddComponent<Renderer>();
        button.AddComponent<Level2Buttn>();
        Frame();
        button.SendMessage("OnMouseUp");
        Assert.True(overlay.renderer.enabled);
        Assert.Null(Application.loadedLevelName);
    }

    [Fact]
    public void AboutPanelShowsAtTheFirstClickOnly()
    {
        var panel = Obj("About", false);
        var about = Obj("About button");
        about.AddComponent<LoadAbout>().ev = panel;
        about.SendMessage("OnMouseDown");
        Assert.True(panel.active);
        panel.active = false;
        about.SendMessage("OnMouseDown");
        Assert.False(panel.active);
    }

    [Fact]
    public void PickupsShowAndHideTheirObjectsAndDestroyThePickedOne()
    {
        void Pick(Action<GameObject, GameObject[], GameObject[]> wire, int shown, int hidden, bool destroys)
        {
            Engine.Reset();
            var picked = Obj("Artefact");
            var toShow = Enumerable.Range(0, shown).Select(i => Obj("Shown", false)).ToArray();
            var toHide = Enumerable.Range(0, hidden).Select(i => Obj("Hidden")).ToArray();
            wire(picked, toShow, toHide);
            picked.SendMessage("pickup");
            Assert.All(toShow, o => Assert.True(o.active));
            Assert.All(toHide, o => Assert.False(o.active));
            Assert.Equal(destroys, GameObject.Find("Artefact") == null);
        }
        Pick((p, s, h) => { var a = p.AddComponent<ART>(); a.thisObject = p; a.thisObjects = h[0]; a.thisObjects1 = s[0]; a.thisObjects2 = h[1]; }, 1, 2, true);
        Pick((p, s, h) => { var a = p.AddComponent<ART1>(); a.thisObject = p; a.thisObjects = s[0]; }, 1, 0, false);
        Pick((p, s, h) => { var a = p.AddComponent<ARTTATU>(); a.thisObject = p; a.thisObjects = s[0]; a.thisObjects1 = s[1]; }, 2, 0, true);
        Pick((p, s, h) => { var a = p.AddComponent<ArtefactPicker>(); a.thisObject = p; a.thisObjects = s[0]; }, 1, 0, true);
        Pick((p, s, h) =>
        {
            var a = p.AddComponent<DoorOpenLevel1>();
            a.thisObject = p;
            a.thisObjects = s[0];
            a.thisObjectDoor1 = s[1];
            a.thisObjectDoor2 = s[2];
            a.thisObjectDoor3 = h[0];
            a.thisObjectDoor4 = h[1];
        }, 3, 2, true);
        Pick((p, s, h) => { var a = p.AddComponent<DoorOpenLevel2>(); a.thisObject = p; a.thisObjectDoor1 = s[0]; a.thisObjectDoor2 = s[1]; a.thisObjectDoor3 = h[0]; }, 2, 1, true);
    }

    [Fact]
    public void DoorsPlayTheirClipAndFlipOnceItHasPlayed()
    {
        var door = Obj("Door");
        door.AddComponent<Animation>();
        var open = new AnimationClip { length = 1 };
        var close = new AnimationClip { length = 2 };
        var doorOpen = Obj("Door trigger").AddComponent<DoorOpen>();
        doorOpen.Door = door;
        doorOpen.bf = open;
        doorOpen.DoorClose = close;
        doorOpen.gameObject.SendMessage("opendoor");
        Assert.Same(open, door.animation.clip);
        Assert.True(door.animation.isPlaying);
        Assert.True(doorOpen.dclosed);
        Engine.Run(1.1f);
        Assert.False(doorOpen.dclosed);
        doorOpen.gameObject.SendMessage("opendoor");
        Assert.Same(close, door.animation.clip);
        Engine.Run(1.1f);
        Assert.False(doorOpen.dclosed);
        Engine.Run(1);
        Assert.True(doorOpen.dclosed);

        var rejag = Obj("Rejag trigger").AddComponent<RejagOpenDoor>();
        rejag.Door = door;
        rejag.DoorOpen = open;
        rejag.DoorClose = close;
        rejag.thisObjects = Obj("Hint");
        rejag.gameObject.SendMessage("opendoor");
        Assert.Same(open, door.animation.clip);
        Engine.Run(1.1f);
        Assert.False(rejag.dclosed);
        Assert.False(rejag.thisObjects.active);
        rejag.gameObject.SendMessage("opendoor");
        Engine.Run(1.1f);
        Assert.False(rejag.dclosed);
        Engine.Run(1);
        Assert.True(rejag.dclosed);

        var doorClose = Obj("Closer").AddComponent<DoorClose>();
        doorClose.gameObject.SendMessage("opendoor");
        Assert.False(doorClose.dclosed);
        doorClose.gameObject.SendMessage("opendoor");
        Assert.True(doorClose.dclosed);
    }

    [Fact]
    public void LevelEndsFadeOutAndLoadTheirSceneWhenThePlayerIsNear()
    {
        var ends = new (Action<GameObject, Transform, GameObject> add, float distance, float seconds, string level)[]
        {
            ((o, p, s) => { var e = o.AddComponent<END>(); e.player = p; e.thisObject = s; }, 5, 4, "end"),
            ((o, p, s) => o.AddComponent<EndGames>().player = p, 100, 2, "theend"),
            ((o, p, s) => o.AddComponent<WinTOTU>().player = p, 100, 3, "MainMenu"),
            ((o, p, s) => o.AddComponent<ae>().player = p, 10, 4, "selectlevel"),
            ((o, p, s) => o.AddComponent<aj>().player = p, 100, 2, "selectlevel"),
        };
        foreach (var (add, distance, seconds, level) in ends)
        {
            Engine.Reset();
            FadeInOut.fadeDir = 0;
            var fade = Obj("Fade").AddComponent<FadeInOut>();
            var screen = Obj("End screen", false);
            var player = Obj("Player").transform;
            player.position = new Vector3(distance - 0.5f, 0, 0);
            add(Obj("End"), player, screen);
            Engine.Run(seconds - 0.1f);
            Assert.NotEqual(level, Application.loadedLevelName);
            Assert.True(fade.alpha > 0);
            Engine.Run(0.2f);
            Assert.Equal(level, Application.loadedLevelName);
            Assert.Equal(level == "end", screen.active);
        }

        Obj("Exit").AddComponent<NextLevel>().gameObject.SendMessage("OnTriggerEnter", Obj("Player").AddComponent<Collider>());
        Assert.Equal("selectlevel", Application.loadedLevelName);
    }

    [Fact]
    public void EndDoesNothingBeyondItsDistance()
    {
        var end = Obj("End").AddComponent<END>();
        end.thisObject = Obj("End screen", false);
        end.player = Obj("Player").transform;
        end.player.position = new Vector3(5, 0, 0);
        Engine.Run(5);
        Assert.False(end.thisObject.active);
        Assert.Null(Application.loadedLevelName);
    }

    [Fact]
    public void LiteOpensTheStoreFadesOutAndReturnsToTheMainMenu()
    {
        var fade = Obj("Fade").AddComponent<FadeInOut>();
        Obj("Full game").AddComponent<Lite>().gameObject.SendMessage("lite");
        Assert.Contains("OpenURL https://", log.ToString());
        Engine.Run(1.9f);
        Assert.Null(Application.loadedLevelName);
        Engine.Run(0.2f);
        Assert.Equal("MainMenu", Application.loadedLevelName);
        Assert.True(fade.alpha > 0);
    }

    [Fact]
    public void FlashlightButtonSwitchesTheLightAndPlaysItsSound()
    {
        var player = Obj("Player");
        var flashlight = player.AddComponent<f>();
        flashlight.flashlightLight = Obj("Flashlight light");
        flashlight.flashlightSound = new AudioClip();
        flashlight.audioEnter = player.AddComponent<AudioSource>();
        Press("Light");
        Assert.False(flashlight.flashlightLight.active);
        Assert.True(flashlight.audioEnter.isPlaying);
        Assert.Same(flashlight.flashlightSound, flashlight.audioEnter.clip);
        Press("Light");
        Assert.True(flashlight.flashlightLight.active);
    }

    static screen_on_off Tv()
    {
        var tv = Obj("TV");
        tv.AddComponent<Renderer>();
        tv.AddComponent<AudioSource>();
        var screens = tv.AddComponent<screen_on_off>();
        screens.screen = new[] { new Texture(), new Texture(), new Texture(), new Texture() };
        screens.myCursor = new Texture2D();
        Frame();
        return screens;
    }

    [Fact]
    public void TvScreensShowTheirPicturesAndTheCursor()
    {
        var tv = Tv();
        for (var i = 1; i <= 3; i++)
        {
            tv.gameObject.SendMessage("OnMouseDown");
            Assert.Same(tv.screen[i], tv.renderer.material.mainTexture);
        }
        Assert.True(tv.audio.isPlaying);
        tv.gameObject.SendMessage("OnMouseEnter");
        Frame();
        Assert.Contains(tv.myCursor, GUI.drawn);
        tv.gameObject.SendMessage("OnMouseExit");
        Frame();
        Assert.DoesNotContain(tv.myCursor, GUI.drawn);

        var room = Obj("Room");
        room.AddComponent<Renderer>();
        room.AddComponent<AudioSource>();
        var trigger = room.AddComponent<screen_trigger_on>();
        trigger.screen = new[] { new Texture(), new Texture() };
        trigger.flashlightLight = Obj("Light", false);
        var visitor = Obj("Visitor").AddComponent<Collider>();
        room.SendMessage("OnTriggerEnter", visitor);
        Assert.Same(trigger.screen[1], room.renderer.material.mainTexture);
        Assert.True(room.audio.isPlaying);
        Assert.True(trigger.flashlightLight.active);
        room.SendMessage("OnTriggerExit", visitor);
        Assert.Same(trigger.screen[0], room.renderer.material.mainTexture);
        Assert.False(room.audio.isPlaying);
        Assert.False(trigger.flashlightLight.active);
    }

    [Fact]
    public void FourthTvClickWrapsToScreenZeroAndStopsTheSound()
    {
        var tv = Tv();
        for (var i = 0; i < 4; i++)
            tv.gameObject.SendMessage("OnMouseDown");
        Assert.Same(tv.screen[0], tv.renderer.material.mainTexture);
        Assert.False(tv.audio.isPlaying);
        tv.gameObject.SendMessage("OnMouseDown");
        Assert.Same(tv.screen[1], tv.renderer.material.mainTexture);
    }

    static Teleport Teleporter()
    {
        var player = Obj("Player");
        var teleport = player.AddComponent<Teleport>();
        teleport.target = Obj("Target").transform;
        teleport.target.position = new Vector3(1, 2, 3);
        teleport.target1 = Obj("Target 1").transform;
        teleport.target1.position = new Vector3(4, 5, 6);
        teleport.pickSound = new AudioClip();
        teleport.audioEnter = player.AddComponent<AudioSource>();
        return teleport;
    }

    static Collider Gate(string tag)
    {
        var gate = Obj("Gate");
        gate.tag = tag;
        return gate.AddComponent<Collider>();
    }

    [Fact]
    public void TeleportMovesToTheTargetOfTheTagAndPlaysItsSound()
    {
        var teleport = Teleporter();
        teleport.gameObject.SendMessage("OnTriggerEnter", Gate("teleport"));
        Assert.Equal(teleport.target.position, teleport.transform.position);
        Assert.True(teleport.audioEnter.isPlaying);
        Assert.Same(teleport.pickSound, teleport.audioEnter.clip);
        teleport.gameObject.SendMessage("OnTriggerEnter", Gate("teleport1"));
        Assert.Equal(teleport.target1.position, teleport.transform.position);
    }

    [Fact]
    public void TeleportIgnoresOtherTags()
    {
        var teleport = Teleporter();
        teleport.gameObject.SendMessage("OnTriggerEnter", Gate("Player"));
        Assert.Equal(new Vector3(0, 0, 0), teleport.transform.position);
        Assert.False(teleport.audioEnter.isPlaying);
    }

    [Fact]
    public void RotateLooksAndLightFlickerMoveAndLightTheirObjects()
    {
        var spinner = Obj("Spinner");
        spinner.AddComponent<Rotate>();
        var looks = Obj("Watcher").AddComponent<Looks>();
        looks.playerTarget = Obj("Player").transform;
        looks.playerTarget.position = new Vector3(10, 0, 0);
        var lamp = Obj("Lamp");
        lamp.AddComponent<Light>().enabled = false;
        lamp.AddComponent<LightFlicker>().minLightIntensity = 0.5f;
        bool on = false, off = false;
        for (var i = 0; i < 50; i++)
        {
            Frame();
            on |= lamp.light.enabled;
            off |= !lamp.light.enabled;
            Assert.InRange(lamp.light.intensity, 0.5f, 1f);
        }
        Assert.True(on && off);
        var turned = spinner.transform.eulerAngles;
        Assert.Equal(new[] { 10.0, 20.0, 30.0 }, new double[] { turned.x, turned.y, turned.z }, (a, b) => Math.Abs(a - b) < 0.01);
        Assert.Equal(90, looks.transform.eulerAngles.y, 3);
    }

    static (int, int) ResolutionFor(int width, int height)
    {
        Screen.currentResolution = new Resolution { width = width, height = height };
        Obj("Display").AddComponent<ResolAND>();
        Frame();
        return (Screen.width, Screen.height);
    }

    [Fact]
    public void ResolutionFollowsTheDisplay() => Assert.Equal((1152, 864), ResolutionFor(2048, 1536));

    [Fact]
    public void UnknownResolutionFallsBackTo960x540() => Assert.Equal((960, 540), ResolutionFor(1920, 1080));

    static void WalkToThePassword()
    {
        Obj("Dialogs").AddComponent<DynamicDialogs>();
        Engine.Run(1.1f);
        Assert.Contains("What is your name?", GUI.drawn);
        GUI.Type("Ann");
        Press("Enter");
        Assert.Contains("Hi Ann!", GUI.drawn);
        foreach (var button in new[] { "Next", "Cool!", "Yes", "Sweet!", "Next", "Password" })
            Press(button);
        Assert.Contains("Enter Password (It's '12345')", GUI.drawn);
    }

    [Fact]
    public void DynamicDialogsRunTheirScreensThenMoveToTheNewScene()
    {
        Obj("Mover").AddComponent<MoveToNewScene>().levelToLoad = "Level1";
        WalkToThePassword();
        GUI.Type("12345");
        Press("Enter");
        Assert.Contains("11th Dialog!", GUI.drawn);
        Press("Next");
        Press("Next");
        Assert.Contains("13th Dialog", GUI.drawn);
        Assert.Null(Application.loadedLevelName);
        Press("Sweet!");
        Assert.Equal("Level1", Application.loadedLevelName);
        Assert.Contains(string.Join(Environment.NewLine, "LDC: Callback At Start!", "LDC: Callback At End!",
            "LDC: Another callback at end - showing how to use Function Arrays!", "LDC: Callback At Start! (via System.Action)",
            "LDC: Callback At End! (via System.Action)"), log.ToString());
    }

    [Fact]
    public void WrongPasswordLeadsToScreenTenAndBack()
    {
        WalkToThePassword();
        GUI.Type("1234");
        Press("Enter");
        Assert.Contains("Thats the wrong password, try again!", GUI.drawn);
        Press("OK...");
        Assert.Contains("Enter Password (It's '12345')", GUI.drawn);
    }

    // A dialog of the scene's that fills the token Code, as the demo's set123 does.
    static TokenFileManagementDemo Demo()
    {
        Application.isEditor = true;
        var demo = Obj("Demo").AddComponent<TokenFileManagementDemo>();
        demo.set123 = DialogUI.API_DialogCreate(false, 0);
        DialogUI.API_DialogAddDataEntryScreen(demo.set123, 1, null, "Code?", string.Empty, false, false, false, false, false, "Enter", "Code", DS_DATA_ANCHOR.Bottom, DS_DATA_FORMAT.Normal, 3, string.Empty, 0, null, null, null, null);
        Frame();
        return demo;
    }

    static void SetCode(string code)
    {
        Press("Set Tokens To 123");
        Assert.DoesNotContain("Save Slot 1", GUI.drawn);
        GUI.Type(code);
        Press("Enter");
    }

    [Fact]
    public void TokenSlotsSetThePrefixStartTheirDialogsAndSaveInTheEditor()
    {
        Demo();
        Assert.Contains(" 1) Set Save Slot - Current Save Prefix = SAVE SLOT 1", GUI.drawn);
        Press("Save Slot 2");
        Assert.Contains(" 1) Set Save Slot - Current Save Prefix = SAVE SLOT 2", GUI.drawn);
        SetCode("1234");
        Press("Save Tokens To Slot");
        Assert.Contains("Saving Tokens To Slot: SAVE SLOT 2", log.ToString());
        Assert.Equal("123", PlayerPrefs.GetString("SAVE SLOT 2Code"));
    }

    [Fact]
    public void LoadBringsBackTheSlotsTokensAndDeleteRemovesThem()
    {
        Demo();
        var show = DialogUI.API_DialogCreate(false, 0);
        DialogUI.API_DialogAddNextScreen(show, 1, null, "Code $Code", string.Empty, string.Empty, 0, false, false, false, false, false, false, 0, null, null, null, null);
        SetCode("123");
        Press("Save Tokens To Slot");
        SetCode("456");
        Press("Load Tokens From Slot");
        DialogUI.API_CreateDialogNow(show);
        Frame();
        Assert.Contains("Code 123", GUI.drawn);
        Press("Next");
        Press("Delete Tokens From Slot");
        Assert.False(PlayerPrefs.HasKey("SAVE SLOT 1Code"));
    }

    [Fact]
    public void PlayerPrefsReportLogsEachKeyThenRemovesItsObject()
    {
        PlayerPrefs.SetString("Name", "Ann");
        PlayerPrefs.SetInt("Level", 2);
        var report = Obj("Report").AddComponent<PrintPlayerPrefsResult>();
        report.keysToCheckString = new[] { "Name" };
        report.keysToCheckInt = new[] { "Level" };
        report.keysToCheckFloat = new[] { "Volume" };
        Frame();
        Assert.Contains("KEY: Name = Ann", log.ToString());
        Assert.Contains("KEY: Level = 2", log.ToString());
        Assert.Contains("PLAYERPREFS FLOAT DOES NOT EXIST: Volume", log.ToString());
        Assert.Null(GameObject.Find("Report"));
    }
}
