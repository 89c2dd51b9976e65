/*
 * Countdown clock held in static fields. Start sets 61 seconds, plus 5 when the saved bonus number
 * is 6. Each frame, Update subtracts the frame time, but only while the static updateTime flag is
 * true, and then shows the whole seconds.
 */
using UnityEngine;
using UnityEngine.UI;
public class GameTime : MonoBehaviour
{
    private static Text timeText = null;
    private static float time;
    public static bool updateTime;

    // Use this for initialization
    void Start()
    {
        timeText = gameObject.GetComponent<Text>();
        timeText.text = "TIME: 0";
        // While the clock runs, 61 minus any small frame delta truncates to 60 on the first frame.
        time = 61;

        if (PlayerPrefs.GetInt(StringConstants.BONUS_KEY) == 6)
        {
            time += 5;
        }


    }

    public static void UpdateTime(float deltaTime)
    {
        if (updateTime)
        {
            time -= deltaTime;
        }
    }

    public static void updateGUITime()
    {
        // The (int) cast truncates toward zero, so both 0.9 and -0.5 show as 0.
        timeText.text = "TIME: " + (int)time;
    }

    public static int getTime()
    {
        return (int)time;
    }

    public static void AddTime(int seconds)
    {
        time += seconds;
    }

    // Update is called once per frame
    void Update ()
    {
        UpdateTime(Time.deltaTime);
        updateGUITime();
    }
}
