/*
 * Keeps the count of tiles left in static fields and shows it as "TILES LEFT: n". Start resets the
 * count to TOTAL_TILES and adds 2 when the saved bonus number is 10. Each frame, Update clamps a
 * negative count to 0, raises wordsExhausted, and redraws the text.
 */
using UnityEngine;
using UnityEngine.UI;
public class GameTiles : MonoBehaviour {

    private static Text tileText;

    public static int tilesLeft;
    public static int TOTAL_TILES = 23;
    public static bool updateTime;
    public static bool wordsExhausted;
    public static bool finalWord;

    // Use this for initialization
    void Start ()
    {
        tileText = gameObject.GetComponent<Text>();
        tilesLeft = TOTAL_TILES;
        // The text is written before the +2 bonus is added, so it shows 23 until the first Update
        // redraws it as 25.
        tileText.text = "TILES LEFT: " + tilesLeft.ToString();
        if (PlayerPrefs.GetInt(StringConstants.BONUS_KEY) == 10)
        {
            tilesLeft += 2;
        }

    }

    public static void updateGUITiles()
    {
        tileText.text = "TILES LEFT: " + tilesLeft.ToString();
    }

    public static int getTiles()
    {
        return tilesLeft;
    }

    /// <summary>
    /// Negative values are accepted; a count that falls below zero is handled in Update.
    /// </summary>
    public static void AddTiles(int tiles)
    {
        tilesLeft += tiles;
    }

    // Update is called once per frame
    void Update ()
    {
        // Example: with 1 tile left, AddTiles(-3) gives -2, which the next Update turns into 0
        // with wordsExhausted set to true.
        if (tilesLeft < 0)
        {
            tilesLeft = 0;
            wordsExhausted = true;
        }
        updateGUITiles();
    }
}
