using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts keep their state in statics, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the console host as the game starts, with one player on the easy level, and reads what it
/// prints, as a player reads the console.
/// </summary>
public abstract class HostTest : IDisposable
{
    private readonly TextWriter console = Console.Out;
    private readonly StringWriter output = new StringWriter();

    protected HostTest()
    {
        Console.SetOut(output);
        GameEngine.Players = 1;
        GameEngine.Difficulty = Enums.DIFFICULTIES.EASY;
        Program.Start();
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    /// <summary>
    /// Enters the lines in turn; false once the game has quit.
    /// </summary>
    protected static bool Enter(params string[] lines)
    {
        return lines.All(Program.Enter);
    }

    /// <summary>
    /// The secret that the log showed last.
    /// </summary>
    protected string Secret()
    {
        return output.ToString().Split('\n').Select(line => line.Trim())
            .Last(line => line.Length > 0 && line.All(char.IsDigit));
    }

    /// <summary>
    /// The text of the label of that name, or null while the label is hidden.
    /// </summary>
    protected static string Shown(string name)
    {
        Text label = GameObject.Find(name).GetComponent<Text>();
        return label.enabled ? label.text : null;
    }
}
