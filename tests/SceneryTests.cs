/*
 * Tests the level scenery scripts with one shared bus that has a tag and a Rigidbody. Most scripts
 * are made by Script, so each GameObject field holds an active blank object with a Rigidbody, a
 * disabled Animator and an AudioSource. Each test pokes the objects with Engine.Touch, Stay or
 * Leave and reads activeSelf, Animator.enabled, kinematic flags or audio state. The expected
 * timings come from Engine.Run spans. The camera and scenery tests also set up PlayerPrefs "Level"
 * first.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class SceneryTests : Scene
{
    readonly GameObject bus;

    public SceneryTests()
    {
        bus = Obj("bus", "bus");
        bus.AddComponent<Rigidbody>();
    }

    // The bus enters the script's trigger: the named fields' objects end shown, hidden or animated.
    void Enter<T>(string shown, string hidden, string animated = "") where T : MonoBehaviour, new()
    {
        // Objects listed as shown are turned off first, so an active result proves the trigger
        // turned them on; objects listed as hidden start active, and animated ones start with a
        // disabled Animator.
        var script = Script<T>();
        // An empty list yields no names, so that check is skipped.
        string[] Names(string names) => names.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        foreach (var name in Names(shown)) Field(script, name).SetActive(false);
        Engine.Touch(bus, script.gameObject);
        foreach (var name in Names(shown)) Assert.True(Field(script, name).activeSelf, typeof(T).Name + " shows " + name);
        foreach (var name in Names(hidden)) Assert.False(Field(script, name).activeSelf, typeof(T).Name + " hides " + name);
        foreach (var name in Names(animated)) Assert.True(Field(script, name).GetComponent<Animator>().enabled, typeof(T).Name + " animates " + name);
    }

    [Fact]
    public void SceneTriggersSwapWhatTheyList()
    {
        Enter<lvl1psngerstart>("femailPsnger2 RccCam", "femailPsnger1 BusStopCam BusStopmagicRing");
        Enter<lvl5StartPsngr>("malePsnger2 RccCam", "malePsnger1 BusStopCam BusStopmagicRing");
        Enter<lvl7MorePsngrs>("femailPsnger2 femailPsnger4 RccCam", "femailPsnger1 femailPsnger3 BusStopCam");
        Enter<psngerActiveFalse>("saleManpsnger1 door3 door4", "saleManpsnger door1 door2", "door3 door4");
        Enter<psngerActiveFasle>("psnger2", "psnger1");
        // Nothing is hidden; the two doors are both shown and animated.
        Enter<backDoor>("DoorB DoorA passnger2", "", "DoorB DoorA");
        Enter<backDoor4lvl4>("", "DoorB1 DoorA1");
        Enter<backDoorCloseOpen>("closeDoor1", "");
        Enter<closeDoorlvl2end>("", "doorOpen");
        Enter<endLvlAmni>("doorOpen1", "greenMagicRing gas breaks left right Sidecam KMP", "doorOpen1");
        Enter<magicOff>("", "offThatShit");
        Enter<magicOffLvl5>("", "offmagic");
        Enter<magicOfflvl4>("", "offThatShit");
        Enter<magicRingMorePsngers>("passnger passnger1 lvl1Arrows Cam2", "otheroff magic_ringBusStop rccCam", "DoorA DoorB");
    }

    [Fact]
    public void EndlessRingsTakeTurnsAndRefillFuel()
    {
        PlayerPrefs.SetInt("Level", 11);
        var gauge = Gauge();
        var spawner = Obj("spawner").AddComponent<randomSpawning>();
        // Five start rings and five end rings begin hidden; the frame is expected to show exactly
        // one start ring, since Single throws otherwise.
        spawner.randomRings = Objs("start ring", 5, false);
        var ends = Objs("end ring", 5, false);
        foreach (var ring in spawner.randomRings) ring.AddComponent<infintyRings>().randomEndRings = ends;
        foreach (var ring in ends) Script<infintyEndRings>(ring).metro = bus;
        Engine.Frame(0.1f);
        var start = spawner.randomRings.Single(r => r.activeSelf);

        // Fuel set below full so the refill to 1 can be seen.
        gauge.fuelbar.fillAmount = 0.3f;
        Engine.Touch(bus, start);
        Assert.Equal(1f, gauge.fuelbar.fillAmount);
        // The start ring's touch shows exactly one end ring, and the start ring is gone after 5
        // seconds.
        var end = ends.Single(r => r.activeSelf);
        Engine.Run(5);
        Assert.False(start.activeSelf);

        var stop = end.GetComponent<infintyEndRings>();
        stop.psngr.SetActive(false);
        // The end ring turns the start ring back on and holds the bus kinematic while the
        // passenger, camera and door animation play; after 4 seconds it releases the bus and swaps
        // the cameras back.
        Engine.Touch(bus, end);
        Assert.Equal(1f, gauge.fuelbar.fillAmount);
        Assert.True(start.activeSelf);
        Assert.True(stop.psngr.activeSelf && stop.cam.activeSelf && stop.DoorA.GetComponent<Animator>().enabled);
        Assert.False(stop.rccCam.activeSelf || stop.DoorClose.activeSelf);
        Assert.True(bus.GetComponent<Rigidbody>().isKinematic);
        Engine.Run(4);
        Assert.False(end.activeSelf);
        Assert.False(bus.GetComponent<Rigidbody>().isKinematic);
        Assert.True(stop.rccCam.activeSelf && stop.DoorClose.activeSelf);
        Assert.False(stop.psngr.activeSelf || stop.cam.activeSelf || stop.DoorA.activeSelf);
    }

    [Fact]
    public void DoorRingHoldsTheBusForFourSeconds()
    {
        // Same four-second stop as the end ring, using DoorB.
        var stop = Script<infintyRingsDoorAnimation>();
        stop.metro = bus;
        stop.psngr.SetActive(false);
        Engine.Touch(bus, stop.gameObject);
        Assert.True(stop.psngr.activeSelf && stop.cam.activeSelf && stop.DoorB.GetComponent<Animator>().enabled);
        Assert.False(stop.rccCam.activeSelf);
        Assert.True(bus.GetComponent<Rigidbody>().isKinematic);
        Engine.Run(4);
        Assert.False(bus.GetComponent<Rigidbody>().isKinematic);
        Assert.True(stop.rccCam.activeSelf && stop.DoorClose.activeSelf);
        Assert.False(stop.psngr.activeSelf || stop.cam.activeSelf || stop.DoorB.activeSelf);
    }

    [Fact]
    public void VoicePromptsMuteTheMusicForAWhile()
    {
        var welcome = Script<speak>();
        var congratulations = Script<congoVoice>();
        var careful = Script<driveCarefully>();
        AudioSource Sound(GameObject obj) => obj.GetComponent<AudioSource>();
        // The bus's touch leaves congoVoice silent; only the object tagged "Person" starts it.
        Engine.Touch(bus, congratulations.gameObject);
        Assert.False(Sound(congratulations.stop1).isPlaying);
        Engine.Touch(Obj("passenger", "Person"), congratulations.gameObject);
        Engine.Touch(bus, welcome.gameObject);
        Engine.Touch(bus, careful.gameObject);
        Assert.True(Sound(welcome.speakWelcome).isPlaying && Sound(congratulations.stop1).isPlaying && Sound(careful.drCarefully).isPlaying);
        Assert.True(Sound(welcome.BGMusic).mute && Sound(congratulations.BGMusic).mute && Sound(careful.BGMusic).mute);
        // The welcome prompt frees the music after 3 seconds; the other two take 4 and then leave
        // their voices muted.
        Engine.Run(3);
        Assert.False(Sound(welcome.BGMusic).mute || Sound(welcome.speakWelcome).isPlaying);
        Assert.True(Sound(congratulations.BGMusic).mute && Sound(careful.BGMusic).mute);
        Engine.Run(1);
        Assert.False(Sound(congratulations.BGMusic).mute || Sound(careful.BGMusic).mute);
        Assert.True(Sound(congratulations.stop1).mute && Sound(careful.drCarefully).mute);
    }

    [Fact]
    public void IntroCamerasHandOverToTheDrivingCamera()
    {
        // Level 4 expects camTransform to copy pose index 3, which is rotated so the rotation copy
        // can be checked too.
        PlayerPrefs.SetInt("Level", 4);
        var pose = Obj("camera").AddComponent<camTransform>();
        pose.Cam_Position = Objs("camera pose", 9);
        pose.Cam_Position[3].transform.rotation = Quaternion.Euler(0, 90, 0);
        var intro = Script<camStartAninationTime>();
        intro.cam.SetActive(false);
        intro.rccCam.SetActive(false);
        var skip = Script<offStartingCamAnimation>();
        skip.Rcccam.SetActive(false);
        // The bus starts kinematic so that its release by offStartingCamAnimation can be seen.
        skip.metro.GetComponent<Rigidbody>().isKinematic = true;
        var level6 = Script<lvl6CamAmimationOffStart>();
        level6.lvl6StratCam.SetActive(false);
        Engine.Frame(0.1f);
        Assert.Equal(pose.Cam_Position[3].transform.position, pose.transform.position);
        Assert.Equal(pose.Cam_Position[3].transform.rotation, pose.transform.rotation);
        Assert.True(intro.cam.activeSelf && intro.metro.GetComponent<Rigidbody>().isKinematic);
        Assert.False(intro.psnger.activeSelf || intro.rccCam.activeSelf);
        Assert.True(skip.Rcccam.activeSelf && level6.lvl6StratCam.activeSelf);
        Assert.False(skip.cam.activeSelf || level6.cam.activeSelf || skip.metro.GetComponent<Rigidbody>().isKinematic);
        // After 4 seconds the intro camera hands over to rccCam and frees the bus.
        Engine.Run(4);
        Assert.False(intro.cam.activeSelf || intro.metro.GetComponent<Rigidbody>().isKinematic);
        Assert.True(intro.rccCam.activeSelf);
    }

    /// <summary>
    /// Quaternions q and -q are the same rotation, so the absolute dot product is 1 (to four
    /// places) exactly when the two orientations match.
    /// </summary>
    static void Facing(Quaternion expected, Transform actual)
    {
        var q = actual.rotation;
        Assert.Equal(1, Math.Abs(expected.x * q.x + expected.y * q.y + expected.z * q.z + expected.w * q.w), 4);
    }

    [Fact]
    public void SceneryMovesEveryFrame()
    {
        var van = Obj("van").AddComponent<pathLvl1>();
        van.transform.position = new Vector3(0, 0, 0);
        // Waypoints at (1,0,0) and (1,0,1) with reach distance 0.1; after 0.6 seconds in all the
        // van is at x 0.6.
        van.path = new[] { Obj("waypoint").transform, Obj("waypoint").transform };
        van.path[0].position = new Vector3(1, 0, 0);
        van.path[1].position = new Vector3(1, 0, 1);
        van.reachDist = 0.1f;
        var tire = Obj("tire").AddComponent<TraficVanTire>();
        var can = Obj("can").AddComponent<canRotatio>();
        var arrow = Obj("arrow", "arrow");
        // The sign at the origin faces the arrow at +x, a 90 degree turn, then 180 degrees once
        // the arrow moves to -z.
        arrow.transform.position = new Vector3(10, 0, 0);
        var sign = Obj("sign").AddComponent<lookAt>();
        sign.transform.position = new Vector3(0, 0, 0);
        Engine.Frame(0.1f);
        Facing(Quaternion.Euler(0, 90, 0), sign.transform);
        Facing(Quaternion.Euler(1, 1, 0.1f), can.transform);
        Engine.Run(0.5f);
        Assert.Equal(0.6f, van.transform.position.x, 4);
        arrow.transform.position = new Vector3(0, 0, -10);
        Engine.Run(1.2f);
        Facing(Quaternion.Euler(0, 180, 0), sign.transform);
        Facing(Quaternion.Euler(90, 0, 0), tire.transform);
        // At 1.8 seconds the van heads for waypoint 1, and by 2.3 seconds it has wrapped back to
        // 0.
        Assert.Equal(1, van.currentPoint);
        Engine.Run(0.5f);
        Assert.Equal(0, van.currentPoint);
    }

    [Fact]
    public void WrongWayShowsWhileInside()
    {
        var warning = Script<WrongWay>();
        warning.wrongway.SetActive(false);
        // Staying inside shows the warning and leaving hides it.
        Engine.Stay(bus, warning.gameObject);
        Assert.True(warning.wrongway.activeSelf);
        Engine.Leave(bus, warning.gameObject);
        Assert.False(warning.wrongway.activeSelf);
    }
}
