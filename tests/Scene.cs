using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: one test at a time, each from a fresh state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the host for each test: the game's build list, and objects placed as the editor would.
public abstract class Scene
{
    static int placed;
    protected readonly StringWriter log = new StringWriter();

    protected Scene()
    {
        Engine.Reset();
        Engine.Scenes = new List<string> { "main", "LevelSelection", "Game", "Level1", "Level2" };
        Console.SetOut(log);
    }

    // An object with a collider, each at a place of its own.
    protected static GameObject Obj(string name, string tag = "Untagged")
    {
        var obj = new GameObject(name) { tag = tag };
        obj.transform.position = new Vector3(++placed, 0, 0);
        obj.AddComponent<Collider>();
        return obj;
    }

    protected static GameObject[] Objs(string name, int count, bool active = true)
    {
        var objs = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            objs[i] = Obj(name + i);
            objs[i].SetActive(active);
        }
        return objs;
    }

    // The script on the object (else one of its own), each GameObject field given a blank object
    // named after it, with the rigidbody, animator (off) and audio source that the scripts reach for.
    protected static T Script<T>(GameObject on = null) where T : MonoBehaviour, new()
    {
        var script = (on ?? Obj(typeof(T).Name)).AddComponent<T>();
        foreach (var field in typeof(T).GetFields().Where(f => f.FieldType == typeof(GameObject)))
        {
            var blank = Obj(field.Name);
            blank.AddComponent<Rigidbody>();
            blank.AddComponent<Animator>().enabled = false;
            blank.AddComponent<AudioSource>();
            field.SetValue(script, blank);
        }
        return script;
    }

    protected static GameObject Field(MonoBehaviour script, string name)
    {
        return (GameObject)script.GetType().GetField(name).GetValue(script);
    }

    protected static timer Timer()
    {
        var clock = Script<timer>();
        clock.countdowntext = clock.gameObject.AddComponent<Text>();
        clock.lvlFailed.SetActive(false);
        return clock;
    }

    protected static Fuel_Gauge Gauge()
    {
        var gauge = Obj("fuel").AddComponent<Fuel_Gauge>();
        gauge.fuelbar = Obj("fuel bar").AddComponent<Image>();
        return gauge;
    }
}
