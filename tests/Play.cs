using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The tests share the engine's static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game afresh, as the start does, and plays it with the start's commands.</summary>
public abstract class Play : IDisposable
{
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected Play()
    {
        Engine.Reset();
        MainMenu.soundOff = false;
        GameManager.load = false;
        Console.SetOut(output);
        Commands.Start();
    }

    public void Dispose() => Console.SetOut(console);

    protected static void Do(params string[] commands)
    {
        foreach (var c in commands) Commands.Do(c);
    }

    /// <summary>From the main menu into level N, instructions still up.</summary>
    protected static void Level(int n) => Do("click Play", "click Level" + n, "wait 5");

    protected int Count(string printed) => output.ToString().Split('\n').Count(l => l.Contains(printed));
    protected static GameObject Obj(string name) => Engine.Objects.First(g => g.name == name);
    protected static bool Active(string name) => Obj(name).activeInHierarchy;
    protected static bool Banner(string name) => admob.Admob.Instance().Banners.ContainsKey(name);
}
