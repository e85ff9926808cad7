using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example's scene for each test and keeps what it prints.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly TextWriter _console = Console.Out;
    protected readonly StringWriter output = new StringWriter();
    protected readonly Game game;

    protected GameTest()
    {
        QuestGiver.quest = null;
        Console.SetOut(output);
        game = new Game();
    }

    public void Dispose() => Console.SetOut(_console);

    protected void Run(params string[] commands)
    {
        foreach (string command in commands) game.Run(command);
    }

    protected static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

    /// <summary>
    /// The item standing on a shop spawn point.
    /// </summary>
    protected static Drink Item(string spawnPoint) => GameObject.Find(spawnPoint).transform.GetChild(0).GetComponent<Drink>();

    protected static Vitals vitals => Player.instance.GetComponent<Vitals>();

    protected Drink BuyAndHold(string spawnPoint)
    {
        Drink item = Item(spawnPoint);
        Run("look " + spawnPoint, "press Interaction", "press Action");
        return item;
    }
}
