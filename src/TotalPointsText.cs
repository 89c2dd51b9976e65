/*
 * Shows "Points: " followed by the total saved under TOTAL_POINTS_KEY, with a missing key reading
 * as 0. Start fills the text, and SelectBonusButton calls the static UpdatePointsText after a
 * successful unlock.
 */
using UnityEngine;
using UnityEngine.UI;

public class TotalPointsText : MonoBehaviour {

    private static Text totalPointsText;

    private static string startingText = "Points: ";

    // Use this for initialization
    void Start ()
    {
        totalPointsText = gameObject.GetComponent<Text>();
        totalPointsText.text = startingText + PlayerPrefs.GetInt(StringConstants.TOTAL_POINTS_KEY);

    }

    /// <summary>
    /// Reads PlayerPrefs instead of a cached number, so it shows whatever total was last saved.
    /// </summary>
    public static void UpdatePointsText()
    {
        Debug.Log("Inisde update points:" + PlayerPrefs.GetInt(StringConstants.TOTAL_POINTS_KEY));
        totalPointsText.text = startingText + PlayerPrefs.GetInt(StringConstants.TOTAL_POINTS_KEY);
    }

    // Update is called once per frame
    void Update ()
    {

	}
}
