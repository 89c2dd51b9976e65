/*
 * Runs one timed word round. Start builds a helper GameObject holding the WordRow, PlayerTiles and
 * Score components, and Update routes clicks until the GameTime clock reaches zero.
 * validateAndScoreWord checks the row against GameDictionary, applies the saved bonus, updates
 * score and chain, then clears the row and refills the hand. When time runs out, the score is
 * saved and added to the total points that BonusController.UnlockBonus spends, and the GameOver
 * scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameInstance : MonoBehaviour
{
    GameObject gameInstance;
    public int score;
    public WordRow wordRow;
    public PlayerTiles playerTiles;
    public int chain;
    Score gameScore;
    GameObject HelpScreen;
    GameObject backButton;
    public static readonly string BEST_SCORE_KEY = "besttimemodescore";
    public static readonly string CURRENT_SCORE_KEY = "currenttimemodescore";

    /// <summary>
    /// Static, so it survives scene reloads: once help is dismissed, later rounds hide it in Start
    /// and start the clock at once.
    /// </summary>
    private static bool showHelpScreen = true;

    // Use this for initialization
    void Start()
    {
        gameInstance = new GameObject();
        gameInstance.AddComponent<WordRow>();
        gameInstance.AddComponent<PlayerTiles>();
        gameInstance.AddComponent<Score>();
        gameScore = gameInstance.GetComponent<Score>();
        wordRow = gameInstance.GetComponent<WordRow>();
        playerTiles = gameInstance.GetComponent<PlayerTiles>();
        HelpScreen = GameObject.Find("HelpScreen");
        backButton = GameObject.Find("ResetButton");
        if (!showHelpScreen)
        {
            HelpScreen.SetActive(false);
            if (backButton != null)
            {
                backButton.SetActive(true);
            }
            GameTime.updateTime = true;
        }
    }

    public void resetEnteredTiles()
    {
        Debug.Log("Starting to reset tiles");
        playerTiles.addTile(wordRow.returnTiles());
    }

    /// <summary>
    /// Reads the saved bonus id and returns the bonus value passed to Score.UpdateScore. Length
    /// bonuses 2 to 5 pay only on an exact length match and otherwise fall through to 0. For
    /// example, with id 3 a five-letter word returns FIVE_BONUS and a four-letter word returns 0.
    /// </summary>
    public int ApplyBonusEffect(string word)
    {
        switch (PlayerPrefs.GetInt(StringConstants.BONUS_KEY))
        {
            case 1:
                return 1;
            case 2:
                Debug.Log("Bonus calc:    " + word.Length );
                if(word.Length == 4)
                {
                    return StringConstants.FOUR_BONUS; 
                }
                break;
            case 3:
                if (word.Length == 5)
                {
                    return StringConstants.FIVE_BONUS;
                }
                    break;
            case 4:
                if(word.Length == 6)
                {
                    return StringConstants.SIX_BONUS;
                }
                break;
            case 5:
                if(word.Length == 7)
                {
                    return StringConstants.SEVEN_BONUS;
                }
                break;
            case 6:
                return 0;
            case 7:
                // Extends the clock through GameTime.AddTime(1) for each valid word and adds no
                // score bonus.
                GameTime.AddTime(1);
                return 0;
            case 8:
                return 2;

            default:
                return 0;
        }

        return 0;
    }

    public void GoBackToHome()
    {
        SceneManager.LoadScene(0);
    }

    public void validateAndScoreWord()
    {
        if (wordRow.isScoringButtonEnabled())
        {

            string word = wordRow.getSubmittedWord();
            if (GameDictionary.isValidWord(word))
            {
                AudioHelper.playValidWordSound();
                int bonus = ApplyBonusEffect(word);
                gameScore.UpdateScore(word, bonus);
                gameScore.IncrementWordChain();
                ComboText.updateWordChainText(gameScore.GetChainText());
                TopRow.ChangeToValidWordColor();
            }
            else
            {
                gameScore.ResetWordChain();
                ComboText.updateWordChainText(gameScore.GetChainText());
                TopRow.ChangeToInvalidWordColor();
                AudioHelper.playInvalidWordSound();
            }
            // These resets run for valid and invalid words alike, so every submission empties the
            // row and refills the hand.
            wordRow.resetSelectedSetTiles();
            wordRow.shiftTilesAfterSubmit();
            playerTiles.replenishTiles();
            wordRow.resetNumberOfAddedTiles();
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Because of the else-if chain, the first click while help is showing only dismisses it
        // and starts the clock; that click never reaches a tile.
        if(showHelpScreen && HelpScreen.activeSelf && Input.GetMouseButtonDown(0))
        {
            HelpScreen.SetActive(false);
            if(backButton != null)
            {
                backButton.SetActive(true);
            }
            showHelpScreen = false;
            GameTime.updateTime = true;
        }
        else if (GameTime.getTime() > 0 && Input.GetMouseButtonDown(0))//game should go on only if there is time remaining
        {
            Vector2 clickPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            RaycastHit2D hit = Physics2D.Raycast(clickPoint, Vector2.zero);

            if (hit.collider != null)
            {
                performClickAction(hit.collider.gameObject);
            }

        }
        else if (GameTime.getTime() == 0)
        {
            int score = gameScore.GetScore();
            PlayerPrefs.SetInt(CURRENT_SCORE_KEY, score);
            // Uses >= so a tie still rewrites the best score; 0 is the default when no best score
            // is stored.
            if (score >= PlayerPrefs.GetInt(BEST_SCORE_KEY, 0))
            {
                PlayerPrefs.SetInt(BEST_SCORE_KEY, score);
                Debug.Log(score);
            }
            PlayerPrefs.SetInt(StringConstants.TOTAL_POINTS_KEY, PlayerPrefs.GetInt(StringConstants.TOTAL_POINTS_KEY) + score);
            SceneManager.LoadScene("GameOver");
        }

    }

    void performClickAction(GameObject clickedObject)
    {
        
        if (clickedObject.name.Contains("PlayerTile"))
        {

            
            // The addTile calls sit inside the conditions, so each is tried only when the checks
            // before it pass, and a false result falls through to the next branch. A hand tile
            // moves to the row if the row accepts it. Otherwise an unsubmitted tile is offered
            // back to the hand, then a set tile is selected, then a row tile is returned to the
            // hand.
            if (playerTiles.containsTile(clickedObject) && wordRow.addTile(clickedObject))
            {
                AudioHelper.playAddTileSound();
                playerTiles.removeTileReference(clickedObject);
            }
            else if (!wordRow.containsInSubmittedTiles(clickedObject) && playerTiles.addTile(clickedObject))
            {
                wordRow.removeTileReferenceAndShiftTiles(clickedObject);
            }
            else if (wordRow.containsInSetTiles(clickedObject))
            {
                wordRow.selectTile(clickedObject.name);
            }
            else if (wordRow.containsTile(clickedObject) && playerTiles.addTile(clickedObject))
            {
                wordRow.removeTileReferenceAndShiftTiles(clickedObject);
            }
        }

    }
}
