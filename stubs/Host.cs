// The host's side of the engine stand-in (not a Unity API): what the Unity player does around the
// scripts. It loads a scene, runs frames, and is the player's hands and eyes through the console
// of DESIGN.md: frames, click, rclick, point, key, scroll, show, quit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>A fresh, empty scene: no objects, assets, input, errors or quit request.</summary>
        public static void Reset()
        {
            Scene.Reset();
            Resources.Clear();
            Input.pointer = null;
            Input.button = -1;
            Input.key = KeyCode.None;
            Input.wheel = 0;
            Application.quitting = false;
            AudioListener.volume = 1f;
            RenderSettings.fogStartDistance = 0;
            RenderSettings.fogEndDistance = 0;
            RenderSettings.fogColor = default;
        }

        /// <summary>While the scene is being built, Main waits for the first frame, as in a loaded scene.</summary>
        public static void BeginScene() => Scene.loading = true;

        public static bool QuitRequested => Application.quitting;
        public static IReadOnlyList<string> Errors => Scene.errors;
        public static int FrameCount => Scene.frame;

        public static void Frames(int n)
        {
            for (int i = 0; i < n && !Application.quitting; i++) Scene.Frame();
        }

        static void Press(Action set)
        {
            set();
            Frames(1);
            Input.button = -1;
            Input.key = KeyCode.None;
            Input.wheel = 0;
        }

        public static void Point(GameObject target) => Input.pointer = target;
        public static void Click(GameObject target, int button = 0) { Input.pointer = target; Press(() => Input.button = button); }
        public static void Key(KeyCode key) => Press(() => Input.key = key);
        public static void Scroll(float amount) => Press(() => Input.wheel = amount);

        /// <summary>Full path of an object from its root.</summary>
        public static string PathOf(Transform t) => t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;

        /// <summary>The active object whose path ends in this one; the last in scene order wins.
        /// PATH#N picks the N-th (from 0) of the active objects that share that path.</summary>
        public static GameObject Find(string path)
        {
            int index = -1, hash = path.LastIndexOf('#');
            if (hash > 0 && int.TryParse(path.Substring(hash + 1), out index)) path = path.Substring(0, hash);
            else index = -1;
            GameObject found = null;
            int n = 0;
            foreach (Transform t in Scene.All())
            {
                if (!t.gameObject.activeInHierarchy) continue;
                string p = PathOf(t);
                if (p != path && !p.EndsWith("/" + path)) continue;
                if (index < 0) found = t.gameObject;
                else if (n++ == index) return t.gameObject;
            }
            return found;
        }

        /// <summary>What is on screen under root (all when null): active texts and textures, in scene
        /// order, leaving out what is hidden, disabled or shrunk to nothing.</summary>
        public static List<string> Show(GameObject root = null)
        {
            var lines = new List<string>();
            IEnumerable<Transform> all = root == null ? Scene.All() : Scene.All().Where(t => Under(t, root.transform));
            foreach (Transform t in all)
            {
                GameObject g = t.gameObject;
                if (!g.activeInHierarchy) continue;
                Renderer r = g.components.OfType<Renderer>().FirstOrDefault();
                if (r != null && !r.enabled) continue;
                // An object shrunk to almost nothing (a closed popup) is not seen.
                Vector3 scale = t.LossyScale;
                if (Math.Abs(scale.x) < 0.01f || Math.Abs(scale.y) < 0.01f) continue;
                TextMesh text = g.components.OfType<TextMesh>().FirstOrDefault();
                if (text != null && text.text != "") lines.Add(PathOf(t) + ": " + text.text.Replace("\n", "\\n"));
                if (r != null && r.material.mainTexture != null) lines.Add(PathOf(t) + " [" + r.material.mainTexture.name + "]");
            }
            return lines;
        }

        static bool Under(Transform t, Transform root)
        {
            for (; t != null; t = t.parent) if (t == root) return true;
            return false;
        }

        /// <summary>Reads console commands, one a line, until the input ends, quit, or the game quits.</summary>
        public static void RunConsole(TextReader input, TextWriter output)
        {
            string line;
            while (!Application.quitting && (line = input.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) continue;
                string arg = words.Length > 1 ? words[1].Trim() : "";
                switch (words[0])
                {
                    case "quit":
                        return;
                    case "frames":
                        if (int.TryParse(arg, out int n)) Frames(n);
                        else output.WriteLine("frames takes a number: " + arg);
                        break;
                    case "click":
                    case "rclick":
                    case "point":
                        GameObject target = Find(arg);
                        if (target == null) { output.WriteLine("no active object: " + arg); break; }
                        if (words[0] == "point") Point(target);
                        else Click(target, words[0] == "click" ? 0 : 1);
                        break;
                    case "key":
                        if (Enum.TryParse(arg, out KeyCode key) && key != KeyCode.None) Key(key);
                        else output.WriteLine("no such key: " + arg);
                        break;
                    case "scroll":
                        if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) Scroll(f);
                        else output.WriteLine("scroll takes a number: " + arg);
                        break;
                    case "show":
                        GameObject part = arg == "" ? null : Find(arg);
                        if (arg != "" && part == null) { output.WriteLine("no active object: " + arg); break; }
                        foreach (string l in Show(part)) output.WriteLine(l);
                        break;
                    default:
                        output.WriteLine("unknown command: " + words[0]);
                        break;
                }
                output.Flush();
            }
        }
    }
}
