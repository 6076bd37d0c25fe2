using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static state: the tests run one at a time, each from a reset.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the example's scenes through the engine stand-in, with the example's own commands.
public abstract class PlayTest
{
    protected readonly List<string> Lines = new List<string>();

    protected PlayTest()
    {
        Host.Reset();
        Host.Output = Lines.Add;
        Scenes.Register();
        MyLevelManager.adcheck = false;
        adInitialize.initializeOnce = true;
    }

    protected static string Scene => SceneManager.GetActiveScene().name;

    protected static void Load(string scene)
    {
        Host.Load(scene);
        Host.Step();
    }

    protected static void Do(params string[] commands)
    {
        foreach (var command in commands) Program.Run(command.Split(' '));
    }

    protected static GameObject Find(string name) => GameObject.Find(name);
    protected static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
    protected static string Text(string name) => Get<Text>(name).text;
    protected static int Pref(string key) => PlayerPrefs.GetInt(key);
}
