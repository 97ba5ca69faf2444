using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game afresh in this process: every static of the game and the engine back to its first value,
/// then the Player's scene on a new data folder.
/// </summary>
public static class GameFixture
{
    static readonly Assembly game = typeof(MainGame).Assembly;

    public static string Boot(string data = null, string server = null)
    {
        Reset();
        data = data ?? NewFolder();
        Player.Boot(data, server ?? NewFolder());
        Player.Wait(6);
        return data;
    }

    public static string NewFolder()
    {
        string dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    static List<KeyValuePair<FieldInfo, object>> firstValues;

    /// <summary>Puts every static back to the value it had before the first test ran.</summary>
    public static void Reset()
    {
        if (firstValues == null)
        {
            firstValues = new List<KeyValuePair<FieldInfo, object>>();
            foreach (Type t in game.GetTypes())
            {
                if (t.IsGenericTypeDefinition || t.IsInterface) continue;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (f.IsLiteral) continue;
                    object v = f.GetValue(null);
                    firstValues.Add(new KeyValuePair<FieldInfo, object>(f, v is Array a ? a.Clone() : v is System.Collections.ICollection c && !(v is Array) ? c.Cast<object>().ToList() : v));
                }
            }
        }
        foreach (var kv in firstValues)
        {
            FieldInfo f = kv.Key;
            object now = f.GetValue(null);
            object first = kv.Value;
            if (now is Array arr && first is Array saved)
            {
                Array.Copy(saved, arr, Math.Min(saved.Length, arr.Length));
                if (!f.IsInitOnly && arr.Length != saved.Length) f.SetValue(null, saved.Clone());
            }
            else if (now is System.Collections.IList list && first is List<object> items)
            {
                list.Clear();
                foreach (object o in items) list.Add(o);
            }
            else if (now is System.Collections.IDictionary dict && first is List<object> entries)
            {
                dict.Clear();
                foreach (System.Collections.DictionaryEntry e in entries) dict.Add(e.Key, e.Value);
            }
            else if (now != null && now.GetType().GetMethod("Clear", Type.EmptyTypes) != null && first is List<object>)
            {
                now.GetType().GetMethod("Clear", Type.EmptyTypes).Invoke(now, null);
            }
            else if (!f.IsInitOnly)
            {
                f.SetValue(null, Fresh(first));
            }
        }
        foreach (Type t in game.GetTypes())
        {
            Type single = t.IsGenericTypeDefinition ? null : Singleton(t);
            if (single != null) single.GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }
    }

    //a model kept in a static (the server, a logger) starts anew
    static object Fresh(object first)
    {
        if (first == null || first is string || first is Delegate || first.GetType().IsValueType || first is System.Collections.IEnumerable) return first;
        ConstructorInfo c = first.GetType().GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
        return c != null && !(first is UnityEngine.Object) ? c.Invoke(null) : first;
    }

    static Type Singleton(Type t)
    {
        for (Type b = t.BaseType; b != null; b = b.BaseType)
        {
            if (b.IsGenericType && b.GetGenericTypeDefinition() == typeof(Singleton<>)) return b;
        }
        return null;
    }

    /// <summary>Runs Player commands, one a line, and returns what they printed (the messages that popped up too).</summary>
    public static string Play(params string[] commands)
    {
        List<string> output = new List<string>();
        Action<string> old = UnityEngine.Debug.output;
        TextWriter console = Console.Out;
        StringWriter popped = new StringWriter();
        UnityEngine.Debug.output = s => output.Add(s);
        Console.SetOut(popped);
        try
        {
            foreach (string c in commands) output.Add(Player.Run(c));
        }
        finally
        {
            UnityEngine.Debug.output = old;
            Console.SetOut(console);
        }
        output.Add(popped.ToString());
        return string.Join("\n", output);
    }

    /// <summary>Changes the server's file as another device or an operator does while the game runs.</summary>
    public static void EditServer(Action<JsonNode> change)
    {
        string file = Path.Combine(Server.folder, "server.json");
        JsonNode tables = JsonNode.Parse(File.ReadAllText(file));
        change(tables);
        File.WriteAllText(file, tables.ToJsonString());
    }

    public static void NewGame(string data = null, string server = null)
    {
        Boot(data, server);
        Play("click LoginView.OnClickNewGame");
        Assert.Equal(3, MainGame.isGameStart);
    }

    /// <summary>A new game past the guide, with the gold, diamonds, prestige and materials that a long game gathers.</summary>
    public static void RichGame(params int[] materials)
    {
        NewGame();
        Play("click StoryHelps.OnClickSkip");
        Currency.AddGold(10000000);
        Currency.AddGemstone(100000);
        Currency.AddPrestige(1000000);
        foreach (int id in materials) Singleton<BagModel>.Instance.materialBag.AddMaterial(id, 50);
    }

    /// <summary>Builds the weapon shop and forges daggers, each taken to the bag.</summary>
    public static void ForgeDaggers(int n)
    {
        Play("click HomeMapView.OnClickOpenWeaponView", "click Alert.OnClickOk");
        for (int i = 0; i < n; i++)
            Play("click ForgeEquipCell#0.OnClick", "click ForgeView.OnClick", "wait 4", "click ForgingItem#0.OnClick");
        Play("close ForgeView");
    }
}
