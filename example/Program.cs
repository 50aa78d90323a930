// The host's part, as Unity's player: loads scene 0, runs the frames at 1/30 s, and plays the
// mouse from typed commands (world coordinates), one a line, until the end of input:
//   down X Y | move X Y [SECONDS] | up | click X Y | wait SECONDS | look NAME
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    static Vector2 ms_mouse;
    static bool ms_held;

    public static void Main()
    {
        f_Start();
        string line;
        while ((line = Console.ReadLine()) != null) f_Command(line);
    }

    public static void f_Start()
    {
        ms_mouse = new Vector2(0, 0);
        ms_held = false;
        Host.f_Start(id => { SceneZero.f_Build(id); });
        SceneZero.f_Prefabs();
        f_Frames(1);
    }

    public static void f_Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Host.f_Mouse(ms_mouse, ms_held);
            Host.f_Frame();
        }
    }

    public static void f_Wait(float seconds) => f_Frames((int)Math.Round(seconds * 30));

    public static void f_Command(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0 || w[0].StartsWith("#")) return;
        float F(int i) => float.Parse(w[i], CultureInfo.InvariantCulture);
        Console.WriteLine("> " + line.Trim());
        switch (w[0])
        {
            case "down": ms_mouse = new Vector2(F(1), F(2)); ms_held = true; f_Frames(1); break;
            case "up": ms_held = false; f_Frames(1); break;
            case "click": ms_mouse = new Vector2(F(1), F(2)); ms_held = true; f_Frames(1); ms_held = false; f_Frames(1); break;
            case "wait": f_Wait(F(1)); break;
            case "move":
                Vector2 from = ms_mouse, to = new Vector2(F(1), F(2));
                int frames = Math.Max(1, (int)Math.Round((w.Length > 3 ? F(3) : 0) * 30));
                for (int i = 1; i <= frames; i++)
                {
                    ms_mouse = from + (to - from) * ((float)i / frames);
                    f_Frames(1);
                }
                break;
            case "look": Console.WriteLine(f_Look(w[1])); break;
            default: Console.WriteLine("unknown command: " + w[0]); break;
        }
    }

    // The object's active state, world position, scale, sprite, colour alpha, parent and text.
    public static string f_Look(string name)
    {
        GameObject g = Host.f_Find(name);
        if (g == null) return $"{name}: not found";
        SpriteRenderer r = g.GetComponent<SpriteRenderer>();
        TextMesh text = g.GetComponent<TextMesh>();
        return $"{name}: active={g.activeInHierarchy} position={g.transform.position} scale={g.transform.localScale}"
            + (r == null ? "" : $" sprite={(r.enabled ? r.sprite?.name : "hidden")} alpha={r.color.a:0.##}")
            + $" parent={g.transform.parent?.name ?? "-"}" + (text == null ? "" : $" text={text.text}");
    }
}
