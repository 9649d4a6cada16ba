// Stand-in for the Unity player: the host that loads the game assembly (Assembly-CSharp), builds each
// scene from its scene table (Scenes/<name>.scene.txt, root objects in the engine stand-in's prefab
// text form), runs frames and replays a person's input.
//   --scene NAME          first scene (SMain)
//   --frames N            frames to run (600), and as many more as the inputs replayed waited for their objects
//   --data DIR            data folder: Resources, PlayerPrefs, persistentDataPath (001_Caltano)
//   --pref Key=Value      a PlayerPrefs entry set before the first scene (an int where it parses)
//   --type PATH=TEXT@F    at frame F, types TEXT into the input field of the object at scene path PATH
//   --click PATH@F        at frame F, clicks the object at scene path PATH as NGUI delivers a click
//                         (a path element Name#N is the N-th shown child of that name, counted from 1, as
//                         in a list of copies: Table/Row(Clone)#2/Day4)
//                         (inputs are replayed in frame order; one whose object is not shown yet waits for it,
//                         and the inputs after it move by as many frames; a run that ends before an input's
//                         object shows fails)
//   --drag X1,Y1:X2,Y2@F  at frame F, a finger (and the left mouse button) presses at screen point X1,Y1,
//                         moves to X2,Y2 over the next DragFrames frames and is lifted there
//   --key KEY@F           at frame F, presses the key (a KeyCode name, e.g. Escape); it is released at F+1
//   --open SCENE@F        at frame F, loads the scene over the running game, as a developer loads one in the
//                         editor (e.g. the dev scene SIpHost, which needs the managers SMain's start makes)
//   --pause F:SECONDS     at frame F, the app goes to the background for SECONDS and comes back: the behaviours
//                         of active objects get OnApplicationPause/OnApplicationFocus as from the Unity player
//   --until EXPR          stops with success once a static member chain holds, e.g.
//                         NContainerLobby.Instance.LoadFinish; running out of frames is then a failure
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

public static class Program
{
    private sealed class Input
    {
        public int Frame;
        public string Path;
        public string Text;
        public Vector2[] Drag;
        public KeyCode Key;
        public string Scene;
        public float Away;
        public bool Replayed;
    }

    private const int DragFrames = 5;

    public static int Main(string[] args)
    {
        string scene = "SMain";
        int frames = 600;
        string data = Directory.Exists("001_Caltano") ? "001_Caltano" : ".";
        string until = null;
        var prefs = new List<string>();
        var inputs = new List<Input>();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            string value = args[i + 1];
            switch (args[i])
            {
                case "--scene": scene = value; break;
                case "--frames": frames = int.Parse(value); break;
                case "--data": data = value; break;
                case "--pref": prefs.Add(value); break;
                case "--until": until = value; break;
                case "--drag":
                    int dragAt = value.LastIndexOf('@');
                    string[] points = value.Substring(0, dragAt).Split(':');
                    inputs.Add(new Input { Frame = int.Parse(value.Substring(dragAt + 1)), Drag = new[] { Point(points[0]), Point(points[1]) } });
                    break;
                case "--key":
                    int keyAt = value.LastIndexOf('@');
                    var key = (KeyCode)Enum.Parse(typeof(KeyCode), value.Substring(0, keyAt));
                    int keyFrame = int.Parse(value.Substring(keyAt + 1));
                    inputs.Add(new Input { Frame = keyFrame, Key = key, Text = "down" });
                    inputs.Add(new Input { Frame = keyFrame + 1, Key = key, Text = "up" });
                    break;
                case "--pause":
                    string[] pause = value.Split(':');
                    inputs.Add(new Input { Frame = int.Parse(pause[0]), Away = float.Parse(pause[1], CultureInfo.InvariantCulture) });
                    break;
                case "--open":
                    int openAt = value.LastIndexOf('@');
                    inputs.Add(new Input { Frame = int.Parse(value.Substring(openAt + 1)), Scene = value.Substring(0, openAt) });
                    break;
                case "--type":
                case "--click":
                    int at = value.LastIndexOf('@');
                    string target = value.Substring(0, at);
                    var input = new Input { Frame = int.Parse(value.Substring(at + 1)), Path = target };
                    if (args[i] == "--type")
                    {
                        int eq = target.IndexOf('=');
                        input.Path = target.Substring(0, eq);
                        input.Text = target.Substring(eq + 1);
                    }
                    inputs.Add(input);
                    break;
                default:
                    Console.Error.WriteLine("Player: unknown option " + args[i]);
                    return 2;
            }
        }
        return Run(scene, frames, data, prefs, inputs, until);
    }

    private static int Run(string scene, int frames, string data, List<string> prefs, List<Input> inputs, string until)
    {
        Assembly game = typeof(NRange).Assembly;
        string sceneFolder = Path.Combine(AppContext.BaseDirectory, "Scenes");
        foreach (string file in Directory.GetFiles(sceneFolder, "*.scene.txt"))
        {
            string text = File.ReadAllText(file);
            PlayerLoop.RegisterScene(Path.GetFileName(file).Replace(".scene.txt", ""), () => BuildScene(text));
        }
        string missing = MissingType(File.ReadAllText(Path.Combine(sceneFolder, scene + ".scene.txt")), game);
        if (missing != null)
        {
            Console.Error.WriteLine("Player: cannot open scene " + scene + ": " + missing + " is not in the build yet "
                + "(README.md lists the files left out and the part each waits for).");
            return 2;
        }
        PlayerLoop.Init(data);
        foreach (string pref in prefs)
        {
            int eq = pref.IndexOf('=');
            string key = pref.Substring(0, eq), value = pref.Substring(eq + 1);
            int number;
            if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                PlayerPrefs.SetInt(key, number);
            else
                PlayerPrefs.SetString(key, value);
        }
        inputs.Sort((a, b) => a.Frame.CompareTo(b.Frame));
        int next = 0, delay = 0, shift = 0, waiting = -1;
        PlayerLoop.LoadScene(scene);
        var clock = System.Diagnostics.Stopwatch.StartNew();
        double late = 0;
        for (int frame = 1; frame <= frames + shift; frame++)
        {
            // Frames run at the player's pace, so game time and the network's time agree; a frame that
            // comes late moves the ones after it, rather than their running at once to catch up.
            double due = frame * PlayerLoop.FrameStep * 1000 + late;
            long now = clock.ElapsedMilliseconds;
            if (due > now) System.Threading.Thread.Sleep((int)(due - now));
            else late = now - frame * PlayerLoop.FrameStep * 1000;
            while (next < inputs.Count && inputs[next].Frame + delay <= frame)
            {
                Input input = inputs[next];
                if (input.Path != null && Find(input.Path) == null)
                {
                    if (waiting != next) Console.WriteLine("Player: waiting for " + input.Path);
                    waiting = next;
                    delay++;
                    break;
                }
                input.Frame = frame;
                input.Replayed = true;
                shift = delay;
                next++;
                if (input.Drag == null) Replay(input, game);
            }
            foreach (Input input in inputs)
                if (input.Drag != null && input.Replayed) Touch(input, frame);
            PlayerLoop.RunFrame();
            UnityEngine.Input.Touches.Clear();
            UnityEngine.Input.MouseButtonsDown.Clear();
            UnityEngine.Input.MouseButtonsUp.Clear();
            UnityEngine.Input.KeysDown.Clear();
            UnityEngine.Input.KeysUp.Clear();
            if (PlayerLoop.Exceptions.Count > 0)
            {
                Console.Error.WriteLine("Player: an exception escaped the game at frame " + frame + ":\n" + PlayerLoop.Exceptions[0]);
                return 1;
            }
            if (until != null && Holds(until, game))
            {
                Console.WriteLine("Player: " + until + " holds at frame " + frame);
                PlayerLoop.Shutdown();
                return 0;
            }
        }
        PlayerLoop.Shutdown();
        if (next < inputs.Count && waiting == next)
        {
            Console.Error.WriteLine("Player: " + inputs[next].Path + " was not shown by the run's last frame");
            return 4;
        }
        if (until != null)
        {
            Console.Error.WriteLine("Player: " + until + " did not hold within " + frames + " frames");
            return 3;
        }
        return 0;
    }

    // A scene file holds root objects, each a block that starts at column 0 with "GameObject".
    private static List<string> Roots(string text)
    {
        var roots = new List<string>();
        foreach (string line in text.Replace("\r", "").Split('\n'))
        {
            if (line.StartsWith("GameObject", StringComparison.Ordinal)) roots.Add("");
            if (roots.Count > 0) roots[roots.Count - 1] += line + "\n";
        }
        return roots;
    }

    private static void BuildScene(string text)
    {
        foreach (string root in Roots(text))
        {
            string name = root.Split('"')[1];
            GameObject live = (GameObject)UnityEngine.Object.Instantiate(PrefabText.Parse(root, name));
            live.name = name;
        }
    }

    private static string MissingType(string text, Assembly game)
    {
        foreach (string line in text.Split('\n'))
        {
            string trimmed = line.Trim();
            if (!trimmed.StartsWith("Component ", StringComparison.Ordinal)) continue;
            string type = trimmed.Substring(10).Split(' ')[0];
            if (PrefabText.FindType(type) == null) return type;
        }
        return null;
    }

    private static Vector2 Point(string text)
    {
        string[] xy = text.Split(',');
        return new Vector2(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
    }

    // A drag's touch for this frame, if the frame is within it: pressed, moving, then lifted.
    private static void Touch(Input drag, int frame)
    {
        int step = frame - drag.Frame;
        if (step < 0 || step > DragFrames + 1) return;
        Vector2 position = Vector2.Lerp(drag.Drag[0], drag.Drag[1], Math.Min(step, DragFrames) / (float)DragFrames);
        TouchPhase phase = step == 0 ? TouchPhase.Began : step > DragFrames ? TouchPhase.Ended : TouchPhase.Moved;
        UnityEngine.Input.Touches.Add(new Touch { fingerId = 0, position = position, phase = phase });
        UnityEngine.Input.mousePosition = new Vector3(position.x, position.y, 0f);
        if (phase == TouchPhase.Began) UnityEngine.Input.MouseButtonsDown.Add(0);
        if (phase == TouchPhase.Ended)
        {
            UnityEngine.Input.MouseButtonsUp.Add(0);
            UnityEngine.Input.MouseButtonsHeld.Remove(0);
        }
        else UnityEngine.Input.MouseButtonsHeld.Add(0);
        if (phase != TouchPhase.Moved) Console.WriteLine("Player: touch " + phase + " at " + position.x + "," + position.y);
    }

    private static void Replay(Input input, Assembly game)
    {
        if (input.Away > 0)
        {
            Console.WriteLine("Player: to the background for " + input.Away + " s");
            PlayerLoop.Background(true, input.Away);
            System.Threading.Thread.Sleep((int)(input.Away * 1000));
            Console.WriteLine("Player: back from the background");
            PlayerLoop.Background(false, input.Away);
            return;
        }
        if (input.Scene != null)
        {
            Application.LoadLevel(input.Scene);
            Console.WriteLine("Player: opened scene " + input.Scene);
            return;
        }
        if (input.Key != KeyCode.None)
        {
            (input.Text == "down" ? UnityEngine.Input.KeysDown : UnityEngine.Input.KeysUp).Add(input.Key);
            Console.WriteLine("Player: key " + input.Key + " " + input.Text);
            return;
        }
        GameObject target = Find(input.Path);
        if (target == null)
        {
            Console.Error.WriteLine("Player: no object at " + input.Path);
            return;
        }
        if (input.Text != null)
        {
            Component field = target.GetComponent(game.GetType("UIInput"));
            field.GetType().GetProperty("value").SetValue(field, input.Text);
            Console.WriteLine("Player: typed '" + input.Text + "' into " + input.Path);
        }
        else
        {
            game.GetType("UICamera").GetMethod("Click", BindingFlags.Public | BindingFlags.Static)
                .Invoke(null, new object[] { target });
            Console.WriteLine("Player: clicked " + input.Path);
        }
    }

    // The shown object at a scene path, as GameObject.Find takes it; from the first element Name#N on, the
    // path is walked down the tree, Name#N being the N-th shown child of that name (from 1), Name the first.
    private static GameObject Find(string path)
    {
        string[] parts = path.Split('/');
        int first = Array.FindIndex(parts, part => part.Contains('#'));
        if (first < 1) return GameObject.Find(path);
        GameObject found = GameObject.Find(string.Join("/", parts, 0, first));
        for (int i = first; i < parts.Length && found != null; i++)
        {
            string[] name = parts[i].Split('#');
            int n = name.Length > 1 ? int.Parse(name[1]) : 1;
            Transform parent = found.transform;
            found = null;
            foreach (Transform child in parent)
                if (child.gameObject.activeInHierarchy && child.gameObject.name == name[0] && --n == 0)
                {
                    found = child.gameObject;
                    break;
                }
        }
        return found;
    }

    // Type.Member.Member...: true when the last value is true, or non-null for other values.
    private static bool Holds(string expression, Assembly game)
    {
        string[] names = expression.Split('.');
        object value = null;
        Type type = game.GetType(names[0]);
        for (int i = 1; i < names.Length && type != null; i++)
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
            PropertyInfo property = type.GetProperty(names[i], flags);
            FieldInfo field = property == null ? type.GetField(names[i], flags) : null;
            if (property == null && field == null) return false;
            value = property != null ? property.GetValue(value) : field.GetValue(value);
            if (value == null) return false;
            type = value.GetType();
        }
        return value is bool ? (bool)value : value != null;
    }
}
