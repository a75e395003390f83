using System;
using System.IO;
using System.Linq;
using UnityEngine;

// A game in a fresh data folder: the host builds the scene and the tests drive it with the host's commands.
public class Play
{
    public readonly string Data = Directory.CreateTempSubdirectory().FullName;
    readonly Commands commands = new Commands();

    // saved: what an earlier run did and saved, through Voltron alone.
    public Play(Action<Voltron> saved = null)
    {
        Environment.SetEnvironmentVariable("GAME_DATA", Data);
        if (saved != null)
        {
            Voltron v = LoneVoltron();
            saved(v);
            v.Cyve();
        }
        Scene.Build();
    }

    // A Voltron alone in a scene, woken as the game starts: it loads what the data folder holds.
    public static Voltron LoneVoltron()
    {
        Engine.Reset();
        Voltron.cyber = null;
        Voltron v = new GameObject("Voltron") { tag = "Voltron" }.AddComponent<Voltron>();
        Engine.Load();
        return v;
    }

    public string Do(params string[] lines) => string.Join("\n", lines.Select(commands.Run).Where(s => s.Length > 0));
}
