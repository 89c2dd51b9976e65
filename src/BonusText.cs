/*
 * Shows the description of the chosen bonus. Start fills the Text with BonusController's saved
 * text, and bonus tiles call the static UpdateBonusText on each click.
 */
using UnityEngine;
using UnityEngine.UI;

public class BonusText : MonoBehaviour {

    private static Text bonusText;
    private static string startingText;

    public BonusText()
    {
    }

    // Use this for initialization
    void Start ()
    {
        startingText = BonusController.GetSavedBonusText();
        bonusText = gameObject.GetComponent<Text>();
        bonusText.text = startingText;
	}

    /// <summary>
    /// Writes to the Text captured in Start, so calls before that Start runs would find it unset.
    /// </summary>
    public static void UpdateBonusText(string text)
    {
        bonusText.text = text;
    }

    // Update is called once per frame
    void Update ()
    {

	}
}
