// The example: starts the game on a scene (0 splash, 1 game, 2 testing) and reads commands, one a line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        Commands.Open(args.Length > 0 ? int.Parse(args[0]) : 0);
        // The loop ends when Application.Quit has set Player.Quitting, when input ends and
        // ReadLine returns null, or on a line that trims to "quit"; every other line, blank ones
        // included, goes to Run.
        string line;
        while (!Player.Quitting && (line = Console.ReadLine()) != null && line.Trim() != "quit") Commands.Run(line);
    }
}

public static class Commands
{
    /// <summary>
    /// Sets the screen to 480 by 800, the size Screen starts at, installs the scene builder, starts
    /// the scene and plays one frame before any command is read.
    /// </summary>
    public static void Open(int scene)
    {
        Player.SetScreen(480, 800);
        Player.SceneBuilder = Scenes.Build;
        Player.Start(scene);
        Player.Frame();
    }

    public static void Run(string line)
    {
        // A count of 2 keeps everything after the first word as one argument, so "click 150  650"
        // gives "click" and "150  650"; a blank line gives an empty array, and FirstOrDefault then
        // yields null.
        var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        string arg = words.Length > 1 ? words[1].Trim() : null;
        switch (words.FirstOrDefault())
        {
            case null: break;
            case "tap": Touch(arg, true); Touch(arg, false); break;
            case "down": Touch(arg, true); break;
            case "up": Touch(arg, false); break;
            // The list pattern needs exactly two parts that both parse, so "click" or "click 150"
            // falls through to the usage line. Press and release each get their own frame, because
            // Input reports a press or release only in that frame.
            case "click" when arg?.Split(' ', StringSplitOptions.RemoveEmptyEntries) is [var x, var y] && Number(x, out var px) && Number(y, out var py):
                Player.Press(new Vector2(px, py));
                Player.Frame();
                Player.Release(new Vector2(px, py));
                Player.Frame();
                break;
            // KeyCode has only None and Escape, so "key Space" and a missing argument fail
            // TryParse and print the usage line.
            case "key" when Enum.TryParse(arg, out KeyCode key): Player.Key(key); Player.Frame(); break;
            case "wait" when Number(arg, out var seconds): Player.Run(seconds); break;
            case "pause": Player.PauseApp(); break;
            case "show": Show(arg); break;
            default: Player.Out.WriteLine("commands: tap NAME, down NAME, up NAME, click X Y, key Escape, wait SECONDS, pause, show [NAME], quit"); break;
        }
    }

    /// <summary>
    /// The invariant culture makes "0.5" parse the same way under any system locale.
    /// </summary>
    static bool Number(string text, out float value) => float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);

    // A press or release on an active object, at its position on the screen.
    static void Touch(string name, bool press)
    {
        var target = GameObject.Find(name ?? "");
        if (!target) { Player.Out.WriteLine("no active object " + name); return; }
        // The press is sent to the screen point of the object's position, so whatever is picked at
        // that point gets the touch.
        var at = Player.ScreenPoint(target.transform.position);
        if (press) Player.Press(at); else Player.Release(at);
        Player.Frame();
    }

    /// <summary>
    /// Prints one line for each active object, or only for those named, with z rotation rounded to
    /// two decimals and newlines in the text escaped so each object stays on one line. Labels and
    /// the sound state follow even when no object matched.
    /// </summary>
    static void Show(string name)
    {
        foreach (var o in Player.Active().Where(o => name == null || o.name == name).ToList())
        {
            var text = o.GetComponent<TextMesh>();
            Player.Out.WriteLine($"{o.name} tag={o.tag} pos={o.transform.position} scale={o.transform.localScale} rot={o.transform.eulerAngles.z:0.##}"
                + (o.renderer ? " material=" + o.renderer.material?.name : "")
                + (text ? " text=\"" + text.text.Replace("\n", "\\n") + "\"" : ""));
        }
        foreach (var label in Player.Labels) Player.Out.WriteLine("label: " + label);
        Player.Out.WriteLine(AudioListener.pause ? "sound: paused" : "sound: on");
    }
}
