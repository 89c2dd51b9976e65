using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shows the best saved score on the game over screen; it is 0 if none is stored yet.
/// </summary>
public class GameOverHighScoreText : MonoBehaviour {

    private static Text highScoreText;

    public static string BEST_SCORE_KEY = "besttimemodescore";

    // Use this for initialization
    void Start ()
    {
        highScoreText = gameObject.GetComponent<Text>();
        highScoreText.text = "High Score: " + PlayerPrefs.GetInt(BEST_SCORE_KEY);
    }

    // Update is called once per frame
    void Update ()
    {

	}
}
