/*
 * Loads a word list from a Resources text asset into a static lookup when the component starts,
 * and answers membership checks from it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GameDictionary : MonoBehaviour
{
    private static Dictionary<string, bool> dictionary;

    // Use this for initialization
    void Start()
    {
        dictionary = new Dictionary<string, bool>();
        TextAsset file = Resources.Load("TextFiles/sowpods") as TextAsset;
        string[] words = file.text.Split('\n');
        for (int i = 0; i < words.Length; i++)
        {
            if (words[i].Length > 0)
            {
                // Drops the last character of each non-empty line before storing it. If two lines
                // give the same result, Add throws ArgumentException.
                dictionary.Add(words[i].Substring(0, words[i].Length - 1), true);
            }
        }
    }

    public static bool isValidWord(string word)
    {
        bool isValid;
        dictionary.TryGetValue(word, out isValid);
        Debug.Log(isValid);
        return isValid;
    }

    // Update is called once per frame
    void Update()
    {

    }

}
