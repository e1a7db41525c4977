using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Base of the tests that run the start's scene as a user does, through its command line. Each
/// test has a data folder of its own and collects what is logged.
/// </summary>
public abstract class SceneTest : IDisposable
{
    protected readonly string dataFolder = Path.Combine(Path.GetTempPath(), "gm-desk-test-" + Guid.NewGuid().ToString("N"));
    protected readonly List<string> log = new List<string>();
    protected Scene scene;
    protected CommandLine commandLine;

    protected SceneTest()
    {
        Environment.SetEnvironmentVariable(Application.DataPathVariable, dataFolder);
        Debug.logged += log.Add;
    }

    public void Dispose()
    {
        Debug.logged -= log.Add;
        Environment.SetEnvironmentVariable(Application.DataPathVariable, null);
        if (Directory.Exists(dataFolder))
        {
            Directory.Delete(dataFolder, true);
        }
    }

    /// <summary>Starts the game as the start does: the scene, then its first two frames.</summary>
    protected void Start()
    {
        scene = Scene.Build();
        commandLine = new CommandLine(scene);
        Engine.Frame();
        Engine.Frame();
    }

    protected void Type(params string[] lines)
    {
        foreach (string line in lines)
        {
            commandLine.Execute(line);
        }
    }

    /// <summary>Taps an empty crate and fills in the new-world form.</summary>
    protected void CreateWorld(string crate, string name, string settingToggle, string pantheonToggle)
    {
        Type("tap " + crate, "type worldNameInputField " + name, "toggle " + settingToggle + " on", "toggle " + pantheonToggle + " on",
             "toggle completeToggle on", "press completeToggle CreateNewWorldComplete");
    }

    protected string State(string name)
    {
        return scene.Find(name).GetComponent<Animator>().stateName;
    }

    protected bool Shown(string name)
    {
        return scene.Find(name).activeInHierarchy;
    }

    protected string Crate(string name)
    {
        return scene.Find(name).GetComponent<TextMesh>().text;
    }

    protected string Label(string name)
    {
        return scene.Find(name).GetComponent<Text>().text;
    }

    /// <summary>Skips the intro, makes a world in crate01 and opens it: the desk's main menu.</summary>
    protected void OpenWorld(string name = "Faerun", string settingToggle = "forgottenRealmsSettingToggle", string pantheonToggle = "forgottenRealmsPantheonToggle")
    {
        Type("tap mainCamera");
        CreateWorld("crate01", name, settingToggle, pantheonToggle);
        Type("tap crate01", "press worldPopups SelectWorldButtonPress", "wait 7");
    }

    protected string Text(string name)
    {
        return scene.Find(name).GetComponent<Text>().text;
    }
}
