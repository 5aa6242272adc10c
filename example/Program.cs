// The start: does the engine's part and no more. It builds each scene when it loads, from the real
// scripts with their fields assigned as the editor would, blank objects standing in for art, then
// plays one level frame by frame: dotnet run --project example -- 3
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Frame length in seconds for each frame Main steps by hand; Engine.Run keeps its own default
    /// of 0.1 s.
    /// </summary>
    const float Step = 0.1f;
    /// <summary>
    /// Build stores these script references as each scene is built, so Main can press buttons and
    /// read state. Each one is replaced when its scene is built again, and the lock check at the
    /// end relies on that.
    /// </summary>
    static LoadGameScene menu, panelButtons;
    static endlessMode endless;
    static nextPanel panels;
    static LevelManagerUnlocked locks;
    static Level_Selecti selection;
    static Gameplay gameplay;
    static timer clock;
    static GameObject busStop, passenger, levelComplete;
    static GameObject[] rings;

    static void Main(string[] args)
    {
        // The first argument picks the level and defaults to 1. A value of 11 takes the
        // endless-mode path below; any other value goes through the level-selection screen.
        int level = args.Length > 0 ? int.Parse(args[0]) : 1;
        // Build index order is main 0, LevelSelection 1 and Game 2. Level1 and Level2 are listed,
        // but Build makes no objects for them.
        Engine.Scenes.AddRange(new[] { "main", "LevelSelection", "Game", "Level1", "Level2" });
        Engine.Build = Build;
        // The load takes effect only at the end of the first frame. There Build makes the menu,
        // and its scripts get Awake and OnEnable; the second frame gives them Start and a first
        // Update.
        SceneManager.LoadScene(0);
        Engine.Frame(Step);
        Engine.Frame(Step);

        if (level == 11)
        {
            Console.WriteLine("> endless mode button");
            panels.nextModeButton();
            endless.EndlessStart();
            // Loads asked for with LoadScene wait for the end of a frame, so this frame is where
            // any load the endless buttons requested is carried out.
            Engine.Frame(Step);
        }
        else
        {
            Console.WriteLine("> play button");
            menu.loadGameScene();
            Engine.Frame(Step);
            Console.WriteLine($"> level {level} button");
            selection.loadLevel(level);
            string shown = null;
            // Frames are stepped until the Game scene is built, and the progress text is printed
            // only when it changes. With LoadSceneAsync this takes several frames, because the
            // engine moves progress 0.3 per frame up to 0.9 and finishes one frame later.
            while (Engine.Scene != "Game")
            {
                Engine.Frame(Step);
                if (selection.progressText.text != shown) Console.WriteLine("loading " + (shown = selection.progressText.text));
            }
        }
        // The Game scripts were woken right after Build, so this frame runs their Start and first
        // Update before anything is read.
        Engine.Frame(Step);
        var bus = gameplay.gameObject;
        // Start points come from Blanks, so start point n sits at x = 10n and the printout shows
        // which one the bus went to. There are 14 of them, so level must be 0 to 13 to index one.
        Console.WriteLine($"level {PlayerPrefs.GetInt("Level")}: timer {(clock.enabled ? clock.countdowntext.text : "off")}, " +
            $"bus at {bus.transform.position} (start point {gameplay.Start_Pints[level].transform.position}), fuel gauge {(gameplay.Fuel_G.GetComponent<Fuel_Gauge>().enabled ? "on" : "off")}");

        Engine.Run(2);
        Console.WriteLine("> bus reaches the stop");
        // Touch sends OnTriggerEnter to every script on both objects, each given the other
        // object's Collider.
        Engine.Touch(bus, busStop);
        Console.WriteLine($"passenger shown: {passenger.activeSelf}, bus held: {bus.GetComponent<Rigidbody>().isKinematic}");
        Engine.Run(2);
        Console.WriteLine("> bus touches the passenger");
        // The passenger was built inactive, and Touch does nothing while either object is
        // inactive. This step therefore has an effect only if the bus-stop touch showed the
        // passenger.
        Engine.Touch(bus, passenger);
        Console.WriteLine($"bus held: {bus.GetComponent<Rigidbody>().isKinematic}, doors closed: {gameplay.Door_Close.activeSelf}");
        // Four seconds is enough for the driving camera to come back, which LevelTests times
        // between 3.9 and 4.0 s after the passenger touch.
        Engine.Run(4);
        Console.WriteLine($"driving camera back: {gameplay.rccCam.activeSelf}");

        // Rings 1 to 3 are touched in turn, three seconds apart, and ring 0 is never touched. A
        // ring only reacts while it and its objective parent are active.
        foreach (var ring in rings.Skip(1))
        {
            Engine.Run(3);
            Console.WriteLine($"> bus passes {ring.name}, timer {(clock.enabled ? clock.countdowntext.text : "off")}");
            Engine.Touch(bus, ring);
        }
        Engine.Run(4);
        Console.WriteLine($"level-complete panel shown: {levelComplete.activeSelf}, \"Unlock\" {PlayerPrefs.GetInt("Unlock")}");

        Console.WriteLine("> next button");
        // This is the LoadGameScene built with the Game scene. The first frame carries out the
        // load it asks for, and the second runs Start in the new scene.
        panelButtons.loadGameScene();
        Engine.Frame(Step);
        Engine.Frame(Step);
        // Index i is printed as level i + 1, so a hidden Lock[0] shows as 1.
        var hidden = Enumerable.Range(0, locks.Lock.Length).Where(i => !locks.Lock[i].activeSelf).Select(i => i + 1);
        Console.WriteLine("locks hidden for levels: " + string.Join(", ", hidden));
    }

    /// <summary>
    /// The engine calls this after removing the old scene's objects. Scripts are added and their
    /// fields set here before any Awake runs, because the engine wakes the scene only after Build
    /// returns.
    /// </summary>
    static void Build(string scene)
    {
        Console.WriteLine("scene loaded: " + scene);
        if (scene == "main")
        {
            var music = Blank("music");
            music.tag = "music";
            // Whether the music object survives later loads depends on dontDestroyAudio calling
            // DontDestroyOnLoad, because a load removes every object not marked that way.
            music.AddComponent<dontDestroyAudio>();
            var canvas = Blank("menu");
            Fill(canvas.AddComponent<muteButton>());
            menu = Fill(canvas.AddComponent<LoadGameScene>());
            panels = Fill(canvas.AddComponent<nextPanel>());
            endless = Fill(canvas.AddComponent<endlessMode>());
        }
        if (scene == "LevelSelection")
        {
            var canvas = Blank("level selection");
            locks = canvas.AddComponent<LevelManagerUnlocked>();
            locks.Lock = Blanks("lock", 13, true);
            selection = Fill(canvas.AddComponent<Level_Selecti>());
            selection.loadingScreen.SetActive(false);
            // Slider and Text are components, which Fill does not create, so they are added to the
            // canvas by hand.
            selection.slider = canvas.AddComponent<Slider>();
            selection.progressText = canvas.AddComponent<Text>();
        }
        if (scene == "Game")
        {
            BuildGame();
        }
    }

    static void BuildGame()
    {
        var bus = Blank("bus");
        bus.tag = "bus";
        bus.AddComponent<RCCCarControllerV2>();
        gameplay = bus.AddComponent<Gameplay>();
        var rccCam = Blank("driving camera");
        var boardingCam = Blank("boarding camera", false);
        var timerDisplay = Blank("timer display");
        var failPanel = Blank("level-failed panel", false);
        var pauseButton = Blank("pause button");
        var miniMap = Blank("mini map");
        var steering = Blank("steering");
        var simpleControl = Blank("simple control");
        levelComplete = Blank("level-complete panel", false);
        passenger = Blank("passenger", false);
        passenger.tag = "Person";

        clock = Blank("timer").AddComponent<timer>();
        clock.countdowntext = timerDisplay.AddComponent<Text>();
        clock.timerr = timerDisplay;
        clock.lvlFailed = failPanel;
        clock.miniMap = miniMap;
        clock.pauseBtn = pauseButton;
        clock.metro = bus;
        // Fill comes after the fields set by hand, so it adds blanks only for GameObject fields
        // that are still empty.
        Fill(clock);

        var gauge = Blank("fuel").AddComponent<Fuel_Gauge>();
        var gaugeDisplay = Blank("fuel gauge");
        gauge.fuelbar = gaugeDisplay.AddComponent<Image>();

        var stop = Blank("bus stop").AddComponent<Magic_Ring>();
        busStop = stop.gameObject;
        stop.passnger = passenger;
        stop.rccCam = rccCam;
        stop.Cam2 = boardingCam;
        stop.metroo = bus;
        stop.magic_ringBusStop = busStop;
        Fill(stop);

        // Blanks puts element i at x = 10i. The 13 level objects start hidden; in LevelTests only
        // levels[level - 1] is shown after start-up.
        gameplay.Start_Pints = Blanks("start point", 14, true);
        gameplay.levels = Blanks("level", 13, false);
        gameplay.ringBustransform = Blanks("checkpoint", 20, true);
        gameplay.psngrTransform = Blanks("endless passenger", 10, true);
        gameplay.psngrTransformObj = Blanks("endless passenger spawn", 10, true);
        gameplay.secondSkybox = new[] { new Material { name = "night sky" } };
        gameplay.rccCam = rccCam;
        gameplay.Cam2 = boardingCam;
        gameplay.metroo = bus;
        gameplay.magic_ring = busStop;
        gameplay.timerOff = clock.gameObject;
        gameplay.timerGUIOff = timerDisplay;
        gameplay.Fuel_G = gauge.gameObject;
        gameplay.fuelGUI = gaugeDisplay;
        // The doors are read after Fill(stop), so Gameplay gets the same door objects Fill gave
        // Magic_Ring.
        gameplay.DoorA = stop.DoorA;
        gameplay.DoorB = stop.DoorB;
        Fill(gameplay);

        var objective = Blank("objective").AddComponent<Objective>();
        objective.activeRing = new Material { name = "active ring" };
        objective.inactiveRing = new Material { name = "inactive ring" };
        objective.finalRing = new Material { name = "final ring" };
        objective.rccCam = rccCam;
        objective.lvlComplete = levelComplete;
        objective.lvlFail = failPanel;
        objective.metro = bus;
        objective.pauseBtn = pauseButton;
        objective.miniMap = miniMap;
        objective.Timer = timerDisplay;
        objective.steering = steering;
        objective.simpleControl = simpleControl;
        Fill(objective).psnger.SetActive(false);
        // The four rings sit at x 0, 10, 20 and 30 as children of the objective. Hiding the
        // objective therefore also puts them beyond the reach of Touch.
        rings = Blanks("ring", 4, true);
        foreach (var ring in rings)
        {
            ring.AddComponent<MeshRenderer>();
            ring.AddComponent<Ring>().Ringprefab = ring;
            ring.transform.SetParent(objective.transform);
        }

        // paused and SwitchControl are not passed to Fill, so only the fields set here get
        // objects.
        var pause = Blank("pause panel", false).AddComponent<paused>();
        pause.pausee = pause.gameObject;
        pause.steering = steering;
        pause.simpleControl = simpleControl;
        pause.pausebutton = pauseButton;
        pause.timer = timerDisplay;
        var choice = Blank("control choice").AddComponent<SwitchControl>();
        choice.Steering = steering;
        choice.simpleControl = simpleControl;
        panelButtons = Fill(Blank("panel buttons").AddComponent<LoadGameScene>());
    }

    // Every GameObject field left empty gets a blank object named after it.
    static T Fill<T>(T script) where T : MonoBehaviour
    {
        // typeof(T) is the static type passed in. GetFields returns public fields only, and only
        // fields typed exactly as GameObject that are still null are filled. Arrays, components
        // and fields already set are left alone.
        foreach (var field in typeof(T).GetFields().Where(f => f.FieldType == typeof(GameObject) && f.GetValue(script) == null))
        {
            field.SetValue(script, Blank(field.Name));
        }
        return script;
    }

    static GameObject[] Blanks(string name, int count, bool active)
    {
        // For example, Blanks("ring", 4, true) gives "ring 0" at x 0 through "ring 3" at x 30.
        return Enumerable.Range(0, count).Select(i => Blank($"{name} {i}", active, i * 10)).ToArray();
    }

    // A blank object standing in for art, with what the scripts reach for on it.
    static GameObject Blank(string name, bool active = true, float x = 0)
    {
        // The constructor registers the object with the engine at once, but scripts added to it
        // are woken only at the next frame or after a scene build. The Collider is what Touch
        // hands to the other side.
        var obj = new GameObject(name);
        obj.transform.position = new Vector3(x, 0, 0);
        obj.AddComponent<Collider>();
        obj.AddComponent<Rigidbody>();
        obj.AddComponent<Animator>();
        obj.AddComponent<AudioSource>();
        obj.SetActive(active);
        return obj;
    }
}
