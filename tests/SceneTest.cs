using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a cleared scene, cleared prefs and cleared mission state, and reads what
/// the scripts write to the console.
/// </summary>
public abstract class SceneTest
{
    protected readonly StringWriter console = new StringWriter();

    protected SceneTest()
    {
        SceneManager.LoadScene(0);
        PlayerPrefs.DeleteAll();
        GameController.Reset();
        GameController.missionCounter = 0;
        Console.SetOut(console);
    }

    protected static void Frames(int count, float deltaTime = 0.02f)
    {
        for (int i = 0; i < count; i++) Engine.Frame(deltaTime);
    }
}
