// Stand-in for the Unity player: the program's Main. It builds the scene's roots, activates them as Unity
// does, runs frames and plays typed commands from standard input (open, click, type, show, wait, quit).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Player
    {
        public const float FRAME = 0.1f;
        public static GameObject canvas;

        public static int Main(string[] args)
        {
            Boot(args.Length > 0 ? args[0] : "data");
            string line;
            while (!Application.quit && (line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line == "" || line.StartsWith("#")) continue;
                Console.WriteLine("> " + line);
                if (line == "quit") break;
                try { Console.WriteLine(Run(line)); }
                catch (Exception e) { Console.WriteLine("[exception] " + (e is TargetInvocationException && e.InnerException != null ? e.InnerException : e)); }
            }
            return 0;
        }

        /// <summary>Builds the scene with the data folder and runs its first frame.</summary>
        public static void Boot(string dataFolder)
        {
            Application.persistentDataPath = System.IO.Path.GetFullPath(dataFolder);
            Directory.CreateDirectory(Application.persistentDataPath);
            PlayerPrefs.Reload();
            Engine.Started -= ShowMessage;
            Engine.Started += ShowMessage;
            List<GameObject> roots = new List<GameObject>();
            foreach (string sound in new[] { "MusicBase", "SoundBase" })
            {
                GameObject go = new GameObject(sound);
                go.activeSelf = false;
                go.AddComponent(Find(sound));
                roots.Add(go);
            }
            canvas = new GameObject("Canvas");
            canvas.activeSelf = false;
            canvas.AddComponent<RectTransform>();
            foreach (string view in new[] { "TimerView", "MenuView", "TopMemu", "StoryHelps", "SimpleTask", "SystemMessage", "BattleView" })
            {
                GameObject go = new GameObject(view);
                go.activeSelf = false;
                go.transform.SetParent(canvas.transform);
                go.AddComponent(Find(view));
                go.activeSelf = true;
            }
            Component game = canvas.AddComponent(Find("GameView"));
            // what the scene holds beside the scripts' fields: the ad overlay and the prize box view
            ((GameObject)Field(game, "adLayer")).AddComponent(Find("AdLoadAndPlay"));
            ((GameObject)Field(Object(Find("MenuView")), "boxView")).AddComponent(Find("BoxRewardView"));
            foreach (GameObject go in roots) go.SetActive(true);
            canvas.SetActive(true);
            Engine.Frame(FRAME);
        }

        static object Field(object o, string name)
        {
            return o.GetType().GetField(name).GetValue(o);
        }

        static Component Object(Type t)
        {
            return All(t).FirstOrDefault();
        }

        public static Type Find(string name)
        {
            Type t = typeof(Player).Assembly.GetTypes().FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x));
            if (t == null) throw new ArgumentException("no view " + name);
            return t;
        }

        /// <summary>Every instance of that component, active or not, in hierarchy order.</summary>
        public static List<Component> All(Type t)
        {
            List<Component> list = new List<Component>();
            foreach (GameObject go in Engine.roots.ToArray())
                if (go.transform.parent == null) Collect(go, t, list);
            return list;
        }

        static void Collect(GameObject go, Type t, List<Component> list)
        {
            foreach (Component c in go.components) if (t.IsInstanceOfType(c)) list.Add(c);
            foreach (Transform child in go.transform.children.ToArray()) Collect(child.gameObject, t, list);
        }

        static Component Pick(string spec)
        {
            int n = 0, i = spec.IndexOf('#');
            if (i >= 0) { n = int.Parse(spec.Substring(i + 1)); spec = spec.Substring(0, i); }
            List<Component> all = All(Find(spec));
            List<Component> active = all.Where(c => c.gameObject.activeInHierarchy).ToList();
            if (n < active.Count) return active[n];
            if (i < 0 && all.Count > 0) return all[0];
            throw new ArgumentException("no active " + spec + (i >= 0 ? "#" + n : ""));
        }

        /// <summary>Runs one command and returns what it prints.</summary>
        public static string Run(string line)
        {
            string[] parts = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            string cmd = parts[0];
            string rest = line.Substring(cmd.Length).Trim();
            string result;
            switch (cmd)
            {
                case "open": result = Open(rest); break;
                case "click": result = Click(rest); break;
                case "type": result = Type(rest); break;
                case "show": return Show(rest);
                case "wait":
                    Wait(float.Parse(rest, System.Globalization.CultureInfo.InvariantCulture));
                    return "waited " + rest + "s";
                default: return "unknown command " + cmd;
            }
            Engine.Frame(FRAME);
            return result;
        }

        static string Open(string name)
        {
            Type t = Find(name);
            Component c = All(t).FirstOrDefault();
            if (c == null)
            {
                GameObject go = new GameObject(name);
                go.madeByEngine = true;
                go.activeSelf = false;
                go.transform.SetParent(canvas.transform);
                c = go.AddComponent(t);
            }
            List<GameObject> chain = new List<GameObject>();
            for (Transform p = c.transform; p != null; p = p.parent) chain.Insert(0, p.gameObject);
            if (c.gameObject.activeInHierarchy) c.gameObject.SetActive(false);
            foreach (GameObject go in chain) go.SetActive(true);
            c.transform.SetAsLastSibling();
            return "opened " + Path(c.gameObject);
        }

        static string Click(string spec)
        {
            string target = spec.Split(' ')[0];
            string argText = spec.Substring(target.Length).Trim();
            int dot = target.LastIndexOf('.');
            Component c = Pick(target.Substring(0, dot));
            string name = target.Substring(dot + 1);
            string[] args = argText == "" ? new string[0] : argText.Split(' ');
            MethodInfo m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
                .FirstOrDefault(x => x.Name == name && x.GetParameters().Count(p => !p.IsOptional) <= args.Length && x.GetParameters().Length >= args.Length);
            if (m == null) throw new ArgumentException("no public method " + name + " with " + args.Length + " arguments on " + c.GetType().Name);
            ParameterInfo[] ps = m.GetParameters();
            object[] values = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
                values[i] = i < args.Length ? Parse(args[i], ps[i].ParameterType) : ps[i].DefaultValue;
            object r = m.Invoke(c, values);
            return "clicked " + c.GetType().Name + "." + name + (m.ReturnType == typeof(void) ? "" : " = " + r);
        }

        static object Parse(string s, Type t)
        {
            if (t == typeof(string)) return s;
            if (t.IsEnum) return Enum.Parse(t, s);
            return Convert.ChangeType(s, t, System.Globalization.CultureInfo.InvariantCulture);
        }

        static string Type(string spec)
        {
            string target = spec.Split(' ')[0];
            string text = spec.Substring(target.Length).Trim();
            int dot = target.LastIndexOf('.');
            Component c = Pick(target.Substring(0, dot));
            FieldInfo field = c.GetType().GetField(target.Substring(dot + 1));
            object f = field.GetValue(c);
            if (f is InputField input) input.text = text;
            else if (f is Toggle toggle) toggle.isOn = bool.Parse(text);
            else if (field.FieldType.IsEnum || field.FieldType.IsPrimitive || field.FieldType == typeof(string)) field.SetValue(c, Parse(text, field.FieldType));
            else throw new ArgumentException(target + " is no InputField, Toggle or value");
            return "typed " + target + " = " + text;
        }

        public static void Wait(float seconds)
        {
            for (float t = 0; t < seconds - 1e-4f; t += FRAME) Engine.Frame(FRAME);
        }

        /// <summary>A message that pops up is printed when it starts.</summary>
        static void ShowMessage(MonoBehaviour mb)
        {
            if (mb.GetType().Name != "Message") return;
            foreach (Text t in mb.GetComponentsInChildren())
                if (t.text != "") Console.WriteLine("[message] " + t.text);
        }

        static IEnumerable<Text> GetComponentsInChildren(this Component c)
        {
            List<Component> list = new List<Component>();
            Collect(c.gameObject, typeof(Text), list);
            return list.Cast<Text>();
        }

        static string Path(GameObject go)
        {
            return go.transform.parent == null ? go.name : Path(go.transform.parent.gameObject) + "/" + go.name;
        }

        /// <summary>The active objects under a view (or the whole screen) with each Text's text.</summary>
        public static string Show(string name)
        {
            List<string> lines = new List<string>();
            if (name == "")
            {
                foreach (GameObject go in Engine.roots.ToArray())
                    if (go.transform.parent == null && go.activeInHierarchy) Print(go, 0, lines);
            }
            else
            {
                foreach (Component c in All(Find(name)))
                    if (c.gameObject.activeInHierarchy) Print(c.gameObject, 0, lines);
                if (lines.Count == 0) lines.Add(name + " is not on the screen");
            }
            return string.Join("\n", lines);
        }

        static void Print(GameObject go, int depth, List<string> lines)
        {
            if (!go.activeInHierarchy) return;
            List<string> what = new List<string>();
            foreach (Component c in go.components)
            {
                if (c is Text t) { if (t.text != "") what.Add("\"" + t.text.Replace("\n", "\\n") + "\""); }
                else if (c is Button b) what.Add(b.interactable ? "[button]" : "[button off]");
                else if (c is InputField i) what.Add("[input \"" + i.text + "\"]");
                else if (c is Toggle tg) what.Add("[toggle " + (tg.isOn ? "on" : "off") + "]");
                else if (c is MonoBehaviour) what.Add("<" + c.GetType().Name + ">");
            }
            lines.Add(new string(' ', depth * 2) + go.name + (what.Count > 0 ? " " + string.Join(" ", what) : ""));
            foreach (Transform child in go.transform.children.ToArray()) Print(child.gameObject, depth + 1, lines);
        }
    }
}
