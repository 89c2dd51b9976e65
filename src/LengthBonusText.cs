using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shows the length bonus of the last scored word.
/// </summary>
public class LengthBonusText : MonoBehaviour
{

    private static Text scoreText;
    private static string startingText;

    // Use this for initialization
    void Start()
    {
        startingText = "Length: ";
        scoreText = gameObject.GetComponent<Text>();
        scoreText.text = startingText;
    }

    public static void showLengthBonusText(string bonus)
    {
        scoreText.text = "Length: +" + bonus;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
