/*
 * Shows the length bonus of the last scored word. Start sets "Length: ", and Score calls the
 * static showLengthBonusText, so "40" shows as "Length: +40".
 */
using UnityEngine;
using UnityEngine.UI;
public class LengthBonusText : MonoBehaviour
{

    private static Text lengthBonusText;
    private static string startingText;

    // Use this for initialization
    void Start()
    {
        startingText = "Length: ";
        lengthBonusText = gameObject.GetComponent<Text>();
        lengthBonusText.text = startingText;
    }

    public static void showLengthBonusText(string bonus)
    {
        lengthBonusText.text = "Length: +" + bonus;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
