/*
 * Steps the options scene by its buttons, then checks what Accept or Cancel leaves in GameEngine's
 * statics, what the labels show on reopening, and what the game scene asks for.
 */
using Xunit;

public class OptionsTests : HostTest
{
    [Fact]
    public void AcceptCarriesBothChoicesIntoTheOptionsAndTheGame()
    {
        // From the one player on EASY that HostTest sets, one step up on each gives two players on
        // MEDIUM.
        Enter("BOptions", "BHPlayers", "BHDifficulty", "BAccept");
        Assert.Equal(2, GameEngine.Players);
        Assert.Equal(Enums.DIFFICULTIES.MEDIUM, GameEngine.Difficulty);
        Enter("BOptions");
        Assert.Equal("2", Shown("Players"));
        Assert.Equal("Средний", Shown("Difficulty"));
        Enter("BCancel", "BStart");
        Assert.Equal("Введите 5-х значное число", Shown("infoText"));
        // MEDIUM gives a five-digit secret, the last all-digit line in the log.
        Assert.Equal(5, Secret().Length);
    }

    [Fact]
    public void CancelDropsTheChoices()
    {
        Enter("BOptions", "BHPlayers", "BLDifficulty", "BCancel");
        Assert.Equal(1, GameEngine.Players);
        Assert.Equal(Enums.DIFFICULTIES.EASY, GameEngine.Difficulty);
        Enter("BOptions");
        Assert.Equal("1", Shown("Players"));
        Assert.Equal("Легкий", Shown("Difficulty"));
    }

    [Fact]
    public void PlayersAndDifficultyWrapAroundAtBothEnds()
    {
        Enter("BOptions", "BLPlayers");
        // Players wrap from 1 down to 6 and back up to 1; two steps down from EASY pass PRACTISE
        // and wrap to the last level.
        Assert.Equal("6", Shown("Players"));
        Enter("BHPlayers");
        Assert.Equal("1", Shown("Players"));
        Enter("BLDifficulty", "BLDifficulty");
        Assert.Equal("Трудный", Shown("Difficulty"));
        Enter("BHDifficulty");
        Assert.Equal("Практика", Shown("Difficulty"));
    }
}
