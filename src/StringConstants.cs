/*
 * Shared static values used across scenes: the description shown for each bonus, the point values
 * of the four- to seven-letter bonuses, and the PlayerPrefs keys for the chosen bonus, point
 * totals, unlock flags and scores. The fields are plain statics rather than readonly, so any
 * script could reassign them at runtime.
 */
using UnityEngine;
public class StringConstants : MonoBehaviour {

    public static string FOUR_BONUS_TEXT = "+5 for four letter words";
    public static string FIVE_BONUS_TEXT = "+10 for five letter words";
    public static string SIX_BONUS_TEXT = "+30 for six letter words";
    public static string SEVEN_BONUS_TEXT = "+50 for seven letter words";
    public static string TIME_LENGTH_BONUS_TEXT = "+1 second for each valid word";
    public static string TIME_BONUS = "+5 seconds";
    public static string WORD_BONUS = "+1 for each valid word";
    public static string WORD_LENGTH_BONUS = "+2 for each valid word";

    /// <summary>
    /// These numbers match the description texts above (5, 10, 30, 50), so a change to one should
    /// be made in the other as well.
    /// </summary>
    public const int FOUR_BONUS = 5;
    public const int FIVE_BONUS = 10;
    public const int SIX_BONUS = 30;
    public const int SEVEN_BONUS = 50;

    /// <summary>
    /// GameTime and GameTiles read the chosen bonus number from this key: 6 adds 5 seconds and 10
    /// adds 2 tiles.
    /// </summary>
    public static string BONUS_KEY = "BONUS_TILE";
    public static string TOTAL_POINTS_KEY = "TOTAL_POINTS";
    public static string TOTAL_TILES_KEY = "TOTAL_TILES";

    public static string PERWORD_KEY = "PERWORD_BONUS";
    public static string FOURLENGTH_KEY = "FOURLENGTH_BONUS";
    public static string FIVELENGTH_KEY = "FIVELENGTH_BONUS";
    public static string SIXLENGTH_KEY = "SIXLENGTH_BONUS";
    /// <summary>
    /// PlayerPrefs sees only the stored string, not the field name, so changing a value here
    /// orphans data already saved under the old key.
    /// </summary>
    public static string SEVENLENGTH_KEY = "SEVENLENGTH_KEY";
    public static string TIME_KEY = "TIME_KEY";
    public static string TIMELENGTH_KEY = "TIMELENGTH_KEY";
    public static string WORDLENGTH_KEY = "WORDLENGTH_KEY";
    /// <summary>
    /// A bonus's unlock flag is stored under this prefix plus its index, e.g. "BonusN3"; BonusTile
    /// treats 0 or a missing key as locked.
    /// </summary>
    public static string BONUS_PREF_KEY = "BonusN";

    /// <summary>
    /// The timed best is the key GameInstance saves it under; the tiled mode keeps its own keys.
    /// </summary>
    public static string BEST_TIMED_SCORE_KEY = "besttimemodescore";
    /// <summary>
    /// GameOverScoreText and GameOverHighScoreText keep their own fields holding the timed keys, so
    /// renaming a timed key means changing those too.
    /// </summary>
    public static string BEST_TILED_SCORE_KEY = "besttiledmodescore";
    public static string CURRENT_TILED_SCORE_KEY = "currenttiledmodescore";

     // Use this for initialization
     void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
