using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the game as a player does, through the example's scenes and commands.
/// </summary>
public static class Play
{
    public const float HandRow = -1.5f;
    public const float WordRow = 3.25f;
    public static readonly StringWriter Log = new StringWriter();

    /// <summary>
    /// Nothing saved, the engine's log captured, the menu open.
    /// </summary>
    public static void Fresh()
    {
        PlayerPrefs.DeleteAll();
        Log.GetStringBuilder().Clear();
        Console.SetError(Log);
        Player.Start();
    }

    /// <summary>
    /// A new bag, the help screen not yet dismissed and a seeded draw, then the scene opens.
    /// </summary>
    public static void NewGame(string scene, int seed)
    {
        SetStatic(typeof(RandomTileGenerator), "tileList", null);
        SetStatic(typeof(GameInstance), "showHelpScreen", true);
        SetStatic(typeof(TiledGameInstance), "showHelpScreen", true);
        GameTime.updateTime = false;
        UnityEngine.Random.InitState(seed);
        Player.Load(scene);
    }

    public static void SetStatic(Type type, string field, object value)
    {
        type.GetField(field, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).SetValue(null, value);
    }

    public static List<GameObject> Tiles(float row)
    {
        return Engine.ActiveObjects().Where(o => o.name.StartsWith("PlayerTile") && o.transform.position.y == row)
            .OrderBy(o => o.transform.position.x).ToList();
    }

    public static string Letters(float row)
    {
        return string.Concat(Tiles(row).Select(global::WordRow.getTileLetter));
    }

    public static void Enter(string word)
    {
        foreach (char letter in word)
        {
            Player.Click(Tiles(HandRow).First(t => global::WordRow.getTileLetter(t) == letter.ToString()).name);
        }
    }

    public static void Submit(string word)
    {
        Enter(word);
        Player.Click("SubmitButton");
    }

    public static string Text(string name)
    {
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    public static SpriteRenderer Renderer(string name)
    {
        return GameObject.Find(name).GetComponent<SpriteRenderer>();
    }
}
