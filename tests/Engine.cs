// What every test starts from: an empty engine stand-in with the game's scenes registered, and
// standard output kept in Log (the scripts' prints and the ad stand-ins' lines).
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine, its scene and PlayerPrefs are global: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Engine
{
    protected StringWriter Log = new StringWriter();

    protected Engine()
    {
        PlayerLoop.Reset();
        CarSelectionScript.Counter = 0;
        TouchDetect.ShowGameOver = false;
        Scenes.Register();
        Console.SetOut(Log);
    }

    // Loads a scene and runs its first frame.
    protected static void Load(string scene)
    {
        Application.LoadLevel(scene);
        PlayerLoop.Frame();
        PlayerLoop.Frame();
    }

    protected static T Add<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    protected int Count(string line)
    {
        return Log.ToString().Split(line).Length - 1;
    }
}
