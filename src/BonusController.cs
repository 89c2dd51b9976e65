/*
 * Tracks which of the eight bonus tiles the player has picked, keeps that pick and each bonus's
 * unlock state in PlayerPrefs, and spends points to unlock bonuses. The static selectedBonus is
 * the working choice that every method here shares. SetBonus copies it into the saved key, and
 * LoadSavedBonus and GetSavedBonusText copy the saved key back into it. The sprite methods switch
 * on ids 1 to 8 to toggle the matching tile's highlight, and GameInstance.ApplyBonusEffect reads
 * the saved id during play.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BonusController : MonoBehaviour
{


    /// <summary>
    /// The integer values 0 to 8 match the ids used by every switch and by bonusCosts, so None is 0
    /// and WordLength is 8.
    /// </summary>
    public enum Bonuses
    {
        None,PerWord,FourLength,FiveLength,SixLength,SevenLength,Time,TimeLength,WordLength

    }

    private string bonus;
    private static int selectedBonus;
    /// <summary>
    /// Point price per bonus id. Id 0 has no entry, so looking it up throws KeyNotFoundException.
    /// </summary>
    public static Dictionary<int, int> bonusCosts = new Dictionary<int, int>()
    {
        {1,100 },{2,500},{3,2000},{4,500},{5,500},{8,2000},{7,1000},{6,1000}
    };
    public static string BONUS_KEY = "BONUS_TILE";
    public static string GetBonusText()
    {
        switch(selectedBonus)
        {
            case 1:
                return StringConstants.WORD_BONUS;
            case 2:
                return StringConstants.FOUR_BONUS_TEXT;
            case 3:
                return StringConstants.FIVE_BONUS_TEXT;
            case 4:
                return StringConstants.SIX_BONUS_TEXT;
            case 5:
                return StringConstants.SEVEN_BONUS_TEXT;
            case 6:
                return StringConstants.TIME_BONUS;
            case 7:
                return StringConstants.TIME_LENGTH_BONUS_TEXT;
            case 8:
                return StringConstants.WORD_LENGTH_BONUS;
            default:
                return "None selected";
        }
    }


    public static void SetBonus()
    {
        
        PlayerPrefs.SetInt(StringConstants.BONUS_KEY, selectedBonus);
       
    }

    /// <summary>
    /// Reads the saved id rather than selectedBonus, so calling it before SetBonus clears the
    /// highlight of the previously saved tile. After SetBonus, the saved id and selectedBonus refer
    /// to the same tile.
    /// </summary>
    public static void DeselectPreviousSprite()
    {
        switch(PlayerPrefs.GetInt(StringConstants.BONUS_KEY))
        {
            
            case 1:
                WordBonus.UpdateSprite(false);
                break;
            case 2:
                FourLengthBonus.UpdateSprite(false);
                break;
            case 3:
                FiveLengthBonus.UpdateSprite(false);
                break;
            case 4:
                SixLengthBonus.UpdateSprite(false);
                break;
            case 5:
                SevenLengthBonus.UpdateSprite(false);
                break;
            case 6:
                TimeBonus.UpdateSprite(false);
                break;
            case 7:
                TimeLengthBonus.UpdateSprite(false);
                break;
            case 8:
                WordLengthBonus.UpdateSprite(false);
                break;
            default:
                break;
        }
    }

    public static void UpdateSelectedBonus(int chosenBonus)
    {
        Debug.Log("Updating Selected bonus to" + chosenBonus);
        selectedBonus = chosenBonus;
    }

    public static void UpdateSelectedBonusSprite()
    {
        Debug.Log("Selected bons sprite update: " + selectedBonus);
        switch (selectedBonus)
        {
            case 1:
                WordBonus.UpdateSprite(true);
                break;
            case 2:
                FourLengthBonus.UpdateSprite(true);
                break;
           case 3:
                FiveLengthBonus.UpdateSprite(true);
                break;
            case 4:
                SixLengthBonus.UpdateSprite(true);
                break;
            case 5:
                SevenLengthBonus.UpdateSprite(true);
                break;
            case 6:
                TimeBonus.UpdateSprite(true);
                break;
            case 7:
                TimeLengthBonus.UpdateSprite(true);
                break;
            case 8:
                WordLengthBonus.UpdateSprite(true);
                break;
            default:
                break;
        }
    }

    public static int GetBonus()
    {
        return PlayerPrefs.GetInt(StringConstants.BONUS_KEY);
    }

    public static void LoadSavedBonus()
    {
        selectedBonus = PlayerPrefs.GetInt(StringConstants.BONUS_KEY);
    }

    /// <summary>
    /// Overwrites selectedBonus with the saved id as a side effect before building the text.
    /// </summary>
    public static string GetSavedBonusText()
    {
        selectedBonus = PlayerPrefs.GetInt(StringConstants.BONUS_KEY);
        return GetBonusText();
    }

    public static string GetBonusCost(int bonusId)
    {
        return System.Convert.ToString(bonusCosts[bonusId]);
    }

    public static bool IsBonusLocked()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so every bonus reads as locked until
        // UnlockBonus stores 1 under its id.
        if(PlayerPrefs.GetInt(StringConstants.BONUS_PREF_KEY + selectedBonus.ToString()) == 0)
        {
            return true;
        }

        return false;
    }

    public static bool UnlockBonus()
    {
        int totalPoints = PlayerPrefs.GetInt(StringConstants.TOTAL_POINTS_KEY);
        
        // Example: with 1200 points, id 3 (cost 2000) returns false and changes nothing, while id
        // 2 (cost 500) leaves 700 points and marks id 2 unlocked.
        if(totalPoints < bonusCosts[selectedBonus])
        {
            return false;
        }

        PlayerPrefs.SetInt(StringConstants.TOTAL_POINTS_KEY, totalPoints - bonusCosts[selectedBonus]);
        PlayerPrefs.SetInt(StringConstants.BONUS_PREF_KEY + selectedBonus.ToString(), 1);
        

        return true; 
    }

    void Start()
    {

    }

    void Update()
    {

    }
}
