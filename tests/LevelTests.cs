/*
 * xUnit tests that rebuild small parts of the Game scene by hand, drive them through the engine's
 * Frame, Run and Touch, then check objects, PlayerPrefs and render settings. Level stores a level
 * number and gives Gameplay the same array sizes Program builds. It then attaches a timer and fuel
 * gauge and runs one frame, so each test starts after Awake, OnEnable and Start. Other tests build
 * only the timer, pause panel, control switch or gauge they need. Obj, Objs, Script, Timer, Gauge
 * and log come from the Scene base class.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Scene
{
    Gameplay bus;
    timer clock;
    Fuel_Gauge gauge;

    void Level(int level)
    {
        // The level is stored before the single frame at the end, which is when the set-up checked
        // by the tests takes place.
        PlayerPrefs.SetInt("Level", level);
        bus = Script<Gameplay>(Obj("bus", "bus"));
        bus.gameObject.AddComponent<Rigidbody>();
        bus.metroo = bus.gameObject;
        bus.Start_Pints = Objs("start point", 14);
        bus.levels = Objs("level", 13, false);
        bus.ringBustransform = Objs("checkpoint", 20);
        bus.psngrTransform = Objs("passenger", 10);
        bus.psngrTransformObj = Objs("spawn", 10);
        bus.secondSkybox = new[] { new Material() };
        // The headlights start off so LevelIsSetUpFromTheStoredLevel can see level 6 turn them on.
        bus.HeadLights.SetActive(false);
        clock = Timer();
        bus.timerOff = clock.gameObject;
        gauge = Gauge();
        bus.Fuel_G = gauge.gameObject;
        // This one 0.1 s frame gives the new scripts Awake and OnEnable, then Start and a first
        // Update.
        Engine.Frame(0.1f);
    }

    [Fact]
    public void LevelIsSetUpFromTheStoredLevel()
    {
        Level(6);
        // Level 6 gives a 55-second countdown, stored under "Timer" and shown as the timer text.
        Assert.Equal(55, PlayerPrefs.GetInt("Timer"));
        Assert.Equal("55", clock.countdowntext.text);
        Assert.Equal(bus.Start_Pints[6].transform.position, bus.transform.position);
        // Only levels[level - 1] is shown: levels[5] here, and levels[10] for the endless level
        // 11.
        Assert.Equal(new[] { 5 }, Enumerable.Range(0, 13).Where(i => bus.levels[i].activeSelf));
        Assert.False(bus.diraactionalArrow.activeSelf || bus.fuel.activeSelf || bus.fuelGUI.activeSelf);
        Assert.False(gauge.enabled);
        Assert.True(bus.HeadLights.activeSelf);
        Assert.Same(bus.secondSkybox[0], RenderSettings.skybox);
        Assert.Equal(Color.gray, RenderSettings.ambientLight);
        Assert.True(bus.camRotation.activeSelf);
    }

    [Fact]
    public void Level2SwapsToTheDrivingCamera()
    {
        Level(2);
        // Unlike level 6, level 2 hides camRotation and shows the driving camera.
        Assert.False(bus.camRotation.activeSelf);
        Assert.True(bus.rccCam.activeSelf);
    }

    [Fact]
    public void EndlessLevelKeepsFuelAndTurnsTheTimerOff()
    {
        Level(11);
        // Two seconds of frames let the gauge drain below 1, while the timer, disabled at
        // start-up, never writes its text.
        Engine.Run(2);
        Assert.False(clock.enabled);
        Assert.False(bus.timerGUIOff.activeSelf);
        Assert.Null(clock.countdowntext.text);
        Assert.True(bus.fuel.activeSelf && bus.fuelGUI.activeSelf && bus.diraactionalArrow.activeSelf);
        Assert.True(gauge.fuelbar.fillAmount < 1);
        Assert.True(bus.levels[10].activeSelf);
    }

    [Fact]
    public void PassengerBoardsAtTheBusStop()
    {
        Level(1);
        var stop = Script<Magic_Ring>();
        stop.metroo = bus.gameObject;
        stop.rccCam = bus.rccCam;
        stop.Cam2 = bus.Cam2;
        stop.magic_ringBusStop = bus.magic_ring = stop.gameObject;
        // The passenger and the boarding camera start hidden, so the checks after the touch show
        // the bus stop turning them on.
        stop.passnger.tag = "Person";
        stop.passnger.SetActive(false);
        bus.Cam2.SetActive(false);
        Engine.Touch(bus.gameObject, stop.gameObject);
        Assert.False(stop.gameObject.activeSelf);
        Assert.True(stop.passnger.activeSelf && stop.metroDesti.activeSelf && stop.lvl1Arrows.activeSelf);
        Assert.True(stop.DoorA.GetComponent<Animator>().enabled && stop.DoorB.GetComponent<Animator>().enabled);
        Assert.False(bus.rccCam.activeSelf);
        Assert.True(bus.Cam2.activeSelf);
        Assert.True(bus.GetComponent<Rigidbody>().isKinematic);

        Engine.Touch(bus.gameObject, stop.passnger);
        Assert.False(bus.GetComponent<Rigidbody>().isKinematic);
        Assert.False(bus.magic_ring_Lvl3Start.activeSelf || bus.magic_ring_Lvl10Start.activeSelf || bus.Door_Open.activeSelf);
        Assert.True(bus.Door_Close.activeSelf);
        Assert.True(bus.Cam2.GetComponent<Animator>().enabled && bus.DoorA.GetComponent<Animator>().enabled);
        // Run(3.9) is 39 frames and the camera has not returned yet; the next frame crosses 4 s
        // and brings it back.
        Engine.Run(3.9f);
        Assert.False(bus.rccCam.activeSelf);
        Engine.Run(0.1f);
        Assert.True(bus.rccCam.activeSelf);
        Assert.False(bus.Cam2.activeSelf);
    }

    [Fact]
    public void CheckpointRingsMoveTheBus()
    {
        Level(4);
        // At level 4 the bus goes to checkpoint 3, one below the level, even though the ring's tag
        // says lvl5.
        Engine.Touch(bus.gameObject, Obj("ring", "ringlvl5"));
        Assert.Equal(bus.ringBustransform[3].transform.position, bus.transform.position);

        var timeMode = bus.gameObject.AddComponent<timeModeBusTransforms>();
        timeMode.TimeModeBustransform = Objs("time checkpoint", 10);
        Engine.Run(2);
        // A "timeendRing2" ring sets 100 seconds on the clock and moves the bus to time-mode
        // checkpoint 6.
        Engine.Touch(bus.gameObject, Obj("ring", "timeendRing2"));
        Assert.Equal(100, clock.timeLeft);
        Assert.Equal(timeMode.TimeModeBustransform[6].transform.position, bus.transform.position);
    }

    /// <summary>
    /// For plain ring tags the checkpoint is level - 1 and no passenger moves (-1). At level 11,
    /// infStart1 and infStart3 give checkpoints 10 and 12 with passengers 0 and 2, and infEnd5
    /// gives checkpoint 19 with passenger 9.
    /// </summary>
    [Theory]
    [InlineData("ring1", 1, 0, -1)]
    [InlineData("ringlvl10", 10, 9, -1)]
    [InlineData("infStart1", 11, 10, 0)]
    [InlineData("infStart3", 11, 12, 2)]
    [InlineData("infEnd5", 11, 19, 9)]
    public void CheckpointIndexFollowsLevelAndTag(string tag, int level, int checkpoint, int passenger)
    {
        Level(level);
        Engine.Touch(bus.gameObject, Obj("ring", tag));
        Assert.Equal(bus.ringBustransform[checkpoint].transform.position, bus.transform.position);
        for (int i = 0; i < 10; i++)
        {
            // Only the expected passenger may end up at its spawn point's position.
            Assert.Equal(i == passenger, bus.psngrTransform[i].transform.position.Equals(bus.psngrTransformObj[i].transform.position));
        }
    }

    [Fact]
    public void CountdownFailsTheLevelOnceAtZero()
    {
        PlayerPrefs.SetInt("Timer", 3);
        clock = Timer();
        // From a 3-second start, the text reads 2 after 1.5 s. At 3.0 s the level has not failed
        // yet, and by 3.5 s the text reads 0 and the fail panel is up.
        Engine.Run(1.5f);
        Assert.Equal("2", clock.countdowntext.text);
        Engine.Run(1.5f);
        Assert.False(clock.lvlFailed.activeSelf);
        Engine.Run(0.5f);
        Assert.Equal("0", clock.countdowntext.text);
        Assert.True(clock.lvlFailed.activeSelf);
        Assert.False(clock.timerr.activeSelf || clock.miniMap.activeSelf || clock.pauseBtn.activeSelf);
        Assert.True(clock.lvlFailMusic.GetComponent<AudioSource>().isPlaying);
        Assert.False(clock.lvlFailMusic.GetComponent<AudioSource>().mute);
        Assert.True(clock.lvlMusic.GetComponent<AudioSource>().mute);
        // == uses the engine's override, which is true both for a null field and for a destroyed
        // object. Assert.Null would not count a destroyed object as null.
        Assert.True(clock.metro == null);

        // Hiding the panel and waiting three more seconds checks that the level fails only once
        // and the timer stays at 0.
        clock.lvlFailed.SetActive(false);
        Engine.Run(3);
        Assert.False(clock.lvlFailed.activeSelf);
        Assert.Equal(0, clock.timeLeft);
    }

    [Fact]
    public void PauseStopsTheGameAndResumeRestoresIt()
    {
        PlayerPrefs.SetInt("Timer", 50);
        clock = Timer();
        var car = Obj("bus", "bus").AddComponent<RCCCarControllerV2>();
        var panel = Obj("pause panel");
        panel.SetActive(false);
        var pause = Script<paused>(panel);
        pause.pausee = panel;
        Engine.Frame(0.1f);
        Assert.DoesNotContain("banner at top", log.ToString());

        PlayerPrefs.SetInt("changeControllToSimple", 2);
        pause.pause();
        // With timeScale 0 each frame's deltaTime is 0, so three seconds of frames leave the
        // 50-second timer untouched.
        Assert.Equal(0f, Time.timeScale);
        Assert.True(panel.activeSelf);
        Assert.Contains("banner at top", log.ToString());
        Assert.False(pause.timer.activeSelf || pause.steering.activeSelf || pause.simpleControl.activeSelf || pause.pausebutton.activeSelf);
        Assert.False(car.steeringWheelControl);
        Engine.Run(3);
        Assert.Equal(50, clock.timeLeft);

        pause.Unpause();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(panel.activeSelf);
        Assert.True(pause.timer.activeSelf && pause.pausebutton.activeSelf && pause.simpleControl.activeSelf);
        Assert.False(pause.steering.activeSelf);
        Assert.False(car.steeringWheelControl);
        // Eleven frames of 0.1 s pass a full second at timeScale 1, taking the timer from 50 to
        // 49.
        Engine.Run(1.1f);
        Assert.Equal(49, clock.timeLeft);
    }

    /// <summary>
    /// Steering alone on level 1 shows steering and the timer. Steering then simple on level 13
    /// shows only the simple controls. No choice on level 11 shows neither control nor the timer.
    /// </summary>
    [Theory]
    [InlineData("steering", 1, true, false, true)]
    [InlineData("steering, then simple", 13, false, true, false)]
    [InlineData("none", 11, false, false, false)]
    public void ResumeShowsControlsForTheStoredChoice(string choice, int level, bool steeringShown, bool simpleShown, bool timerShown)
    {
        PlayerPrefs.SetInt("Level", level);
        Obj("bus", "bus").AddComponent<RCCCarControllerV2>();
        var switcher = Script<SwitchControl>();
        var pause = Script<paused>();
        pause.steering = switcher.Steering;
        pause.simpleControl = switcher.simpleControl;
        Engine.Frame(0.1f);
        if (choice.Contains("steering")) switcher.changeControllToSteering(1);
        if (choice.Contains("simple")) switcher.changeControllToSimple(2);
        pause.pause();
        pause.Unpause();
        Assert.Equal(steeringShown, pause.steering.activeSelf);
        Assert.Equal(simpleShown, pause.simpleControl.activeSelf);
        Assert.Equal(timerShown, pause.timer.activeSelf);
    }

    [Fact]
    public void ControlChoiceIsStoredAndSetOnTheCar()
    {
        var car = Obj("bus", "bus").AddComponent<RCCCarControllerV2>();
        var switcher = Script<SwitchControl>();
        // Steering starts hidden so the check after changeControllToSteering shows it turned on.
        switcher.Steering.SetActive(false);
        Engine.Frame(0.1f);
        switcher.changeControllToSteering(1);
        Assert.Equal(1, PlayerPrefs.GetInt("changeControllToSteering"));
        Assert.True(car.steeringWheelControl);
        Assert.True(switcher.Steering.activeSelf);
        Assert.False(switcher.simpleControl.activeSelf);
        switcher.changeControllToSimple(2);
        Assert.Equal(2, PlayerPrefs.GetInt("changeControllToSimple"));
        Assert.False(car.steeringWheelControl);
        Assert.False(switcher.Steering.activeSelf);
        Assert.True(switcher.simpleControl.activeSelf);
    }

    [Fact]
    public void FuelDrainsWhileEnabled()
    {
        gauge = Gauge();
        gauge.speed = 0.1f;
        Engine.Run(2);
        // Speed 0.1 for 2 s takes the bar from 1 to 0.8, checked to 3 decimals. While the gauge is
        // disabled it gets no Update, so the value holds. Ten more seconds would reach -0.2, and
        // Clamp01 stops it at 0.
        Assert.Equal(0.8f, gauge.fuelbar.fillAmount, 3);
        gauge.enabled = false;
        Engine.Run(2);
        Assert.Equal(0.8f, gauge.fuelbar.fillAmount, 3);
        gauge.enabled = true;
        Engine.Run(10);
        Assert.Equal(0f, gauge.fuelbar.fillAmount);
    }
}
