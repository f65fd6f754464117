/*
 * Drives the main menu through the console host: its buttons switch scenes or quit, reloading it
 * keeps one GameEngine, and GameEngine.Number draws secrets whose length grows with the
 * difficulty.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : HostTest
{
    [Fact]
    public void MenuButtonsOpenTheOptionsAndTheGameAndQuit()
    {
        Enter("BOptions");
        Assert.Equal("OptionsScene", SceneManager.ActiveScene);
        Enter("BCancel", "BStart");
        Assert.Equal("GameScene", SceneManager.ActiveScene);
        // Reopens the menu from the game scene so BExit exists to click; Enter returns false once
        // quitting fired.
        Program.Start();
        Assert.False(Enter("BExit"));
    }

    [Fact]
    public void ReloadingTheMenuKeepsTheFirstGameEngineAlone()
    {
        GameEngine first = GameEngine.Instance;
        Enter("BOptions", "BCancel");
        Assert.Same(first, GameEngine.Instance);
        // Each menu load makes a new GameEngine object, yet only one may stay live.
        Assert.Single(GameObject.Live, obj => obj.GetComponent<GameEngine>() != null);
    }

    [Fact]
    public void SecretsHaveDistinctDigitsByDifficultyAndNoLeadingZero()
    {
        // The expected lengths for the listed levels run 3, 4, 5 and 6.
        int length = 3;
        foreach (Enums.DIFFICULTIES difficulty in new[] { Enums.DIFFICULTIES.PRACTISE, Enums.DIFFICULTIES.EASY,
            Enums.DIFFICULTIES.MEDIUM, Enums.DIFFICULTIES.HARD })
        {
            GameEngine.Difficulty = difficulty;
            for (int draw = 0; draw < 200; draw++)
            {
                // A leading 0 would drop out of the number and leave it short.
                string secret = GameEngine.Number.ToString();
                Assert.Equal(length, secret.Length);
                Assert.Equal(length, secret.Distinct().Count());
            }
            length++;
        }
    }
}
