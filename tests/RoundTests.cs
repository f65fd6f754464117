/*
 * Plays rounds by typing a guess and clicking checkButton, reading the secret from the log and the
 * results from statText and errorText. It covers scoring, rejected input, the thirteen-try loss
 * and practice, and two players with Space and Escape.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class RoundTests : HostTest
{
    /// <summary>
    /// The secret with its first two digits swapped: a wrong guess with two cows, the rest bulls.
    /// </summary>
    private static string Swapped(string secret)
    {
        // For 1234 this gives 2134: the digits are distinct, so the swapped pair count as cows.
        return new string(new[] { secret[1], secret[0] }) + secret.Substring(2);
    }

    [Fact]
    public void RoundIsWonAfterAWrongGuessScoredInBullsAndCows()
    {
        Enter("BStart");
        string secret = Secret();
        Enter(Swapped(secret), "checkButton");
        Assert.Equal(Swapped(secret) + "-Число\n2-Коров\n2-Быков\n", Shown("statText"));
        Enter(secret, "checkButton");
        Assert.StartsWith("Игрок номер 1 : 2 попыток\nПобеду одержал игрок номер 1: 2 попыток\n", Shown("statText"));
    }

    [Fact]
    public void BadInputIsShownAndNotCountedAndALongGuessIsCut()
    {
        Enter("BStart");
        string secret = Secret();
        // Empty, non-digit and short guesses each show errorText, and a valid guess hides it, so
        // three tries count.
        foreach (string bad in new[] { "", "abcd", secret.Substring(0, 3) })
        {
            Enter(bad, "checkButton");
            Assert.Equal("Неверный ввод", Shown("errorText"));
            Enter(Swapped(secret), "checkButton");
            Assert.Null(Shown("errorText"));
        }
        // The field cuts the extra digit and leaves the secret, which wins on the fourth try.
        Enter(secret + "9");
        Assert.Equal(secret, GameObject.Find("IFNumber").GetComponent<InputField>().text);
        Enter("checkButton");
        Assert.StartsWith("Игрок номер 1 : 4 попыток\n", Shown("statText"));
    }

    [Fact]
    public void ThirteenthTryLosesButPracticeClearsItsHistoryAndGoesOn()
    {
        Enter("BStart");
        string wrong = Swapped(Secret());
        for (int tries = 0; tries < 13; tries++)
        {
            Enter(wrong, "checkButton");
        }
        Assert.StartsWith("Игрок номер 1: Проигрыш\n", Shown("statText"));

        // One step down from EASY is PRACTISE, whose three-digit secret gives two cows and one
        // bull; fourteen tries leave just two entries.
        Enter("Escape", "BOptions", "BLDifficulty", "BAccept", "BStart");
        wrong = Swapped(Secret());
        for (int tries = 0; tries < 14; tries++)
        {
            Enter(wrong, "checkButton");
        }
        string entry = wrong + "-Число\n2-Коров\n1-Быков\n";
        Assert.Equal(entry + entry, Shown("statText"));
    }

    [Fact]
    public void TwoPlayersTakeTurnsAreRankedAndSpacePlaysAgainUntilEscape()
    {
        GameEngine.Players = 2;
        Enter("BStart");
        string secret = Secret();
        // Player 1 wins on the second try; player 2 then guesses a new secret at once and ranks
        // first.
        Enter(Swapped(secret), "checkButton", secret, "checkButton");
        Assert.Equal("Игрок номер 1: Победа\n Количество попыток: 2\n", Shown("statText"));
        Enter(Secret(), "checkButton");
        Assert.StartsWith("Игрок номер 1 : 2 попыток\nИгрок номер 2 : 1 попыток\nПобеду одержал игрок номер 2: 1 попыток\n",
            Shown("statText"));

        Enter("Space");
        Assert.Null(Shown("statText"));
        Enter(Secret(), "checkButton");
        Assert.StartsWith("Игрок номер 1: Победа", Shown("statText"));
        Enter("Escape");
        Assert.Equal("MainScreenScene", SceneManager.ActiveScene);
    }
}
