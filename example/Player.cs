// The engine's part that a player's hand does: typed commands become presses, releases and frames,
// and the open scene is printed after each command.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Player
{
    public const float FrameTime = 0.02f;
    private static readonly Vector2 offScreen = new Vector2(-100, -100);

    /// <summary>
    /// Opens scene 0 and runs the frame that starts it.
    /// </summary>
    public static void Start()
    {
        Scenes.Register();
        Load("0");
    }

    /// <summary>
    /// Runs one command line; false for quit.
    /// </summary>
    public static bool Run(string line)
    {
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        string argument = words.Length > 1 ? words[1].Trim() : "";
        switch (words.Length > 0 ? words[0] : "")
        {
            case "click":
                Click(argument);
                break;
            case "cancel":
                Cancel(argument);
                break;
            case "wait":
                float seconds;
                if (float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
                {
                    Wait(seconds);
                }
                else
                {
                    Console.WriteLine("wait takes a number of seconds");
                }
                break;
            case "load":
                Load(argument);
                break;
            case "quit":
                return false;
            default:
                Console.WriteLine("Commands: click NAME, cancel NAME, wait SECONDS, load SCENE, quit");
                break;
        }
        return true;
    }

    /// <summary>
    /// Press and release on the named object, then a frame for what that opened.
    /// </summary>
    public static void Click(string name)
    {
        PressAndRelease(name, false);
    }

    /// <summary>
    /// Press on the named object, slide off and release elsewhere.
    /// </summary>
    public static void Cancel(string name)
    {
        PressAndRelease(name, true);
    }

    private static void PressAndRelease(string name, bool slideOff)
    {
        var target = GameObject.Find(name);
        if (target == null)
        {
            Console.WriteLine("No active object is named " + name);
            return;
        }
        Vector2 point = target.transform.position;
        Engine.Press(point);
        Engine.Frame(FrameTime);
        Engine.Release(slideOff ? offScreen : point);
        Engine.Frame(FrameTime);
        Engine.Frame(FrameTime);
    }

    public static void Wait(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / FrameTime); i++)
        {
            Engine.Frame(FrameTime);
        }
    }

    /// <summary>
    /// Opens a scene by name or build index: the load takes effect at the end of one frame and
    /// the next starts the scene.
    /// </summary>
    public static void Load(string scene)
    {
        int index;
        if (int.TryParse(scene, out index))
        {
            SceneManager.LoadScene(index);
        }
        else
        {
            SceneManager.LoadScene(scene);
        }
        Engine.Frame(FrameTime);
        Engine.Frame(FrameTime);
    }

    /// <summary>
    /// Each active object of the open scene: name, position, sprite, colour where not white, text.
    /// </summary>
    public static string Describe()
    {
        var description = new StringBuilder("Scene " + Engine.SceneName + "\n");
        foreach (var gameObject in Engine.ActiveObjects())
        {
            var position = gameObject.transform.position;
            description.Append("  " + gameObject.name + " (" + Number(position.x) + ", " + Number(position.y) + ")");
            var renderer = gameObject.GetComponent<SpriteRenderer>();
            if (renderer != null && renderer.sprite != null)
            {
                description.Append(" sprite " + renderer.sprite.name);
                var colour = renderer.material.color;
                if (colour.r != 1 || colour.g != 1 || colour.b != 1)
                {
                    description.Append(" colour (" + Number(colour.r) + ", " + Number(colour.g) + ", " + Number(colour.b) + ")");
                }
            }
            var text = gameObject.GetComponent<Text>();
            if (text != null)
            {
                description.Append(" \"" + text.text + "\"");
            }
            description.Append("\n");
        }
        return description.ToString();
    }

    private static string Number(float value)
    {
        return value.ToString("0.##", CultureInfo.InvariantCulture);
    }
}
