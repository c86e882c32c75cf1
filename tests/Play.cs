using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the app with empty PlayerPrefs and plays it through the example's commands.
public abstract class Play
{
    /// <summary>
    /// A fresh writer per test, so each test sees only its own output.
    /// </summary>
    protected readonly StringWriter output = new StringWriter();

    /// <summary>
    /// Tests share PlayerPrefs and the static Player.Out, which is why parallel runs are turned off
    /// for the assembly.
    /// </summary>
    protected Play()
    {
        PlayerPrefs.DeleteAll();
        Player.Out = output;
    }

    protected static void Open(int scene) => Commands.Open(scene);

    // A later launch: the first-play tutorial is over.
    protected static void Relaunch()
    {
        // Keeps a stored count, or writes 1 when none is stored.
        PlayerPrefs.SetInt("playCount", PlayerPrefs.GetInt("playCount", 1));
        Open(1);
    }

    // A later launch, played up to level 1.
    protected static void PlayLevel1()
    {
        Relaunch();
        Do("tap playButton", "tap gameTutorialScreen");
    }

    protected static void Do(params string[] lines)
    {
        foreach (var line in lines) Commands.Run(line);
    }

    protected static GameObject Obj(string name) => GameObject.Find(name);
    /// <summary>
    /// GameObject.Find skips inactive objects and returns null, which converts to false.
    /// </summary>
    protected static bool Shown(string name) => GameObject.Find(name);
    protected static Vector3 At(string name) => Obj(name).transform.position;
    protected static string Text(string name) => Obj(name).GetComponent<TextMesh>().text;
    protected static string Material(string name) => Obj(name).renderer.material.name;
    protected static gameController Game => Obj("controller").GetComponent<gameController>();
    protected static guiController Gui => Obj("controller").GetComponent<guiController>();

    // The tiles in the order that the win check reads them: slot k is the k-th place of the level file.
    protected static List<GameObject> Board =>
        (List<GameObject>)typeof(guiController).GetField("listGameObjects", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Gui);

    protected static string Order => string.Join(",", Board.ConvertAll(t => t.name));

    // The first play of level 1: the tutorial's swaps put tile 3 on place 1 and tile 1 on place 3.
    protected static Vector3[] StartTutorial()
    {
        // Clears again so the tutorial runs as a first play even after a test has set prefs.
        PlayerPrefs.DeleteAll();
        Open(1);
        Do("tap playButton", "tap gameTutorialScreen");
        // The snapshot is taken before any move, so index k is the position of place k.
        return Board.ConvertAll(t => t.transform.position).ToArray();
    }

    // The guided move turns 2 to 1's place, 1 to 6's and 6 to 2's: places 1, 2, 3, 6 hold 3, 6, 2, 1.
    protected static Vector3[] Tutorial()
    {
        var places = StartTutorial();
        Do("tap 6", "tap 2", "tap 1", "down 2", "up 1", "wait 0.5");
        return places;
    }

    // Tile 6 from place 2 to place 1 puts black tiles on every black place of level 1.
    protected static void Win()
    {
        Tutorial();
        Do("tap 6", "tap 3", "tap 2", "down 6", "up 3", "wait 0.5");
    }
}
