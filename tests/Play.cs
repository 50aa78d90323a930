// Starts the game as the example does, in a fresh state, and plays typed commands; the log is kept.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
    static StringWriter ms_log;

    public static string Log => ms_log.ToString();

    /// <summary>
    /// This snapshots every writable static field of the game's assembly. Constants and readonly
    /// fields are left out. Generic definitions are skipped because their fields cannot be read
    /// without type arguments.
    /// </summary>
    static readonly (FieldInfo field, object value)[] ms_statics = typeof(C_GameMananger).Assembly.GetTypes()
        .Where(t => !t.IsGenericTypeDefinition)
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
        .Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToArray();

    // A new launch: the game's statics back to their start values, then scene 0 and its first frame.
    public static void f_Start(params string[] commands)
    {
        // Reference values come back as the same objects, so anything changed inside those objects
        // is not undone.
        foreach ((FieldInfo field, object value) in ms_statics) field.SetValue(null, value);
        ms_log = new StringWriter();
        // The game's output goes to the console, so it lands in this test's log.
        Console.SetOut(ms_log);
        Program.f_Start();
        f_Do(commands);
    }

    public static void f_Do(params string[] commands)
    {
        foreach (string c in commands) Program.f_Command(c);
    }

    // Everything logged since the given point of the log.
    public static string f_Since(int mark) => Log.Substring(mark);

    public static GameObject f_Find(string name) => Host.f_Find(name);

    public static Vector3 f_Pos(string name) => f_Find(name).transform.position;

    /// <summary>
    /// Positions match within 0.02 either way.
    /// </summary>
    public static void f_Near(float expected, float actual) => Assert.InRange(actual, expected - 0.02f, expected + 0.02f);

    public static void f_NoErrors() => Assert.DoesNotContain("Debug.LogException", Log);
}
