using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Label for the cost of a locked bonus; it stays empty while the chosen bonus is unlocked.
/// </summary>
public class BonusCostText : MonoBehaviour {

    private static Text costText;
    private static string startingText = string.Empty;

    // Use this for initialization
    void Start()
    {
        costText = gameObject.GetComponent<Text>();
        costText.text = startingText;
    }

    /// <summary>
    /// Throws if Start has not yet assigned costText.
    /// </summary>
    public static void UpdateBonusCostText(string text)
    {
        costText.text = text;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
