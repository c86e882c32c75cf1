// Builds the game's three scenes in code, as Unity loads a scene: the objects, their components and the
// fields of the scripts that name them. Art is blank: each object has a material named after it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Holds no state between calls. Each Build call makes new objects, and the three tables below are
/// fixed name lookups that only Game reads.
/// </summary>
public static class Scenes
{
    // Where gameController and guiController name one thing differently, the object takes the name
    // that its onTouchAction_Up_ handler expects.
    static readonly Dictionary<string, string> Alias = new Dictionary<string, string>
    {
        ["blackPatchBG"] = "blackPatchBg", ["youlosePopUp"] = "youLosePopUp", ["tutorialScreen"] = "gameTutorialScreen",
        ["resumeButtonModePOpUp"] = "resumeButtonModePopUp", ["ShareButton"] = "shareButton",
        ["modeSelect1Button"] = "modeSelect1", ["modeSelect2Button"] = "modeSelect2", ["gameclock"] = "gameClock",
    };

    // Children sit inside their popups so that they hide and show with them.
    static readonly Dictionary<string, string> Parent = new[]
    {
        "pausepopUp: pausePopUpBG resumeButton restartButton levelSelectionButton soundButton modeButton",
        "settingPopUp: settingpopUpBG resumeButtonSettingPopUp",
        "levelUpPopUp: levelUpPopUpBG levelUpText nextButton restartButtonOfLevelUp shareButton",
        "youLosePopUp: youLosePopUpBG youLoseText restartButtonOfYouLose levelSelectionButtonOfYouLose",
        "quitPopUp: quitPopupBG blackPatchBgOfQuit quitGameText yesButton noButton",
        "levelSelectionPopUp: levelSelectionBG levelNumber levelLock button1 button2 button3 button4 button5 button6 button7 button8 button9 button10 button11 button12 lock2 lock3 lock4 lock5 lock6 lock7 lock8 lock9 lock10 lock11 lock12",
        "modePopUp: modePopUpBg modeSelect1 modeSelect2 resumeButtonModePopUp",
        "descountScreen: submitButton",
        "gameClock: clock timeText",
        "prefabs: prefebBlack prefebYellow prefebBlue",
    }.SelectMany(line => line.Split(':')[1].Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(c => (c, p: line.Split(':')[0])))
     .ToDictionary(x => x.c, x => x.p);

    /// <summary>
    /// Game switches these off as its last step. The objects still exist, so fields and parents set
    /// earlier keep pointing at them. Children of a listed popup go inactive with it, because
    /// activeInHierarchy follows the parent chain, so only popups and loose objects need listing
    /// here.
    /// </summary>
    static readonly string[] Hidden = ("pausepopUp settingPopUp levelUpPopUp youLosePopUp quitPopUp levelSelectionPopUp modePopUp " +
        "descountScreen blackPatchBg gameTutorialScreen pauseButton hint gameClock clockWiseButton antiClockWiseButton " +
        "arrow hand tutorialhint tutorialHintPopUp hintPopUpText prefabs").Split(' ');

    /// <summary>
    /// Scenes 0 and 1 are matched exactly; any other number, negative ones included, builds the
    /// testing scene.
    /// </summary>
    public static void Build(int scene)
    {
        // The camera comes first in every scene so that Camera.main exists when Game sizes the
        // level buttons.
        var cam = new GameObject("Main Camera").AddComponent<Camera>();
        cam.transform.position = new Vector3(0, 0, -10);
        if (scene == 0)
        {
            var splash = new GameObject("splash").AddComponent<splashScreenGuiController>();
            splash.whitePatch = Art("whitePatch");
            splash.hiveLogo = Art("hiveLogo");
        }
        else if (scene == 1) Game();
        else
        {
            // One object carries both testing scripts, so each can reach the other through
            // GetComponent.
            var testing = new GameObject("testing");
            var button = testing.AddComponent<testingButton>();
            button.buttonBg = Art("buttonBg");
            button.button = Art("button");
            testing.AddComponent<internetChack>();
        }
    }

    /// <summary>
    /// Each call makes a new object and a new Material, even for a name already used. Game avoids
    /// duplicates by going through its Get cache.
    /// </summary>
    static GameObject Art(string name)
    {
        var o = new GameObject(name);
        o.AddComponent<Renderer>().material = new Material(name);
        return o;
    }

    static void Game()
    {
        // Both caches map one name to one instance, so every field, parent and lookup that uses a
        // name shares the same object or material.
        var objects = new Dictionary<string, GameObject>();
        var materials = new Dictionary<string, Material>();
        // Creates an object on first request and files it under its popup from Parent, creating
        // the popup too. The cache entry is stored before the parent lookup, so the recursion
        // never makes a second copy. Example: Get("lock5") makes lock5, then
        // Get("levelSelectionPopUp") makes the popup and becomes lock5's parent.
        GameObject Get(string name)
        {
            if (objects.TryGetValue(name, out var o)) return o;
            objects[name] = o = Art(name);
            // The parent setter keeps the world position. Every new object starts at the origin,
            // so the child's localPosition stays zero, and the localPosition values written later
            // are relative to the popup.
            if (Parent.TryGetValue(name, out var parent)) o.transform.parent = Get(parent).transform;
            return o;
        }
        // A Material field shares an instance with other fields of the same name. It is not the
        // material on the object that Art made under that name.
        Material Mat(string name) => materials.TryGetValue(name, out var m) ? m : materials[name] = new Material(name);
        // Adds T only when the object has none, so asking for the same name twice never stacks a
        // second component.
        T On<T>(string name) where T : Component, new() => Get(name).GetComponent<T>() ?? Get(name).AddComponent<T>();

        var controller = new GameObject("controller");
        var game = controller.AddComponent<gameController>();
        var gui = controller.AddComponent<guiController>();
        controller.AddComponent<levelController>();
        var levels = controller.AddComponent<levelManager>();
        var share = controller.AddComponent<fbShare>();
        // Only a field named hexiesChange gets this AudioSource on the controller. Other
        // AudioSource fields get one on the object that bears their name.
        var hexiesChange = controller.AddComponent<AudioSource>();

        // Fallback by type for fields that are not GameObject, Material or AudioSource: every such
        // field of a listed type gets the one instance, whatever its name. The arrays hold button1
        // to button12 (index 0 is button1), the materials levelHint0 to levelHint11, and
        // Level0.txt to Level12.txt from a Levels folder beside the program. A missing file makes
        // File.ReadAllText throw and stops the build.
        var values = new Dictionary<Type, object>
        {
            [typeof(gameController)] = game, [typeof(guiController)] = gui, [typeof(fbShare)] = share,
            [typeof(Animator)] = On<Animator>("gameClock"), [typeof(AudioClip)] = new AudioClip(), [typeof(GUISkin)] = new GUISkin(),
            [typeof(GameObject[])] = Enumerable.Range(1, 12).Select(i => Get("button" + i)).ToArray(),
            [typeof(Material[])] = Enumerable.Range(0, 12).Select(i => Mat("levelHint" + i)).ToArray(),
            [typeof(TextAsset[])] = Enumerable.Range(0, 13)
                .Select(i => new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Levels", $"Level{i}.txt")))).ToArray(),
        };
        // GetFields without flags returns only public instance fields. The same loop fills both
        // scripts, so a name used in both resolves to the same object.
        foreach (MonoBehaviour script in new MonoBehaviour[] { game, gui })
            foreach (var field in script.GetType().GetFields())
            {
                var name = Alias.GetValueOrDefault(field.Name, field.Name);
                var type = field.FieldType;
                // Every GameObject field creates its object through Get, even when nothing else
                // names it.
                var value = type == typeof(GameObject) ? Get(name)
                    : type == typeof(Material) ? Mat(name)
                    : type == typeof(AudioSource) ? (name == "hexiesChange" ? hexiesChange : On<AudioSource>(name))
                    : values.GetValueOrDefault(type);
                // A field whose type matches nothing, such as an int or float, is left at its
                // default.
                if (value != null) field.SetValue(script, value);
            }

        // Every object with a handler in gameController is a button.
        foreach (var handler in typeof(gameController).GetMethods().Where(m => m.Name.StartsWith("onTouchAction_Up_")))
        {
            // The object's name is the handler name without the prefix;
            // onTouchAction_Up_restartButton, for example, gives restartButton. Get creates the
            // object if no field did.
            var button = Get(handler.Name.Substring("onTouchAction_Up_".Length));
            // The 3D Collider is what the level loop below switches off on locked buttons.
            button.AddComponent<Collider>();
            if (button.name == "gameTutorialScreen") button.AddComponent<touchTrackerTutorial>()._gameController = game;
            else if (button.name == "shareButton") button.AddComponent<trackerShare>()._fbShare = share;
            else button.AddComponent<touchTracker>()._gameController = game;
        }
        // The level button scale. At the default orthographicSize of 5, the view is 10 units tall,
        // so 2*5*aspect is its width in units. On the default 480x800 screen, aspect is 0.6, which
        // gives 6/35 ≈ 0.171.
        float small = 2 * 5 * Camera.main.aspect / 35;
        for (int i = 1; i <= 12; i++)
        {
            var button = Get("button" + i);
            // A grid of 4 columns and 3 rows. x = -1.5 + (i-1)%4 gives -1.5, -0.5, 0.5 or 1.5, and
            // the integer division in y gives 1, 0 or -1. For i = 6 this is (-0.5, 0). The
            // position is relative to levelSelectionPopUp.
            button.transform.localPosition = new Vector3(-1.5f + (i - 1) % 4, 1 - (i - 1) / 4, 0.8f);
            button.transform.localScale = new Vector3(small, small, 0);
            // Indexes 1 to 12 are written, so levelButton and levelLock must hold at least 13
            // entries.
            levels.levelButton[i] = button;
            // button1 keeps its collider enabled and gets no lock.
            if (i < 2) continue;
            // Assumes buttonN got a Collider in the handler loop above; if it has none, collider
            // is null here and this line throws.
            button.collider.enabled = false;
            levels.levelLock[i] = Get("lock" + i);
            // The lock sits 0.1 nearer the camera, in front of its button.
            levels.levelLock[i].transform.localPosition = button.transform.localPosition - new Vector3(0, 0, 0.1f);
        }
        // This position is relative to settingPopUp; the submitButton position below is relative
        // to descountScreen.
        Get("resumeButtonSettingPopUp").transform.localPosition = new Vector3(0, -0.6f, 0.9f);
        Get("submitButton").transform.localPosition = new Vector3(0, -1, 0.9f);

        // The three objects sit under prefabs, which Hidden switches off, so they stay inactive.
        // Their tags are the strings as written.
        foreach (var (name, tag) in new[] { ("prefebBlack", "1"), ("prefebYellow", "0"), ("prefebBlue", "blue") })
        {
            Get(name).tag = tag;
            Get(name).AddComponent<PolygonCollider2D>();
        }
        // The shared cached material replaces the one from Art, so the object and any field named
        // normalBlack or normalYellow hold one instance.
        Get("prefebBlack").renderer.material = Mat("normalBlack");
        Get("prefebYellow").renderer.material = Mat("normalYellow");
        Get("clockWiseButton").tag = "clockWise";
        Get("antiClockWiseButton").tag = "antiClocWise";
        // Uses On, so an object that already has a BoxCollider2D gets no second one.
        On<BoxCollider2D>("clockWiseButton");
        On<BoxCollider2D>("antiClockWiseButton");
        foreach (var name in new[] { "hintPopUpText", "levelText", "timeText" }) On<TextMesh>(name);

        // Passing Get lets Decorations share the same caches.
        Decorations(Get);
        // Runs last, after every Get, so objects that only Hidden names are also created before
        // they are switched off.
        foreach (var name in Hidden) Get(name).SetActive(false);
    }

    // Bees behind the board, walls just outside the screen (the scripts place them) and a turning spider.
    static void Decorations(Func<string, GameObject> get)
    {
        foreach (var (name, size) in new[] { ("left", new Vector3(1.2f, 20, 0)), ("right", new Vector3(1.2f, 20, 0)), ("top", new Vector3(20, 1.2f, 0)), ("bottom", new Vector3(20, 1.2f, 0)) })
        {
            get(name).transform.localScale = size;
            get(name).AddComponent<BoxCollider2D>().isTrigger = true;
        }
        // Each tuple holds x, y and a z rotation in degrees, and index i names the bees bee1 to
        // bee4.
        var bees = new[] { (-1.5f, -3f, 20f), (-1f, -3.3f, 10f), (-2f, -3.3f, 30f), (2f, 3f, 200f) }.Select((b, i) =>
        {
            var bee = get("bee" + (i + 1));
            bee.transform.position = new Vector3(b.Item1, b.Item2, 9);
            bee.transform.localScale = new Vector3(0.4f, 0.4f, 0);
            bee.transform.eulerAngles = new Vector3(0, 0, b.Item3);
            bee.AddComponent<CircleCollider2D>();
            // The Rigidbody2D makes the bees count for contacts, because pairs with no Rigidbody2D
            // are skipped.
            bee.AddComponent<Rigidbody2D>();
            return bee;
        }).ToArray();
        // randomMovement on bee1 moves bee1, bee2 and bee3. beeRandomRotat on bee4 gets the four
        // walls. Both get the same motion numbers.
        var swarm = bees[0].AddComponent<randomMovement>();
        (swarm.bee1, swarm.bee2, swarm.bee3) = (bees[0], bees[1], bees[2]);
        (swarm.distanceToTravel, swarm.rotationInDegree, swarm.rotationTime, swarm.movementSpeed) = (3, 20, 2, 0.3f);
        var bee = bees[3].AddComponent<beeRandomRotat>();
        (bee.left, bee.right, bee.top, bee.bottom) = (get("left"), get("right"), get("top"), get("bottom"));
        (bee.distanceToTravel, bee.rotationInDegree, bee.rotationTime, bee.movementSpeed) = (3, 20, 2, 0.3f);
        get("walkingSpider").AddComponent<spiderRotatioScript>();
    }
}
