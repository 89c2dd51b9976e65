using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shows the chain multiplier, starting at x1.0 before any word is scored.
/// </summary>
public class ComboText : MonoBehaviour
{
    private static Text comboText;
    private static string startingText;

    // Use this for initialization
    void Start()
    {
        startingText = "x1.0";
        comboText = gameObject.GetComponent<Text>();
        comboText.text = startingText;
    }

    public static void updateWordChainText(string chain)
    {
        comboText.text = chain;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
