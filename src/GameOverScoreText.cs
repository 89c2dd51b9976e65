using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shows the score saved under CURRENT_SCORE_KEY by the finished game.
/// </summary>
public class GameOverScoreText : MonoBehaviour {

    private static Text scoreText;


    public static string CURRENT_SCORE_KEY = "currenttimemodescore";

    // Use this for initialization
    void Start ()
    {
        scoreText = gameObject.GetComponent<Text>();
        scoreText.text = "Score: " + PlayerPrefs.GetInt(CURRENT_SCORE_KEY);
    }

    // Update is called once per frame
    void Update ()
    {

	}
}
