// The start: plays Unity's part. It builds the build list's three scenes in code, as their scene files
// would hold them, loads the first and runs the player loop on the player's commands, one a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using ControlFreak2;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Game scripts run only as the commands drive them: Awake when a scene is built, Start, Update and
/// due Invoke calls only inside a wait. Tap and touch call methods between frames, so a tap sent
/// right after a load reaches a script whose Start has not run yet.
/// </summary>
public static class Program
{
    /// <summary>
    /// Length of each simulated frame in real seconds; fifty of them make one second, so a wait of
    /// 1 runs about fifty Update passes.
    /// </summary>
    const float frame = 0.02f;

    /// <summary>The buttons whose state the scripts set, by the method that each one calls.</summary>
    static readonly Dictionary<string, string> buttons = new Dictionary<string, string>
    {
        ["Bus_Selection.BusSelect"] = "Selectbutton",
        ["Bus_Selection.left"] = "leftbtn",
        ["Bus_Selection.Right"] = "rightbtn",
    };

    public static void Main() => Run(Console.In);

    /// <summary>
    /// Reads one command per line until the input ends or a script calls Application.Quit, which
    /// clears Engine.running; a malformed line only prints a message and the loop goes on.
    /// </summary>
    public static void Run(TextReader commands)
    {
        // Invariant culture makes float.Parse take "0.5" and makes numbers print with a dot,
        // whatever the machine's locale.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // Scene 0 is built and its scripts awoken here, before the first command is read.
        Engine.Play(("Loading", Loading), ("PlayScreen1", PlayScreen1), ("Level", Level));
        string line;
        while (Engine.running && (line = commands.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // Only these three errors become a bad-command message: a missing word raises
            // IndexOutOfRangeException, an unparsable number FormatException, and an unknown key
            // name ArgumentException from Enum.Parse.
            try
            {
                // Blank lines split into no words and are skipped.
                if (words.Length > 0) Command(words);
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
            {
                Console.WriteLine("bad command: " + line);
            }
        }
    }

    static void Command(string[] words)
    {
        switch (words[0])
        {
            // Frames are given real seconds, so the wait ignores Time.timeScale: with the scale at
            // 0, frames still pass and Update still runs, but deltaTime is 0. The loop stops early
            // once a script quits.
            case "wait":
                // Counted in float, as the scripts count their timers, so that a wait of S seconds lasts S on their clocks.
                for (float waited = 0, seconds = float.Parse(words[1]); waited < seconds && Engine.running; waited += frame) Engine.Frame(frame);
                break;
            case "tap":
                // "tap Bus_Selection.left" splits into the type name and the method name; a word
                // without a dot fails on name[1] and is reported as a bad command.
                var name = words[1].Split('.');
                var script = Script(name[0], false);
                // Only public methods declared on the script's own class can be tapped, not
                // inherited ones such as Invoke or print.
                var method = script?.GetType().GetMethod(name[1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                // When the type or its script is missing, Script has already said why and nothing
                // is called. Every parameter gets the same integer parsed from the third word, so
                // "tap manage.X 2" passes 2 to a one-parameter method. A method with no parameters
                // ignores any third word, and one with parameters but no third word is a bad
                // command.
                if (script != null && method == null) Console.WriteLine("unknown method: " + words[1]);
                else if (method != null && buttons.TryGetValue(words[1], out var button) && !Pressable(button)) Console.WriteLine("button hidden or disabled: " + button);
                else if (method != null) Engine.Call(script, method, method.GetParameters().Select(p => (object)int.Parse(words[2])).ToArray());
                break;
            // "touch walk OnTriggerEnter pick" delivers a contact to an active script of the named
            // type from the first active object with that tag. The method may be private, since
            // Engine.Message also finds non-public methods.
            case "touch":
                var target = Script(words[1], true);
                var other = GameObject.FindWithTag(words[3]);
                // A missing script has already been reported by Script.
                if (target == null) break;
                // Methods named OnCollision… receive a Collision wrapping the other object; any
                // other method receives that object's Collider, which Obj adds to every tagged
                // object. The method is checked only on the named type, but SendMessage reaches
                // every script on the target's object.
                if (target.GetType().GetMethod(words[2], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance) == null) Console.WriteLine("unknown method: " + words[1] + "." + words[2]);
                else if (other == null) Console.WriteLine("no active object tagged " + words[3]);
                else target.gameObject.SendMessage(words[2], words[2].StartsWith("OnCollision") ? new Collision(other) : other.GetComponent<Collider>());
                break;
            case "key":
                // "key Escape 1" holds the key for CF2Input.GetKey, and any other second word
                // releases it; a held key stays held across waits until released.
                if (words[2] == "1") CF2Input.keys.Add(Enum.Parse<KeyCode>(words[1]));
                else CF2Input.keys.Remove(Enum.Parse<KeyCode>(words[1]));
                break;
            case "axis":
                // The value stays until set again; an axis never set reads 0.
                CF2Input.axes[words[1]] = float.Parse(words[2]);
                break;
            case "speed":
                // Sets every car in the scene, inactive ones included, since no physics changes
                // the speed.
                foreach (RCC_CarControllerV3 car in Engine.Find(typeof(RCC_CarControllerV3))) car.speed = float.Parse(words[1]);
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("unknown command: " + words[0]);
                break;
        }
    }

    /// <summary>The loaded scene's script of that type, on an active object where one is asked for.</summary>
    static Component Script(string typeName, bool active)
    {
        // Looked up in the assembly that holds manage, so only the game's own script names
        // resolve.
        var type = typeof(manage).Assembly.GetType(typeName);
        // Engine.Find lists scripts on active objects first, so even when no active one is
        // required, an active script wins over an inactive one.
        var script = type == null ? null : Engine.Find(type).FirstOrDefault(c => !active || c.gameObject.activeInHierarchy);
        if (script == null) Console.WriteLine(type == null ? "unknown type: " + typeName : "no " + (active ? "active " : "") + typeName + " in " + Engine.scene);
        return script;
    }

    /// <summary>Whether a player can press that button: shown and, where it is a Button, interactable.</summary>
    static bool Pressable(string button)
    {
        // Takes the first object of that name in the loaded scene. A button without a Button
        // component, such as Selectbutton, counts as pressable whenever it is active in the
        // hierarchy, because the null from ?. is not false.
        var o = Engine.objects.First(x => x.name == button);
        return o.activeInHierarchy && o.GetComponent<Button>()?.interactable != false;
    }

    static void Show()
    {
        // Only objects active in the hierarchy are listed, so children of an inactive panel do not
        // appear.
        var active = Engine.objects.Where(o => o.activeInHierarchy).ToList();
        Console.WriteLine("scene " + Engine.loaded + " " + Engine.scene);
        // A canvas is listed only when its object is active and its Canvas component is enabled.
        Console.WriteLine("canvases: " + string.Join(", ", active.Where(o => o.GetComponent<Canvas>()?.enabled == true).Select(o => o.name)));
        foreach (var o in active)
        {
            // Components whose State is null add nothing to the line.
            var states = o.GetComponents<Component>().Select(State).Where(s => s != null);
            Console.WriteLine("  " + o.name + (o.tag == "Untagged" ? "" : " [" + o.tag + "]") + string.Concat(states.Select(s => ", " + s)));
        }
        // PlayerPrefs.All yields saved preferences in key order.
        Console.WriteLine("prefs: " + string.Join(" ", PlayerPrefs.All.Select(p => p.Key + "=" + p.Value)));
    }

    /// <summary>
    /// Arms are tried in order. A MeshRenderer with a shared material shows that material's name
    /// and alpha, while one without falls through to the Renderer arm. A Transform at its local
    /// origin with no turn prints nothing, so only moved or turned objects show a position.
    /// </summary>
    static string State(Component c) => c switch
    {
        Transform t => t.localPosition.Equals(default(Vector3)) && t.localEulerAngles.Equals(default(Vector3)) ? null : "at " + t.position + " turned " + t.localEulerAngles,
        Text t => "text \"" + t.text + "\"",
        Image i => "fill " + i.fillAmount + (i.enabled ? " shown" : " hidden"),
        AudioSource a => a.isPlaying ? "playing" : "silent",
        Animator a => "animator " + (a.enabled ? "on" : "off") + " move " + a.GetBool("move"),
        ParticleSystem p => p.enableEmission ? "emitting" : "not emitting",
        MeshRenderer r when r.sharedMaterial != null => "material " + r.sharedMaterial.name + " alpha " + r.sharedMaterial.color.a,
        Renderer r => "materials " + string.Join(" ", r.materials.Select(m => m.name)),
        Button b => b.interactable ? "interactable" : "not interactable",
        RCC_CarControllerV3 car => "speed " + car.speed,
        _ => null,
    };

    /// <summary>
    /// The first scene holds only the ads script.
    /// </summary>
    static void Loading() => Add<AdsScript>("ads");

    static void PlayScreen1()
    {
        var menu = Obj("menu");
        var screen = menu.AddComponent<PlayScreen>();
        var buses = menu.AddComponent<Bus_Selection>();
        menu.AddComponent<ShowAds>();
        var music = Obj("music");
        music.AddComponent<AudioSource>();
        music.AddComponent<BackAudio>();
        // One click AudioSource and the shared canvases go to both menu scripts, so a change made
        // by one is seen by the other.
        screen.button = buses.button = Add<AudioSource>("click");
        screen.StartCanvas = buses.playscreen = Canvas("StartCanvas");
        screen.LevelCanvas = buses.LevelCanvas = Canvas("LevelCanvas");
        screen.QuitCanvas = Canvas("QuitCanvas");
        // Only LoadingCanvas starts enabled.
        screen.LoadingCanvas = Canvas("LoadingCanvas", true);
        screen.TruckCanvas = Canvas("TruckCanvas");
        screen.levelSelectionPanel = buses.lvlPanel = Obj("lvlPanel", false);
        // The truck-selection panel starts inactive, so its children are hidden and taps on
        // Bus_Selection.BusSelect, left and Right are refused until a script activates it.
        var panel = Obj("truckSlctPanel", false);
        Obj("Selectbutton", true, panel);
        Obj("backBtn", true, panel);
        // These two carry a Button, so their interactable flag also decides whether a tap goes
        // through.
        buses.leftbtn = Add<Button>("leftbtn", true, panel);
        buses.rightbtn = Add<Button>("rightbtn", true, panel);
        foreach (var hint in new[] { "locked", "image1", "image2", "image3" }) Obj(hint, false, panel);
        // Wire runs after the explicit assignments and fills only GameObject fields that are still
        // null, by name.
        Wire(screen);
        Wire(buses);
        // Must follow Wire(buses), which is what fills truck12 and truck14.
        buses.bus = new[] { buses.truck12, buses.truck14 };
        Body(buses.truck12);
    }

    static void Level()
    {
        // RCCCanvas, EndCanvas and mobile start disabled, extra enabled.
        var rcc = Canvas("RCCCanvas");
        var extra = Canvas("extra", true);
        var end = Canvas("EndCanvas");
        var mobile = Canvas("mobile");
        Obj("CFCanvas");
        // Inactive, so a touch naming the dummy tag finds nothing until it is activated:
        // FindWithTag skips inactive objects.
        Obj("dummy_truck", false, null, "dummy");
        var anim = Many("anim", 8);
        for (int i = 0; i < anim.Length; i++)
        {
            // Even indexes get walk and odd ones walk1: anim[0] walk, anim[1] walk1, and so on.
            if (i % 2 == 0) anim[i].AddComponent<walk>();
            else anim[i].AddComponent<walk1>();
        }
        var live = Add<Text>("LiveText");
        // The LiveText animator starts off.
        live.gameObject.AddComponent<Animator>().enabled = false;
        var timing = Add<Text>("timing");
        var progress = Obj("progress");
        var fill = Add<Image>("ImageSld", true, progress);
        var percent = Add<Text>("TextSld", true, progress);
        var stars = new[] { Add<Image>("star1"), Add<Image>("star2"), Add<Image>("star3") };

        // Builds an inactive vehicle with its car controller and GamePoint; both vehicles get the
        // same HUD objects, canvases and anim array.
        GamePoint Vehicle(string name, string camera)
        {
            var car = Obj(name, false);
            car.AddComponent<RCC_CarControllerV3>();
            var run = car.AddComponent<GamePoint>();
            (run.Truck, run.rcccam, run.rccanvas, run.anim) = (car, Named(camera), rcc.gameObject, anim);
            (run.RccCanvas, run.EndCanvas, run.mobile) = (rcc, end, mobile);
            (run.LiveText, run.timing, run.ImageSld, run.TextSld) = (live, timing, fill, percent);
            (run.star1, run.star2, run.star3) = (stars[0], stars[1], stars[2]);
            // Named returns the first object of a name in the scene, so a field the first
            // vehicle's Wire created an object for resolves to that same object for the second
            // vehicle and for later scripts.
            Wire(run);
            return run;
        }

        var level = Obj("manage").AddComponent<manage>();
        (level.a, level.b, level.rcc, level.extra) = (Vehicle("prado1", "cam1"), Vehicle("prado2", "cam2"), rcc, extra);
        (level.levels, level.animal, level.animal1) = (Many("levels", 20), Many("animal", 10), Many("animal1", 10));
        Wire(level);
        // When Wire filled prado1, that field holds the vehicle object built by Vehicle under that
        // name, found by name, so the painted body goes under that vehicle.
        Body(level.prado1);

        var finish = Obj("finish").AddComponent<win>();
        (finish.a, finish.b, finish.anim, finish.dumanim) = (level.a, level.b, anim, Many("dumanim", 10));
        Wire(finish);

        var pause = Obj("pause").AddComponent<PauseSetting>();
        (pause.RCCCanvas, pause.pauseCanvas, pause.QuitCanvas) = (rcc, Canvas("pauseCanvas"), Canvas("QuitCanvas"));
        Wire(pause);

        var weather = Obj("weather").AddComponent<raining>();
        (weather.rain1, weather.bounce1) = (Add<ParticleSystem>("rain1"), Add<ParticleSystem>("bounce1"));

        var driver = Obj("driver");
        driver.AddComponent<Animator>();
        driver.AddComponent<movs>();

        var marker = Obj("marker");
        // The marker's road settings: simple material at half opacity.
        marker.AddComponent<MarkerScript>().objectScript = new ObjectScript { materialType = MaterialType.Simple, surfaceOpacity = 0.5f };
        var surface = Obj("surface", true, marker);
        surface.AddComponent<MeshRenderer>();
        surface.AddComponent<SurfaceScript>();

        // Each object is named after its tag, active and given a Collider, as the targets of touch
        // commands.
        foreach (var tag in new[] { "pick", "aim", "Object", "object1", "gameend" }) Obj(tag, true, null, tag);
    }

    /// <summary>
    /// Objects join the loaded scene through the GameObject constructor. SetActive during a build
    /// wakes nothing, as Engine.Load runs Awake once the whole scene exists. A tag also adds a
    /// Collider so touch has one to pass.
    /// </summary>
    static GameObject Obj(string name, bool active = true, GameObject parent = null, string tag = null)
    {
        var o = new GameObject(name);
        o.SetActive(active);
        // A null parent leaves the object at the root.
        o.transform.parent = parent?.transform;
        if (tag != null)
        {
            o.tag = tag;
            o.AddComponent<Collider>();
        }
        return o;
    }

    static T Add<T>(string name, bool active = true, GameObject parent = null) where T : Component, new() => Obj(name, active, parent).AddComponent<T>();

    static Canvas Canvas(string name, bool enabled = false)
    {
        var canvas = Add<Canvas>(name);
        canvas.enabled = enabled;
        return canvas;
    }

    /// <summary>
    /// Many("anim", 3) gives inactive objects named anim[0], anim[1] and anim[2].
    /// </summary>
    static GameObject[] Many(string name, int count) => Enumerable.Range(0, count).Select(i => Obj(name + "[" + i + "]", false)).ToArray();

    /// <summary>The scene's object of that name, or a new one, inactive at first.</summary>
    static GameObject Named(string name) => Engine.objects.FirstOrDefault(o => o.name == name) ?? Obj(name, false);

    /// <summary>Fills each GameObject field still empty with the object named after it.</summary>
    static void Wire(MonoBehaviour script)
    {
        // GetFields sees public instance fields only; fields of other types and fields already set
        // are left alone.
        foreach (var field in script.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject) && f.GetValue(script) == null))
        {
            field.SetValue(script, Named(field.Name));
        }
    }

    /// <summary>A vehicle's painted body, with the colour script.</summary>
    static void Body(GameObject vehicle)
    {
        var body = Obj(vehicle.name + " body", true, vehicle);
        // The renderer copies the array on assignment, so a later change to this array would not
        // reach it.
        body.AddComponent<MeshRenderer>().materials = new[] { new Material { name = "paint" } };
        var colour = body.AddComponent<ClrScriptRange>();
        (colour.TrainBody, colour.red, colour.black) = (body, new Material { name = "red" }, new Material { name = "black" });
    }
}
