using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shows the running score; the static text lets Score update it without a reference.
/// </summary>
public class ScoreText : MonoBehaviour
{
    private static Text scoreText;
    private static string startingText;

    // Use this for initialization
    void Start()
    {
        startingText = "Score: 0";
        scoreText = gameObject.GetComponent<Text>();
        scoreText.text = startingText;
    }

    public static void updateScoreText(string score)
    {
        scoreText.text = "Score: " + score;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
