// The scenes that the engine's editor would hold, built from the project's own classes with the
// object names that the scripts look up: a sprite and a collider on every clickable object, and
// the UI buttons wired to the game instance's methods. Build index 0 is Menu, 1 is Help.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder runs inside Engine.OpenScene after the old scene's objects are gone. Objects join
/// the scene in creation order, so where clickable objects overlap a press hits the one made last,
/// and on the next frame Start runs first on the one made first.
/// </summary>
public static class Scenes
{
    public const string TimedGame = "TimedGame";
    public const string TiledGame = "TiledGame";

    /// <summary>
    /// The call order fixes the build indices: 2 to 6 are BonusesScene, TimedGame, TiledGame,
    /// GameOver and TiledGameOver, and that is what a numeric load command opens. Calling Register
    /// again only replaces the builders and keeps the indices.
    /// </summary>
    public static void Register()
    {
        Engine.AddScene("Menu", Menu);
        Engine.AddScene("Help", Help);
        Engine.AddScene("BonusesScene", Bonuses);
        Engine.AddScene(TimedGame, Timed);
        Engine.AddScene(TiledGame, Tiled);
        Engine.AddScene("GameOver", GameOver);
        Engine.AddScene("TiledGameOver", TiledGameOver);
    }

    /// <summary>
    /// The public GameObject constructor puts the object straight into the open scene.
    /// </summary>
    private static GameObject Add(string name, float x, float y)
    {
        var gameObject = new GameObject(name);
        gameObject.transform.position = new Vector2(x, y);
        return gameObject;
    }

    private static GameObject AddSprite(string name, float x, float y, string sprite, bool clickable = true)
    {
        var gameObject = Add(name, x, y);
        gameObject.AddComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(sprite);
        // Only the collider lets a press or Physics2D.Raycast hit the object, within a 1x1 box
        // around its position. TopRow and HelpScreen pass false, so they never catch a hit.
        if (clickable)
        {
            gameObject.AddComponent<Collider2D>();
        }
        return gameObject;
    }

    private static GameObject AddLabel(string name, float x, float y, string text = "")
    {
        var gameObject = Add(name, x, y);
        gameObject.AddComponent<Text>().text = text;
        return gameObject;
    }

    /// <summary>
    /// A UI button has no collider. A press still finds it because Engine counts buttons, but
    /// Physics2D.Raycast never does, and onClick runs only if the release lands on the same button.
    /// </summary>
    private static void AddButton(string name, float x, float y, Action onClick)
    {
        Add(name, x, y).AddComponent<Button>().onClick = onClick;
    }

    /// <summary>
    /// Camera.main returns the first active object with a Camera, and each scene here makes exactly
    /// one.
    /// </summary>
    private static GameObject AddCamera()
    {
        var camera = Add("Main Camera", 0, 0);
        camera.AddComponent<Camera>();
        return camera;
    }

    private static void Menu()
    {
        AddCamera().AddComponent<MainCameraScript>();
        AddSprite("BonusesButton", 0, 2, "bonusestile").AddComponent<BonusesButton>();
        AddSprite("HelpButton", 0, 0, "infotile").AddComponent<HelpButton>();
        AddSprite("LeaderboardButton", 0, -2, "lbtile2").AddComponent<LeaderboardButton>();
    }

    private static void Help()
    {
        AddCamera();
        AddSprite("BackButton", -7, 4, "backarrow").AddComponent<BackButton>();
    }

    private static void Bonuses()
    {
        AddCamera();
        Add("BonusSceneController", 0, 0).AddComponent<BonusSceneController>();
        AddLabel("BonusText", 0, 4).AddComponent<BonusText>();
        AddLabel("BonusCostText", 0, 3.5f).AddComponent<BonusCostText>();
        AddLabel("TotalPointsText", 0, 5).AddComponent<TotalPointsText>();
        // Tiles are 3 units apart in rows at y 1 and -1, so their 1x1 boxes never overlap and a
        // click at a tile's position hits only that tile.
        AddSprite("WordBonus", -4.5f, 1, "bonusestile").AddComponent<WordBonus>();
        AddSprite("FourLengthBonus", -1.5f, 1, "bonusestile").AddComponent<FourLengthBonus>();
        AddSprite("FiveLengthBonus", 1.5f, 1, "bonusestile").AddComponent<FiveLengthBonus>();
        AddSprite("SixLengthBonus", 4.5f, 1, "bonusestile").AddComponent<SixLengthBonus>();
        AddSprite("SevenLengthBonus", -4.5f, -1, "bonusestile").AddComponent<SevenLengthBonus>();
        AddSprite("TimeBonus", -1.5f, -1, "bonusestile").AddComponent<TimeBonus>();
        AddSprite("TimeLengthBonus", 1.5f, -1, "bonusestile").AddComponent<TimeLengthBonus>();
        AddSprite("WordLengthBonus", 4.5f, -1, "bonusestile").AddComponent<WordLengthBonus>();
        AddSprite("SelectBonusButton", 0, -3, "select").AddComponent<SelectBonusButton>();
        AddSprite("BackButton", -7, 4, "backarrow").AddComponent<BackButton>();
    }

    private static void Timed()
    {
        // It is made before AddPlay, so its Start runs ahead of those of the dictionary, texts,
        // TopRow and AudioHelper on the first frame. The buttons get delegates bound to this same
        // instance.
        var game = Add("GameInstance", 0, 0).AddComponent<GameInstance>();
        AddPlay(game.resetEnteredTiles, game.validateAndScoreWord, game.GoBackToHome);
        AddLabel("GameTime", -7, 5).AddComponent<GameTime>();
    }

    private static void Tiled()
    {
        var game = Add("TiledGameInstance", 0, 0).AddComponent<TiledGameInstance>();
        AddPlay(game.resetEnteredTiles, game.validateAndScoreWord, game.GoBackToHome);
        AddLabel("GameTiles", -7, 5).AddComponent<GameTiles>();
        AddLabel("FinalWordText", 0, 1, "FINAL WORD");
    }

    /// <summary>
    /// What both game scenes hold; the hand and the row are made by the game instance.
    /// </summary>
    private static void AddPlay(Action reset, Action submit, Action home)
    {
        AddCamera();
        Add("GameDictionary", 0, 0).AddComponent<GameDictionary>();
        AddLabel("ScoreText", -3, 5).AddComponent<ScoreText>();
        AddLabel("ComboText", 0, 5).AddComponent<ComboText>();
        AddLabel("ComboBonusText", 3, 5).AddComponent<ComboBonusText>();
        AddLabel("LengthBonusText", 6, 5).AddComponent<LengthBonusText>();
        AddSprite("TopRow", 8.65f, 3.25f, "toprow", false).AddComponent<TopRow>();
        Add("AudioHelper", 0, 0).AddComponent<AudioHelper>();
        AddSprite("HelpScreen", 0, 0, "helpscreen", false);
        AddButton("ResetButton", -5, -4, reset);
        AddButton("SubmitButton", 0, -4, submit);
        AddButton("HomeButton", 5, -4, home);
    }

    private static void GameOver()
    {
        // Both result scenes reuse the same two text scripts and differ only in these static keys,
        // so each builder sets them before the objects exist. They keep their values until the
        // other result scene is built.
        GameOverScoreText.CURRENT_SCORE_KEY = GameInstance.CURRENT_SCORE_KEY;
        GameOverHighScoreText.BEST_SCORE_KEY = GameInstance.BEST_SCORE_KEY;
        AddResults();
    }

    private static void TiledGameOver()
    {
        GameOverScoreText.CURRENT_SCORE_KEY = StringConstants.CURRENT_TILED_SCORE_KEY;
        GameOverHighScoreText.BEST_SCORE_KEY = StringConstants.BEST_TILED_SCORE_KEY;
        AddResults();
    }

    private static void AddResults()
    {
        AddCamera();
        AddLabel("GameOverScoreText", 0, 2).AddComponent<GameOverScoreText>();
        AddLabel("GameOverHighScoreText", 0, 1).AddComponent<GameOverHighScoreText>();
        AddSprite("MenuButton", 0, -2, "menu").AddComponent<MenuButton>();
    }
}
