// Stand-in for the Unity player: the program's Main. It builds the scene's roots, activates them as Unity
// does, runs frames and plays typed commands from standard input (open, click, close, type, show, wait, pause, quit).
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
            Boot(args.Length > 0 ? args[0] : "data", args.Length > 1 ? args[1] : "server");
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

        /// <summary>Builds the scene with the data folder (and the server's folder) and runs its first frame.</summary>
        public static void Boot(string dataFolder, string serverFolder = "server")
        {
            global::Server.folder = System.IO.Path.GetFullPath(serverFolder);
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
            canvas.AddComponent(Find("GameView"));
            foreach (string entry in scene)
            {
                string[] w = entry.Split(' ');
                string[] at = w[0].Split('.');
                Component owner = Object(Find(at[0]));
                FieldInfo f = owner.GetType().GetField(at[1]);
                object held = f.GetValue(owner);
                if (w[1] == "=")
                {
                    string[] from = w[2].Split('.');
                    object same = Field(Object(Find(from[0])), from[1]);
                    UnityEngine.Object.DestroyImmediate((GameObject)held);
                    f.SetValue(owner, same is Component c ? c.gameObject : same);
                    continue;
                }
                Component last = held as Component;
                if (held is GameObject go)
                {
                    go.activeSelf = layers.Contains(w[0]);
                    if (go.activeSelf) go.transform.SetParent(canvas.transform);
                }
                foreach (string word in w.Skip(1))
                {
                    string[] value = word.Split('=');
                    if (value.Length == 1) { last = ((GameObject)held).AddComponent(Find(word)); continue; }
                    FieldInfo member = last.GetType().GetField(value[0]);
                    member.SetValue(last, Parse(value[1], member.FieldType));
                }
            }
            foreach (string entry in hidden)
            {
                string[] at = entry.Split('.');
                object held = Field(Object(Find(at[0])), at[1]);
                (held as GameObject ?? ((Component)held).gameObject).activeSelf = false;
            }
            // The bag's tabs: a toggle that shows the material store's grid in place of the gear grid.
            Component bag = Object(Find("BagView"));
            GameObject stuff = (GameObject)Field(Object(Find("MaterialStoreView")), "grid");
            Toggle tab = new GameObject("materialTab").AddComponent<Toggle>();
            tab.transform.SetParent(bag.transform);
            tab.onValueChanged.AddListener(() => { ((GameObject)Field(bag, "grid")).SetActive(!tab.isOn); stuff.SetActive(tab.isOn); });
            stuff.activeSelf = false;
            foreach (GameObject go in roots) go.SetActive(true);
            canvas.SetActive(true);
            Engine.Frame(FRAME);
        }

        /// <summary>
        /// What the scene holds inside the objects that the game's buttons open, hidden until opened (but the layers
        /// below): "owner.field" and the views on that object, each followed by the values that the scene sets on it
        /// ("member=value"); "owner.field member=value" for a part held by a field; "owner.field = owner.field" where
        /// two fields name one object.
        /// </summary>
        static readonly string[] scene =
        {
            "GameView.homeView HomeMapView", "MenuView.homeView = GameView.homeView",
            "MenuView.roleView RoleView", "MenuView.skillView SkillView", "MenuView.equipView BagView MaterialStoreView",
            "MenuView.taskView TaskView", "MenuView.badgeView BadgeBoxView BadgeView", "MenuView.boxView BoxRewardView",
            "StoryHelps.adventrueView = MenuView.adventureStartView", "StoryHelps.roleView = MenuView.roleView",
            "StoryHelps.badgeView = MenuView.badgeView", "StoryHelps.taskView = MenuView.taskView",
            "RoleView.weapon menuType=equip", "RoleView.head type=head menuType=equip", "RoleView.body type=body menuType=equip",
            "RoleView.leg type=leg menuType=equip", "RoleView.hand1 type=hand menuType=equip", "RoleView.hand2 type=hand EquipIndex=2 menuType=equip",
            "RoleView.neck1 type=neck menuType=equip", "RoleView.neck2 type=neck EquipIndex=2 menuType=equip",
            "RoleView.skill1 menuType=equip", "RoleView.skill2 index=1 menuType=equip", "RoleView.skill3 index=2 menuType=equip",
            "RoleView.badge1 menuType=equip", "RoleView.badge2 index=1 menuType=equip", "RoleView.badge3 index=2 menuType=equip",
            "AdventureStartView.adventureMap_1 ExploreMono", "AdventureStartView.towerBtn TowerMapItem", "AdventureStartView.pkBtn PkView",
            "HomeMapView.weaponView ForgeView viewType=weapon", "HomeMapView.armorView ForgeView viewType=armor",
            "HomeMapView.jewelryView ForgeView viewType=jewelry", "HomeMapView.goodsView ForgeView viewType=material",
            "HomeMapView.shopView ShopView Market IdentifyView", "Market.buyTab MarketBuyView", "Market.sellTab MarketSellView", "HomeMapView.taskView OrderView",
            "HomeMapView.magicView RecastItem StrenItem StrenTrans EnchantItem", "HomeMapView.wineShopView HeroShopView HeroCollectionView",
            "HomeMapView.artifactView ArtifactView", "HomeMapView.welView WelView",
            "TopMemu.systemview SystemView", "GameView.currencyView CurrencyView", "GameView.testlogin TestLogin",
            "GameView.adLayer AdLoadAndPlay", "SystemView.vdGiftView VdGiftView", "CurrencyView.vdGiftView VdGiftView",
        };

        /// <summary>The scene's layers under the Canvas, on screen from the start: the adventure map behind the town.</summary>
        static readonly string[] layers = { "AdventureStartView.adventureMap_1", "GameView.homeView", "GameView.adLayer" };

        /// <summary>The scripts' widgets that sit in a view and that no code opens: on screen with their view.</summary>
        internal static readonly string[] parts = { "EquipCell", "SkillCell", "BadgeCell", "HeroStarBar", "HeadList", "HeadCell", "CellShow", "NPCHead", "TabGroup", "TipGemCell", "TipDragonCell", "Progress", "ShowStuff" };

        /// <summary>Widgets that the scene holds inside another of the same view: "widget container".</summary>
        internal static readonly string[] inside = { "strenTxt strenContainer" };

        /// <summary>Bare objects that the scripts only ever show: the scene holds them hidden.</summary>
        static readonly string[] hidden = { "CurrencyView.gmBtn", "LoginView.tranBtn", "LoginView.restartAlert", "SystemView.keyBg", "MenuView.endTips", "HomeMapView.magicPoint", "BattleEnd.overTimeTip" };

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
            List<Component> active = All(Find(spec)).Where(c => c.gameObject.activeInHierarchy).ToList();
            return n < active.Count ? active[n] : null;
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
                case "close":
                    Component view = Pick(rest);
                    if (view == null) return rest + " is not on the screen";
                    view.gameObject.SetActive(false);
                    result = "closed " + Path(view.gameObject);
                    break;
                case "type": result = Type(rest); break;
                case "show": return Show(rest);
                case "pause":
                    // One pause command sends OnApplicationPause(true) and then
                    // OnApplicationPause(false) to the behaviours back to back, with no frame in
                    // between. In Unity the two calls come at separate moments, when the
                    // application loses focus and when it regains it.
                    foreach (bool paused in new[] { true, false })
                        foreach (MonoBehaviour mb in Engine.Behaviours()) Engine.Call(mb, "OnApplicationPause", paused);
                    result = "paused and resumed";
                    break;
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
            if (c == null) return target.Substring(0, dot) + " is not on the screen";
            string name = target.Substring(dot + 1);
            string[] args = argText == "" ? new string[0] : argText.Split(' ');
            if (args.Length == 0 && c.GetType().GetField(name)?.GetValue(c) is Button button)
            {
                if (!button.gameObject.activeInHierarchy || !button.interactable) return target + " is not on the screen or is off";
                button.onClick.Invoke();
                return "pressed " + c.GetType().Name + "." + name;
            }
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
            if (c == null) return target.Substring(0, dot) + " is not on the screen";
            string name = target.Substring(dot + 1);
            object f = c.GetType().GetField(name)?.GetValue(c) ?? c.transform.children.FirstOrDefault(x => x.gameObject.name == name)?.GetComponent<Toggle>();
            if (f is InputField input) input.text = text;
            else if (f is Toggle toggle) { toggle.isOn = bool.Parse(text); toggle.onValueChanged.Invoke(); }
            else throw new ArgumentException(target + " is no InputField or Toggle");
            return "typed " + target + " = " + text;
        }

        public static void Wait(float seconds)
        {
            // Time moves here only in fixed steps of FRAME seconds, so a wait becomes a whole
            // number of frames. For example, 0.34 s gives 3.4, which rounds to 3 frames, and zero
            // or a negative wait runs none. Unity frames have varying lengths instead.
            for (int n = (int)Math.Round(seconds / FRAME); n > 0; n--) Engine.Frame(FRAME);
        }

        /// <summary>A message that pops up is printed when it starts.</summary>
        static void ShowMessage(MonoBehaviour mb)
        {
            if (mb.GetType().Name != "Message") return;
            foreach (Text t in mb.GetComponentsInChildren())
                if (t.text != "") Console.WriteLine("[message] " + t.text);
        }

        /// <summary>
        /// By default, Unity's GetComponentsInChildren leaves out components on inactive objects.
        /// This helper walks every child, active or not, so a message's hidden Text can still be
        /// printed if its text is not empty.
        /// </summary>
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
