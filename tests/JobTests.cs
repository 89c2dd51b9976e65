/*
 * End-to-end tests that play the game as a user would, through the Play and Player helpers, and
 * check the scenes, texts, sprites and saved prefs that result. xUnit builds a new instance for
 * each test, so the constructor resets shared state before every test. That reset clears
 * PlayerPrefs, routes Console error output into Play.Log, and opens the menu. Log messages are
 * read from Play.Log, and the leaderboard test also captures Console.Out. Tests run one at a time
 * because Play sets the assembly's CollectionBehavior to disable parallelization, and they all
 * share static game state.
 */
using System;
using System.IO;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of DESIGN.md, each played from the example's start.
/// </summary>
public class JobTests
{
    public JobTests()
    {
        // The static Instance property is set to null through reflection, so no signed-in platform
        // carries over from an earlier test; the menu test then expects Start to have created a
        // new, unauthenticated one.
        typeof(PlayGamesPlatform).GetProperty("Instance").SetValue(null, null);
        Play.Fresh();
    }

    [Fact]
    public void StartOpensMenuAndTriesSilentSignIn()
    {
        Assert.Equal("Menu", Engine.SceneName);
        Assert.NotNull(GameObject.Find("BonusesButton"));
        Assert.NotNull(GameObject.Find("HelpButton"));
        Assert.NotNull(GameObject.Find("LeaderboardButton"));
        Assert.NotNull(PlayGamesPlatform.Instance);
        Assert.False(PlayGamesPlatform.Instance.localUser.authenticated);
        // The failure message reaches Play.Log because Fresh redirected Console error output into
        // it before starting the player.
        Assert.Contains("Sign-in failed...", Play.Log.ToString());
    }

    [Fact]
    public void NavigationPressSlideOffAndModes()
    {
        // The Vector3 position converts implicitly to Vector2 here. The press shows the inverted
        // sprite, and releasing far off at (-100, -100) restores it without leaving the menu, so
        // sliding off cancels the click.
        Vector2 help = GameObject.Find("HelpButton").transform.position;
        Engine.Press(help);
        Engine.Frame(Player.FrameTime);
        Assert.Equal("invinfotile", Play.Renderer("HelpButton").sprite.name);
        Engine.Release(new Vector2(-100, -100));
        Player.Wait(0.1f);
        Assert.Equal("infotile", Play.Renderer("HelpButton").sprite.name);
        Assert.Equal("Menu", Engine.SceneName);

        Player.Click("HelpButton");
        Assert.Equal("Help", Engine.SceneName);
        Player.Click("BackButton");
        Assert.Equal("Menu", Engine.SceneName);
        Player.Click("BonusesButton");
        Assert.Equal("BonusesScene", Engine.SceneName);
        // The bonuses screen is expected to set game mode 1, and the game over menu button to put
        // it back to 0.
        Assert.Equal(1, GameMode.getGameMode());
        Player.Click("BackButton");
        Assert.Equal("Menu", Engine.SceneName);
        Player.Load("GameOver");
        Player.Click("MenuButton");
        Assert.Equal("Menu", Engine.SceneName);
        Assert.Equal(0, GameMode.getGameMode());
    }

    [Fact]
    public void LeaderboardSignsInThenReportsBothBests()
    {
        // The two modes' bests get different values so the output shows which key feeds which
        // leaderboard: 40 for tiled and 55 for timed.
        PlayerPrefs.SetInt(TiledGameInstance.BEST_SCORE_KEY, 40);
        PlayerPrefs.SetInt(GameInstance.BEST_SCORE_KEY, 55);
        var shown = new StringWriter();
        var standardOutput = Console.Out;
        // Console.Out is swapped for a StringWriter to read what the leaderboard prints. The
        // finally block restores it, so a failed assertion cannot leave later tests writing into
        // this writer.
        Console.SetOut(shown);
        try
        {
            Player.Click("LeaderboardButton");
            Assert.True(PlayGamesPlatform.Instance.localUser.authenticated);
            Assert.Contains("no scores yet", shown.ToString());
            Player.Click("LeaderboardButton");
            // Output from the first two clicks is cleared, so the assertions below see only what
            // the third click printed.
            shown.GetStringBuilder().Clear();
            Player.Click("LeaderboardButton");
        }
        finally
        {
            Console.SetOut(standardOutput);
        }
        Assert.Contains("TILED_LEADERBOARD_ID: 40", shown.ToString());
        Assert.Contains("TIMED_LEADERBOARD_ID: 55", shown.ToString());
    }

    [Fact]
    public void TimedGamePlaysWordsFromHelpScreenToHome()
    {
        // Seed 23 always deals the hand TARNOME. NewGame empties the bag, brings back the help
        // screen and turns off updateTime before loading.
        Play.NewGame(Scenes.TimedGame, 23);
        Player.Wait(1);
        // The clock reads 61 after a second with the help screen still up, and 59 one second after
        // the screen is dismissed.
        Assert.Equal("TIME: 61", Play.Text("GameTime"));
        Player.Click("HelpScreen");
        Assert.Null(GameObject.Find("HelpScreen"));
        Player.Wait(1);
        Assert.Equal("TIME: 59", Play.Text("GameTime"));
        Assert.Equal("TARNOME", Play.Letters(Play.HandRow));

        Play.Enter("MA");
        Assert.Equal("MA", Play.Letters(Play.WordRow));
        // The first tile in the word row is M. Clicking it sends it back, leaving "A", and reset
        // returns all seven tiles to the hand.
        Player.Click(Play.Tiles(Play.WordRow)[0].name);
        Assert.Equal("A", Play.Letters(Play.WordRow));
        Player.Click("ResetButton");
        Assert.Equal("", Play.Letters(Play.WordRow));
        Assert.Equal(7, Play.Tiles(Play.HandRow).Count);

        Play.Submit("MATE");
        Assert.Equal("Score: 6", Play.Text("ScoreText"));
        // The first valid word raises the combo from x1.0 to x1.1, turns the top row green and
        // logs the valid-word sound.
        Assert.Equal("x1.1", Play.Text("ComboText"));
        Assert.Equal(Color.green, Play.Renderer("TopRow").material.color);
        Assert.Contains("Sound played: Sounds/validword", Play.Log.ToString());
        // The word row keeps the last three letters of MATE, dimmed to a red channel of 0.25. The
        // refilled hand is compared sorted, so only its letters count, not their order.
        Assert.Equal("ATE", Play.Letters(Play.WordRow));
        var kept = Play.Tiles(Play.WordRow);
        Assert.Equal(0.25f, kept[1].GetComponent<SpriteRenderer>().material.color.r);
        Assert.Equal("DGIINOR", string.Concat(Play.Letters(Play.HandRow).OrderBy(letter => letter)));

        Player.Click(kept[1].name);
        // Selecting the kept T and E makes the word TE plus NOR, that is TENOR, and the selected E
        // turns white.
        Player.Click(kept[2].name);
        Assert.Equal(Color.white, kept[2].GetComponent<SpriteRenderer>().material.color);
        Play.Submit("NOR");
        // The score goes from 6 to 31, a gain of 25: 20 length bonus, 0 chain bonus and 5 more.
        // The second valid word in a row shows x1.2.
        Assert.Equal("Score: 31", Play.Text("ScoreText"));
        Assert.Equal("Chain: +0", Play.Text("ComboBonusText"));
        Assert.Equal("Length: +20", Play.Text("LengthBonusText"));
        Assert.Equal("x1.2", Play.Text("ComboText"));

        // G alone is expected to score nothing, reset the combo to x1.0, turn the top row red and
        // still leave seven tiles in hand.
        Play.Submit("G");
        Assert.Equal("Score: 31", Play.Text("ScoreText"));
        Assert.Equal("x1.0", Play.Text("ComboText"));
        Assert.Equal(Color.red, Play.Renderer("TopRow").material.color);
        Assert.Equal(7, Play.Tiles(Play.HandRow).Count);

        Player.Click("HomeButton");
        Assert.Equal("Menu", Engine.SceneName);
    }

    [Fact]
    public void TimedGameRunsOutOfTimeSavesScoresAndOpensGameOver()
    {
        // The best of 3 is below the 6 that MATE scores, so it is replaced, and the total grows
        // from 10 to 16.
        PlayerPrefs.SetInt(GameInstance.BEST_SCORE_KEY, 3);
        PlayerPrefs.SetInt(StringConstants.TOTAL_POINTS_KEY, 10);
        Play.NewGame(Scenes.TimedGame, 23);
        Player.Click("HelpScreen");
        Play.Submit("MATE");
        // Waiting 62 seconds after dismissal runs the clock out.
        Player.Wait(62);
        Assert.Equal("GameOver", Engine.SceneName);
        Assert.Equal(6, PlayerPrefs.GetInt(GameInstance.CURRENT_SCORE_KEY));
        Assert.Equal(6, PlayerPrefs.GetInt(GameInstance.BEST_SCORE_KEY));
        Assert.Equal(16, PlayerPrefs.GetInt(StringConstants.TOTAL_POINTS_KEY));
    }

    [Fact]
    public void TiledGameSpendsSupplyThenFinalWordEndsIt()
    {
        PlayerPrefs.SetInt(StringConstants.TOTAL_POINTS_KEY, 10);
        Play.NewGame(Scenes.TiledGame, 23);
        Assert.Null(GameObject.Find("FinalWordText"));
        Player.Click("HelpScreen");
        Play.Submit("TENOR");
        Assert.Equal("Score: 25", Play.Text("ScoreText"));
        Assert.Equal("TILES LEFT: 18", Play.Text("GameTiles"));
        // Whole hands are submitted until FinalWordText appears. The final score stays 25, so none
        // of these submissions add points.
        while (GameObject.Find("FinalWordText") == null)
        {
            Play.Submit(Play.Letters(Play.HandRow));
        }
        Assert.Equal("TILES LEFT: 0", Play.Text("GameTiles"));
        Assert.Equal("TiledGame", Engine.SceneName);
        // A one-letter final word ends the tiled game. The tiled keys get 25, the total grows from
        // 10 to 35, and the timed current score stays at its default 0.
        Play.Submit(Play.Letters(Play.HandRow).Substring(0, 1));
        Assert.Equal("TiledGameOver", Engine.SceneName);
        Assert.Equal(25, PlayerPrefs.GetInt(StringConstants.CURRENT_TILED_SCORE_KEY));
        Assert.Equal(25, PlayerPrefs.GetInt(StringConstants.BEST_TILED_SCORE_KEY));
        Assert.Equal(35, PlayerPrefs.GetInt(StringConstants.TOTAL_POINTS_KEY));
        Assert.Equal(0, PlayerPrefs.GetInt(GameInstance.CURRENT_SCORE_KEY));
    }

    [Fact]
    public void GameOverScreensShowTheirModesScores()
    {
        // Each mode gets different values so each game over screen is shown reading only its own
        // pair of keys.
        PlayerPrefs.SetInt(GameInstance.CURRENT_SCORE_KEY, 12);
        PlayerPrefs.SetInt(GameInstance.BEST_SCORE_KEY, 30);
        PlayerPrefs.SetInt(StringConstants.CURRENT_TILED_SCORE_KEY, 7);
        PlayerPrefs.SetInt(StringConstants.BEST_TILED_SCORE_KEY, 9);
        Player.Load("TiledGameOver");
        Assert.Equal("Score: 7", Play.Text("GameOverScoreText"));
        Assert.Equal("High Score: 9", Play.Text("GameOverHighScoreText"));
        Player.Load("GameOver");
        Assert.Equal("Score: 12", Play.Text("GameOverScoreText"));
        Assert.Equal("High Score: 30", Play.Text("GameOverHighScoreText"));
    }

    [Fact]
    public void BonusesUnlockWithPointsAndSelectTheActiveOne()
    {
        PlayerPrefs.SetInt(StringConstants.TOTAL_POINTS_KEY, 600);
        // Unlocks are stored as BONUS_PREF_KEY plus the bonus id, and the active bonus id as
        // BONUS_KEY.
        PlayerPrefs.SetInt(StringConstants.BONUS_PREF_KEY + 1, 1);
        PlayerPrefs.SetInt(StringConstants.BONUS_PREF_KEY + 8, 1);
        PlayerPrefs.SetInt(StringConstants.BONUS_KEY, 1);
        Player.Click("BonusesButton");
        Assert.Equal("+1 for each valid word", Play.Text("BonusText"));
        Assert.Equal("Points: 600", Play.Text("TotalPointsText"));
        // Sprite names show state: "invbonusestile" for the active bonus, "bonusestile" for
        // unlocked, "locked" for locked.
        Assert.Equal("invbonusestile", Play.Renderer("WordBonus").sprite.name);
        Assert.Equal("bonusestile", Play.Renderer("WordLengthBonus").sprite.name);
        Assert.Equal("locked", Play.Renderer("FourLengthBonus").sprite.name);

        Player.Click("FourLengthBonus");
        Assert.Equal("+5 for four letter words", Play.Text("BonusText"));
        Assert.Equal("Cost: 500", Play.Text("BonusCostText"));
        Assert.Equal("unlocked", Play.Renderer("SelectBonusButton").sprite.name);
        // A cancelled press on the select button spends nothing and leaves the bonus locked.
        Player.Cancel("SelectBonusButton");
        Assert.Equal("Points: 600", Play.Text("TotalPointsText"));
        Assert.Equal("locked", Play.Renderer("FourLengthBonus").sprite.name);
        Player.Click("SelectBonusButton");
        // A click unlocks the bonus for its cost of 500 (600 down to 100), clears the cost text
        // and makes it active, which stores id 2.
        Assert.Equal("Points: 100", Play.Text("TotalPointsText"));
        Assert.Equal("", Play.Text("BonusCostText"));
        Assert.Equal("invbonusestile", Play.Renderer("FourLengthBonus").sprite.name);
        Assert.Equal("bonusestile", Play.Renderer("WordBonus").sprite.name);
        Assert.Equal(2, PlayerPrefs.GetInt(StringConstants.BONUS_KEY));

        Player.Click("FiveLengthBonus");
        Player.Click("SelectBonusButton");
        // The unlock is refused here: points stay 100, the bonus stays locked and the active id
        // stays 2.
        Assert.Equal("Points: 100", Play.Text("TotalPointsText"));
        Assert.Equal("locked", Play.Renderer("FiveLengthBonus").sprite.name);
        Assert.Equal(2, PlayerPrefs.GetInt(StringConstants.BONUS_KEY));

        Player.Click("WordLengthBonus");
        // An already unlocked bonus shows the "select" sprite, and selecting it only changes the
        // active id, here to 8.
        Assert.Equal("select", Play.Renderer("SelectBonusButton").sprite.name);
        Player.Click("SelectBonusButton");
        Assert.Equal(8, PlayerPrefs.GetInt(StringConstants.BONUS_KEY));
        Assert.Equal("bonusestile", Play.Renderer("FourLengthBonus").sprite.name);
    }

    [Fact]
    public void ActiveBonusAddsToAValidWord()
    {
        PlayerPrefs.SetInt(StringConstants.BONUS_KEY, 3);
        Play.NewGame(Scenes.TimedGame, 23);
        Player.Click("HelpScreen");
        Play.Submit("TENOR");
        // The game is the same as the tiled game where TENOR scored 25. The extra 10 matches bonus
        // 3 on a five-letter word in BonusEffectInBothModes.
        Assert.Equal("Score: 35", Play.Text("ScoreText"));
    }

    [Fact]
    public void DictionaryLoadsTheWordList()
    {
        // Loading the timed scene is expected to load the word list.
        Player.Load(Scenes.TimedGame);
        Assert.True(GameDictionary.isValidWord("AARDVARK"));
        Assert.True(GameDictionary.isValidWord("TENOR"));
        Assert.False(GameDictionary.isValidWord("TENO"));
        Assert.False(GameDictionary.isValidWord("XQZ"));
    }
}
