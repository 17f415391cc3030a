// The start: does the host's part that Unity does for the scripts. Builds the scenes, runs the
// player loop and turns typed commands into a player's input (see README.md, "Commands").
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        // With no argument the Lobby scene opens. An unknown name gives index -1, and Load then
        // throws. Nothing here catches that, so a bad scene name ends the program before any
        // command is read.
        Open(args.Length > 0 ? args[0] : "Lobby");
        string line;
        // Input stops at end of input or at a line that trims to "quit". Blank lines are skipped,
        // and any command that throws has its message printed, after which the loop goes on.
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            if (line.Trim() != "")
                try { Do(line); }
                catch (Exception e) { Console.WriteLine(e.Message); }
    }

    /// <summary>Loads the scene by name and runs its first frame.</summary>
    public static void Open(string scene)
    {
        // Register clears the scene list before refilling it, so calling Open again does not
        // duplicate entries.
        Scenes.Register();
        // Touches, axes and held keys from an earlier scene are cleared, so the new scene starts
        // with no input.
        Input.touches = new Touch[0];
        Input.axes.Clear();
        Input.keysDown.Clear();
        // A scene's place in Engine.scenes is its build index. Load runs the builder and then
        // Awake and OnEnable, and Frame then runs Start and the first Update.
        Engine.Load(Engine.scenes.FindIndex(s => s.Key == scene));
        Engine.Frame();
    }

    /// <summary>The object of the loaded scene with that name, active or not.</summary>
    public static GameObject Find(string name)
    {
        // Names can repeat, and then the object created first wins. Inactive objects are found
        // too, because Engine.objects holds every object of the loaded scene.
        GameObject go = Engine.objects.Find(o => o.name == name);
        if (go == null) throw new ArgumentException("no object " + name);
        return go;
    }

    public static void Do(string line)
    {
        string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // rest is everything after the command word, so tap and show can take object names that
        // contain spaces.
        string rest = line.Trim().Substring(w[0].Length).Trim();
        float x, y;
        switch (w[0])
        {
            case "send":
                // Everything after the method name is passed as strings, and Engine.Call converts
                // each one to its parameter's type. The message is printed when no script on the
                // object has a method with that name and argument count.
                if (!Engine.Send(Find(w[1]), w[2], w.Skip(3).ToArray<object>()))
                    Console.WriteLine("no " + w[2] + " on " + w[1]);
                Engine.Frame();
                break;
            case "tap":
                Vector3 place;
                // Two numbers are screen coordinates counted from the top, so y is flipped.
                // Otherwise rest names an object, whose collider centre is taken relative to the
                // camera. For example, the Lobby's Shop box at (740, 420, 0) with the camera at
                // (0, 0, -10) gives (740, 420, 10).
                if (w.Length == 3 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                    && float.TryParse(w[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
                    place = new Vector3(x, Screen.height - y, 0);
                else
                {
                    GameObject go = Find(rest);
                    Collider box = go.GetComponent<Collider>();
                    place = go.transform.position + (box != null ? box.center : Vector3.zero) - Camera.main.transform.position;
                }
                // A tap takes two frames, Began and then Ended, at one place with no movement.
                Touch(TouchPhase.Began, place, new Vector2(0, 0));
                Touch(TouchPhase.Ended, place, new Vector2(0, 0));
                break;
            case "swipe":
                Touch(TouchPhase.Moved, new Vector3(Screen.width / 2, Screen.height / 2, 0), new Vector2(Number(w[1]), Number(w[2])));
                break;
            case "key":
                // The key counts as down for exactly one frame. An unknown KeyCode name throws,
                // and Main prints the error.
                Input.keysDown.Add((KeyCode)Enum.Parse(typeof(KeyCode), w[1]));
                Engine.Frame();
                Input.keysDown.Clear();
                break;
            case "axis":
                // The axis keeps its value in later frames until another axis command or Open
                // changes it.
                Input.axes[w[1]] = Number(w[2]);
                Engine.Frame();
                break;
            case "wait":
                // The number of frames is seconds divided by Engine.step, rounded; for example, 1
                // second at 0.02 runs 50 frames.
                Engine.Run(Number(w[1]));
                break;
            case "load":
                Application.LoadLevel(int.Parse(w[1]));
                // Frame loads any level waiting in Engine.pendingLevel before it runs, so this
                // frame belongs to the new scene if LoadLevel queued one.
                Engine.Frame();
                break;
            case "show":
                Console.WriteLine(Show(Find(rest)));
                break;
            case "prefs":
                if (File.Exists(PlayerPrefs.path))
                    foreach (string pref in File.ReadAllLines(PlayerPrefs.path))
                        Console.WriteLine(string.Join(" = ", pref.Split('\t').Where((f, i) => i != 1)));
                break;
            default:
                Console.WriteLine("unknown command: " + w[0]);
                break;
        }
    }

    static float Number(string text)
    {
        // The invariant culture makes "0.5" parse the same whatever the machine's locale. Bad text
        // throws, and Main prints the error.
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    /// <summary>One frame with one finger at that place; Input.mousePosition follows it.</summary>
    static void Touch(TouchPhase phase, Vector3 place, Vector2 delta)
    {
        Input.touches = new[] { new Touch { position = new Vector2(place.x, place.y), deltaPosition = delta, phase = phase } };
        Input.mousePosition = place;
        Engine.Frame();
        // The finger is removed after its single frame, so later frames see no touch;
        // mousePosition stays at the last place.
        Input.touches = new Touch[0];
    }

    static string Show(GameObject go)
    {
        Transform t = go.transform;
        // Each optional part below is added only when the object has that component, so the line
        // shows only what applies.
        string s = go.name + ": active " + go.activeInHierarchy + ", position " + t.position + ", scale " + t.localScale + ", forward " + t.forward;
        if (go.guiText != null) s += ", text \"" + go.guiText.text + "\"";
        if (go.GetComponent<UILabel>() != null) s += ", text \"" + go.GetComponent<UILabel>().text + "\"";
        if (go.animation != null) s += ", clip " + go.animation.playing;
        if (go.GetComponent<Animator>() != null)
            s += ", bools " + string.Join(" ", go.GetComponent<Animator>().bools.Select(b => b.Key + "=" + b.Value));
        if (go.renderer != null)
        {
            Material m = go.renderer.material;
            s += ", colour " + m.color + ", texture " + (m.mainTexture != null ? m.mainTexture.name : "none");
        }
        return s;
    }
}
