// The host's commands: one line in, what it prints out. Tests drive the same commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public class Commands
{
    /// <summary>
    /// The assembly that declares Voltron; Click looks up component types in it by name, and Enemy
    /// looks up the enemy scripts in it.
    /// </summary>
    static readonly Assembly Game = typeof(Voltron).Assembly;
    /// <summary>
    /// Enemy tests each active object against these names in this order, so several enabled scripts
    /// on one object are listed in this order.
    /// </summary>
    static readonly string[] Enemies = { "Circo", "Striker", "Viro", "Octo", "PythoHead", "Rocket" };

    // Runs one command line; returns what it prints (no trailing newline; empty when it prints nothing).
    public string Run(string line)
    {
        // A null separator splits on any whitespace, and empty entries are dropped, so "  tap   3
        // " becomes ["tap", "3"]; a null line counts as empty.
        string[] w = (line ?? "").Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        // Blank lines and lines starting with # print nothing.
        if (w.Length == 0 || w[0].StartsWith("#")) return "";
        try
        {
            switch (w[0])
            {
                case "wait":
                    // With no argument it runs one frame time; the invariant culture makes "0.5"
                    // parse the same under every locale.
                    Engine.Run(w.Length > 1 ? float.Parse(w[1], CultureInfo.InvariantCulture) : Engine.FrameTime);
                    return "";
                case "tap":
                    int n = w.Length > 1 ? int.Parse(w[1], CultureInfo.InvariantCulture) : 1;
                    for (int i = 0; i < n; i++)
                    {
                        Input.Tap();
                        // Taps are 0.25 s apart and the last is followed by one frame: "tap 3"
                        // runs tap, 0.25 s, tap, 0.25 s, tap, frame. A count of 0 or less does
                        // nothing.
                        if (i < n - 1) Engine.Run(0.25f); else Engine.Frame();
                    }
                    return "";
                case "key":
                    if (w.Length < 2) return "error: key needs a key name, e.g. key K";
                    // The key name is matched case-insensitively; an unknown name throws, and the
                    // catch below reports it.
                    Input.Press((KeyCode)Enum.Parse(typeof(KeyCode), w[1], true));
                    Engine.Frame();
                    return "";
                case "click":
                    // Words after Component.Method become the method's arguments.
                    return w.Length < 2 ? "error: click needs Component.Method" : Click(w[1], w.Skip(2).ToArray());
                case "show":
                    return Show();
                default:
                    return "error: unknown command '" + w[0] + "' (wait S, tap [N], key K, click Component.Method, show)";
            }
        }
        catch (Exception e)
        {
            // MethodInfo.Invoke wraps what the game method throws, so the inner exception is
            // unwrapped to report the game's own error.
            if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            // Newlines are replaced and only the first stack frame is kept, so the error prints as
            // one line.
            return "error: " + e.GetType().Name + ": " + e.Message.Replace('\n', ' ')
                + (e.StackTrace == null ? "" : " at " + e.StackTrace.Split('\n')[0].Trim());
        }
    }

    // The live object carrying the component (active ones first), and one public method on it, then one frame.
    static string Click(string target, string[] args)
    {
        // The last dot splits type from method; dot < 1 rejects both a missing dot (-1) and a
        // leading one (0).
        int dot = target.LastIndexOf('.');
        if (dot < 1) return "error: click needs Component.Method, e.g. click MotherBoard.System_On";
        string typeName = target.Substring(0, dot), methodName = target.Substring(dot + 1);
        // Types match on their simple name; the first Component type with that name wins.
        Type type = Game.GetTypes().FirstOrDefault(t => t.Name == typeName && typeof(Component).IsAssignableFrom(t));
        if (type == null) return "error: no component type " + typeName;
        Component comp = Holder(type);
        if (comp == null) return "error: no object carries " + typeName;
        MethodInfo m = type.GetMethods(BindingFlags.Public | BindingFlags.Instance)
            .FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length == args.Length);
        if (m == null) return "error: " + typeName + " has no public method " + methodName + " with " + args.Length + " arguments";
        // Each argument string is converted to its parameter type with the invariant culture, e.g.
        // "2" for an int or "1.5" for a float.
        object[] values = m.GetParameters().Select((p, i) => Convert.ChangeType(args[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
        m.Invoke(comp, values);
        Engine.Frame();
        return "";
    }

    /// <summary>
    /// Walks Engine.Objects in order and returns the first active holder; failing that, the first
    /// inactive one, or null if none carries the type.
    /// </summary>
    static Component Holder(Type type)
    {
        Component inactive = null;
        foreach (GameObject go in Engine.Objects)
        {
            Component c = go.GetComponent(type);
            if (c == null) continue;
            if (go.activeInHierarchy) return c;
            // ??= keeps the earliest inactive holder and ignores later ones.
            inactive ??= c;
        }
        return inactive;
    }

    static string Show()
    {
        StringBuilder s = new StringBuilder();
        foreach (GameObject go in Engine.Objects)
        {
            if (!go.activeInHierarchy) continue;
            Text t = go.GetComponent<Text>();
            if (t != null && t.enabled) s.AppendLine(Scene.PathOf(go.transform) + ": " + t.text);
        }
        s.AppendLine("time: " + Time.time.ToString("0.00", CultureInfo.InvariantCulture));
        s.AppendLine("life: " + Life());
        s.AppendLine("enemy: " + Enemy());
        s.AppendLine("url: " + (Application.openedURL ?? "-"));
        s.AppendLine("ads: " + Ads());
        s.AppendLine("screenshots: " + (ScreenCapture.written.Count == 0 ? "-" : string.Join(", ", ScreenCapture.written)));
        s.AppendLine("snapshot: " + (AudioMixerSnapshot.active == null ? "-" : AudioMixerSnapshot.active.name));
        // Every AppendLine ends in a newline; trimming matches Run's rule of no trailing newline.
        return s.ToString().TrimEnd('\n', '\r');
    }

    /// <summary>
    /// Reads a field of any visibility, or gives null when the type has no such field.
    /// </summary>
    static object Field(object o, string name) =>
        o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)?.GetValue(o);

    // The droid's life is Droid.cores (private), out of Droid.corelimit (Droid.cs:26-27, 254-255).
    static string Life()
    {
        Droid d = (Droid)Holder(typeof(Droid));
        if (d == null) return "-";
        float cores = (float)Field(d, "cores"), limit = (float)Field(d, "corelimit");
        // "0.##" drops zeros after the point: 3 prints "3", 2.5 prints "2.5".
        return cores.ToString("0.##", CultureInfo.InvariantCulture) + " / " + limit.ToString("0.##", CultureInfo.InvariantCulture)
            + (d.gameObject.activeInHierarchy ? "" : " (droid hidden)");
    }

    static string Enemy()
    {
        List<string> on = new List<string>();
        foreach (GameObject go in Engine.Objects)
        {
            if (!go.activeInHierarchy) continue;
            foreach (string name in Enemies)
            {
                Behaviour b = (Behaviour)go.GetComponent(Game.GetType(name));
                if (b == null || !b.enabled) continue;
                if (b is PythoHead ph)
                {
                    int chip = (int)Field(ph, "chip_type");
                    on.Add(chip == 1 ? "PythoHead (Snake I)" : chip == 2 ? "PythoHead (Snake II)" : "PythoHead (chip " + chip + ")");
                }
                else on.Add(name);
            }
        }
        // "-" stands for no enabled enemy on any active object.
        return on.Count == 0 ? "-" : string.Join(", ", on);
    }

    static string Ads()
    {
        var shown = UnityEngine.Advertisements.Advertisement.shown;
        return shown.Count == 0 ? "-" : string.Join(", ", shown);
    }
}
