using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shows the chain bonus of the last word; the static text lets scoring code update it without a
/// reference.
/// </summary>
public class ComboBonusText : MonoBehaviour {

    private static Text comboBonus;
    private static string startingText;

    // Use this for initialization
    void Start ()
    {
        startingText = "Chain: ";
        comboBonus = gameObject.GetComponent<Text>();
        comboBonus.text = startingText;
    }

    /// <summary>
    /// The caller passes just the number; the label and plus sign are added here.
    /// </summary>
    public static void showComboBonusText(string chainBonus)
    {
        comboBonus.text = "Chain: +" + chainBonus;
    }

    // Update is called once per frame
    void Update ()
    {

	}
}
