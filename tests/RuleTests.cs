/*
 * Tests single scoring, bonus, tile and clock rules by calling components in a live game scene,
 * rather than playing whole games. Each test starts from Play.Fresh through the constructor.
 * StartGame opens a seeded scene and dismisses its help screen, and InScene finds the scene's
 * component to call. Several tests set private statics through Play.SetStatic to arrange a bag or
 * supply that normal play would take long to reach.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that the jobs rest on, each in a game scene as the game instance builds it.
/// </summary>
public class RuleTests
{
    /// <summary>
    /// Used to check whether drawn letters are vowels or consonants.
    /// </summary>
    private const string Vowels = "AEIOU";

    public RuleTests()
    {
        Play.Fresh();
    }

    /// <summary>
    /// Returns the first active object's component of type T. First throws
    /// InvalidOperationException when the scene has none.
    /// </summary>
    private static T InScene<T>() where T : Component
    {
        return Engine.ActiveObjects().Select(o => o.GetComponent<T>()).First(c => c != null);
    }

    private static void StartGame(string scene)
    {
        // Seed 23 is the same seed JobTests uses, so the hand is TARNOME.
        Play.NewGame(scene, 23);
        Player.Click("HelpScreen");
    }

    [Fact]
    public void ScoreSumsTileValuesWithRepeatsAndBonusPoints()
    {
        StartGame(Scenes.TimedGame);
        // A generator in the scene fills the bag in its Start, before any refill builds the values.
        Play.SetStatic(typeof(RandomTileGenerator), "tileValues", null);
        new GameObject("RandomTileGenerator").AddComponent<RandomTileGenerator>();
        Player.Wait(Player.FrameTime);
        var score = InScene<Score>();
        // The second argument is added as bonus points. ZZ gives 24, so a repeated letter counts
        // each time (12 per Z), and 24 + 26 + 3 = 53.
        score.UpdateScore("ZZ", 0);
        score.UpdateScore("QUIZ", 3);
        Assert.Equal(24 + 26 + 3, score.GetScore());
        Assert.Equal("Score: 53", Play.Text("ScoreText"));
    }

    [Fact]
    public void ChainBonusRoundsTowardZeroAndChainTextHasOneDecimal()
    {
        StartGame(Scenes.TimedGame);
        var score = InScene<Score>();
        for (int i = 0; i < 3; i++)
        {
            score.IncrementWordChain();
        }
        // With a chain of 3, 15 × 0.3 = 4.5, which truncates to 4. After 7 increments the text
        // shows x1.7, one decimal place.
        Assert.Equal(4, score.getChainBonus(15));
        for (int i = 0; i < 4; i++)
        {
            score.IncrementWordChain();
        }
        Assert.Equal("x1.7", score.GetChainText());
        score.ResetWordChain();
        Assert.Equal(0, score.getChainBonus(15));
        Assert.Equal("x1.0", score.GetChainText());
    }

    /// <summary>
    /// The rows pin the edges: nothing at 4 or 11 letters, 20 at 5 and 150 at 10.
    /// </summary>
    [Theory]
    [InlineData(4, 0)]
    [InlineData(5, 20)]
    [InlineData(10, 150)]
    [InlineData(11, 0)]
    public void LengthBonusEdges(int length, int bonus)
    {
        StartGame(Scenes.TimedGame);
        Assert.Equal(bonus, InScene<Score>().getLengthBonus(new string('A', length)));
    }

    /// <summary>
    /// Each row gives the bonus id, word length and the expected points in timed and then tiled
    /// mode; the two modes agree on every row.
    /// </summary>
    [Theory]
    [InlineData(0, 4, 0, 0)]
    [InlineData(1, 3, 1, 1)]
    [InlineData(2, 4, 5, 5)]
    [InlineData(2, 5, 0, 0)]
    [InlineData(3, 5, 10, 10)]
    [InlineData(4, 6, 30, 30)]
    [InlineData(5, 7, 50, 50)]
    [InlineData(6, 5, 0, 0)]
    [InlineData(7, 5, 0, 0)]
    [InlineData(8, 3, 2, 2)]
    public void BonusEffectInBothModes(int bonus, int length, int timed, int tiled)
    {
        PlayerPrefs.SetInt(StringConstants.BONUS_KEY, bonus);
        string word = new string('A', length);
        StartGame(Scenes.TimedGame);
        // With updateTime off, the clock is expected to change only through bonus 7, which adds
        // one second.
        GameTime.updateTime = false;
        int time = GameTime.getTime();
        Assert.Equal(timed, InScene<GameInstance>().ApplyBonusEffect(word));
        Assert.Equal(bonus == 7 ? time + 1 : time, GameTime.getTime());
        StartGame(Scenes.TiledGame);
        Assert.Equal(tiled, InScene<TiledGameInstance>().ApplyBonusEffect(word));
    }

    [Fact]
    public void BonusCostIsKnownOnlyForBonusIds()
    {
        Assert.Equal("2000", BonusController.GetBonusCost(3));
        // Id 0 has no cost entry, so the lookup throws. Selecting the unknown id 9 gives "None
        // selected".
        Assert.Throws<KeyNotFoundException>(() => BonusController.GetBonusCost(0));
        BonusController.UpdateSelectedBonus(9);
        Assert.Equal("None selected", BonusController.GetBonusText());
    }

    [Fact]
    public void UnlockIsRefusedWithTooFewPointsAndSpendsThemOtherwise()
    {
        PlayerPrefs.SetInt(StringConstants.TOTAL_POINTS_KEY, 499);
        BonusController.UpdateSelectedBonus(4);
        Assert.True(BonusController.IsBonusLocked());
        // Bonus 4 costs exactly 500: at 499 it is refused and nothing is spent, at 500 the total
        // drops to 0.
        Assert.False(BonusController.UnlockBonus());
        Assert.Equal(499, PlayerPrefs.GetInt(StringConstants.TOTAL_POINTS_KEY));
        Assert.True(BonusController.IsBonusLocked());
        PlayerPrefs.SetInt(StringConstants.TOTAL_POINTS_KEY, 500);
        Assert.True(BonusController.UnlockBonus());
        Assert.Equal(0, PlayerPrefs.GetInt(StringConstants.TOTAL_POINTS_KEY));
        Assert.False(BonusController.IsBonusLocked());
        BonusController.SetBonus();
        BonusController.UpdateSelectedBonus(1);
        // The saved text follows the bonus saved by SetBonus (4), not the selection changed to 1
        // afterwards.
        Assert.Equal(StringConstants.SIX_BONUS_TEXT, BonusController.GetSavedBonusText());
    }

    [Fact]
    public void LongWordKeepsItsLastThreeTilesAndDestroysTheRest()
    {
        StartGame(Scenes.TimedGame);
        var row = InScene<GameInstance>().wordRow;
        var hand = Play.Tiles(Play.HandRow);
        Play.Enter(Play.Letters(Play.HandRow));
        Assert.Equal("TARNOME", row.getSubmittedWord());
        row.resetSelectedSetTiles();
        row.shiftTilesAfterSubmit();
        Assert.Equal("OME", Play.Letters(Play.WordRow));
        // Of the seven tiles entered, the last three (OME) stay in the word row and the other four
        // are destroyed, so their references in the earlier list compare equal to null.
        Assert.Equal(4, hand.Count(tile => tile == null));
        Assert.Equal("", row.getSubmittedWord());
    }

    [Fact]
    public void KeptTileSelectionToggles()
    {
        StartGame(Scenes.TimedGame);
        Play.Submit("MATE");
        var kept = Play.Tiles(Play.WordRow);
        Player.Click(kept[0].name);
        Player.Click(kept[2].name);
        // Clicking E twice deselects it, leaving only A submitted. The E is expected to show red
        // 0.22 and the "Sprites/invE" sprite.
        Player.Click(kept[2].name);
        Assert.Equal("A", InScene<GameInstance>().wordRow.getSubmittedWord());
        Assert.Equal(0.22f, kept[2].GetComponent<SpriteRenderer>().material.color.r);
        Assert.Equal("Sprites/invE", kept[2].GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void HandWithoutVowelsDrawsAVowel()
    {
        StartGame(Scenes.TimedGame);
        var hand = InScene<GameInstance>().playerTiles;
        for (int round = 0; round < 8; round++)
        {
            foreach (var tile in hand.tileObjects.ToArray())
            {
                hand.removeTileReference(tile);
            }
            hand.replenishTiles();
            // Each of the eight rounds empties the hand before the refill; the first refilled tile
            // is checked for being a vowel.
            Assert.Contains(WordRow.getTileLetter(hand.tileObjects[0]), Vowels);
        }
    }

    [Fact]
    public void BagHoldsItsLettersThenRefills()
    {
        Player.Load(Scenes.TimedGame);
        Play.SetStatic(typeof(RandomTileGenerator), "tileList", null);
        var letters = new string(Enumerable.Range(0, 180).Select(i => WordRow.getTileLetter(RandomTileGenerator.getTile())[0])
            .OrderBy(letter => letter).ToArray());
        // The ten groups hold 3, 2, 3, 6, 1, 4, 3, 1, 2 and 1 letters at 1, 2, 3, 4, 6, 8, 12, 14,
        // 16 and 20 copies each: 3+4+9+24+6+32+36+14+32+20 = 180, one full bag.
        var counts = "XZQ JK VYW BCMPFH G LSUD NRT O AI E".Split(' ');
        int[] each = { 1, 2, 3, 4, 6, 8, 12, 14, 16, 20 };
        var expected = counts.SelectMany((group, i) => group.SelectMany(letter => Enumerable.Repeat(letter, each[i])));
        Assert.Equal(new string(expected.OrderBy(letter => letter).ToArray()), letters);
        // The 181st draw still returns a tile, so the empty bag refills.
        Assert.NotNull(RandomTileGenerator.getTile());
        Assert.Contains(WordRow.getTileLetter(RandomTileGenerator.GetVowelTile()), Vowels);
        Assert.DoesNotContain(WordRow.getTileLetter(RandomTileGenerator.GetConsonantTile()), Vowels);
    }

    [Fact]
    public void SearchForAVowelOrAConsonantGoesOnInANewBag()
    {
        Player.Load(Scenes.TimedGame);
        // Neither arranged list holds the letter sought, so the vowel, and then the consonant, has
        // to come from beyond that list.
        Play.SetStatic(typeof(RandomTileGenerator), "tileList", new List<string> { "T", "R" });
        Play.SetStatic(typeof(RandomTileGenerator), "numberOfTiles", 178);
        Assert.Contains(WordRow.getTileLetter(RandomTileGenerator.GetVowelTile()), Vowels);
        Play.SetStatic(typeof(RandomTileGenerator), "tileList", new List<string> { "A", "E" });
        Play.SetStatic(typeof(RandomTileGenerator), "numberOfTiles", 178);
        Assert.DoesNotContain(WordRow.getTileLetter(RandomTileGenerator.GetConsonantTile()), Vowels);
    }

    [Fact]
    public void TiledRefillStopsWhenTheSupplyIsSpentThenMarksTheFinalWord()
    {
        StartGame(Scenes.TiledGame);
        var hand = InScene<TiledGameInstance>().playerTiles;
        GameTiles.tilesLeft = 2;
        Play.Enter("TAR");
        // Three tiles left the hand and only 2 remain in supply, so the refill leaves 6 tiles and
        // 0 left. Only the next refill, with nothing to give, sets finalWord.
        hand.replenishTilesForTiledMode();
        Assert.Equal(0, GameTiles.tilesLeft);
        Assert.Equal(6, Play.Tiles(Play.HandRow).Count);
        Assert.False(GameTiles.finalWord);
        hand.replenishTilesForTiledMode();
        Assert.True(GameTiles.finalWord);
        Assert.Equal(6, Play.Tiles(Play.HandRow).Count);
        // finalWord is static and Play.Fresh does not reset it, so it would otherwise carry into
        // later tests.
        GameTiles.finalWord = false;
    }

    [Fact]
    public void ClockRunsFromTheHelpScreenClickAndLongerWithTimeBonus()
    {
        PlayerPrefs.SetInt(StringConstants.BONUS_KEY, 6);
        Play.NewGame(Scenes.TimedGame, 23);
        Player.Wait(1);
        // Bonus 6 shows 66 where the plain timed game showed 61, five seconds more.
        Assert.Equal(66, GameTime.getTime());
        Player.Click("HelpScreen");
        Player.Wait(64.8f);
        Assert.Equal("TimedGame", Engine.SceneName);
        Player.Wait(0.3f);
        // The game ends between 64.8 and 65.1 seconds after the help screen is dismissed.
        Assert.Equal("GameOver", Engine.SceneName);
    }
}
