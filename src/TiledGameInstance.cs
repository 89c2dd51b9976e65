/*
 * Runs a tiled-mode round. Start builds a new object carrying the word row, the rack and the
 * score, and finds the help screen, reset button and final-word label in the scene. Each frame,
 * Update first lets a click hide the help screen, then turns clicks into tile moves. Once
 * GameTiles.finalWord is raised, it saves the score and loads the game-over scene.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;

public class TiledGameInstance : MonoBehaviour {


    private GameObject gameInstance;
    public int score;
    private GameObject HelpS;
    public WordRow wordRow;
	public PlayerTiles playerTiles;
	public int chain;
    public static string BEST_SCORE_KEY = StringConstants.BEST_TILED_SCORE_KEY;
    public static string CURRENT_SCORE_KEY = StringConstants.CURRENT_TILED_SCORE_KEY;
    private Score gameScore;
    /// <summary>
    /// Static, so once dismissed, the help screen stays hidden on later loads of this scene in the
    /// same run.
    /// </summary>
    private static bool showHelpScreen = true;
    private GameObject HelpScreen;
    private GameObject backButton;
    private GameObject finalWordText;


	// Use this for initialization
	void Start () {
        gameInstance = new GameObject();
        gameInstance.AddComponent<WordRow>();
        gameInstance.AddComponent<PlayerTiles>();
        gameInstance.AddComponent<Score>();

        gameScore = gameInstance.GetComponent<Score>();
        wordRow = gameInstance.GetComponent<WordRow>();
        playerTiles = gameInstance.GetComponent<PlayerTiles>();
        HelpScreen = GameObject.Find("HelpScreen");
        backButton = GameObject.Find("ResetButton");
        finalWordText = GameObject.Find("FinalWordText");
        // GameObject.Find returns only active objects, so each object is found before it is
        // hidden.
        finalWordText.SetActive(false);
        if(!showHelpScreen){
            HelpScreen.SetActive(false);
            if(backButton != null){
                backButton.SetActive(true);
            }
        }
    }



    public void resetEnteredTiles(){
        Debug.Log("Starting to reset tiles");
        playerTiles.addTile(wordRow.returnTiles());
    }



    public int ApplyBonusEffect(string word)
    {
        // GetInt gives 0 for an unset key, which falls to the default case. Example: bonus 3 with
        // a five-letter word returns FIVE_BONUS, while a six-letter word leaves the switch and
        // returns 0. Bonus 1 gives 1, bonus 8 gives 2, and 6 or 7 give 0.
        var curBonus = PlayerPrefs.GetInt(StringConstants.BONUS_KEY);
        Debug.Log("###Selected bonus is: " + curBonus);

        switch (curBonus)
        {
            case 1:
                return 1;
            case 2:
                Debug.Log("Bonus calc:    " + word.Length);
                if (word.Length == 4)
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
                if (word.Length == 6)
                {
                    return StringConstants.SIX_BONUS;
                }

                break;
            case 5:
                if (word.Length == 7)
                {
                    return StringConstants.SEVEN_BONUS;
                }
                break;
            case 6:
                return 0;
            case 8:
                return 2;
            default:
                return 0;
        }

        return 0;
    }


    public void GoBackToHome(){
       SceneManager.LoadScene(0);
    }


	public void validateAndScoreWord(){
        // Nothing happens until at least one tile has been added since the last submit.
        if(wordRow.isScoringButtonEnabled()){
            string word = wordRow.getSubmittedWord();
            if(GameDictionary.isValidWord(word)){

                int bonus = ApplyBonusEffect(word);
                gameScore.UpdateScore(word, bonus);
                gameScore.IncrementWordChain();
                ComboText.updateWordChainText(gameScore.GetChainText());
                TopRow.ChangeToValidWordColor();
                AudioHelper.playValidWordSound();
            }else{
                gameScore.ResetWordChain();
                ComboText.updateWordChainText(gameScore.GetChainText());
                TopRow.ChangeToInvalidWordColor();
                AudioHelper.playInvalidWordSound();
            }
            // These steps run for valid and invalid words alike. The row shifts so its last three
            // letters become set tiles, and the rack refills, which may raise finalWord. The added
            // count is zeroed last, so returnTiles cannot pull those set tiles back.
            wordRow.resetSelectedSetTiles();
            wordRow.shiftTilesAfterSubmit();
            playerTiles.replenishTilesForTiledMode();
            wordRow.resetNumberOfAddedTiles();
        }
	}

    // Update is called once per frame
    void Update()
    {
        // The label shows once the supply is spent. The round ends at the next submit, whose rack
        // refill raises finalWord.
        if(GameTiles.tilesLeft <=0 && !finalWordText.activeSelf){
            finalWordText.SetActive(true);
        }
       
        // Hiding the help screen comes first, so the click that hides it never reaches a tile.
        if(showHelpScreen && HelpScreen.activeSelf && Input.GetMouseButtonDown(0)){
            HelpScreen.SetActive(false);
            if(backButton != null){
                backButton.SetActive(true);
            }
            showHelpScreen = false;
        }else if(!GameTiles.finalWord && Input.GetMouseButtonDown(0)){
            Vector2 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);  
            // A zero-direction 2D raycast returns the collider under the clicked world point.
            RaycastHit2D hit = Physics2D.Raycast(mousePosition, Vector2.zero);
            if(hit.collider != null ){
                performClickAction(hit.collider.gameObject);
            }
            
            }else if(GameTiles.finalWord){
            // No click is needed here. On the frame after finalWord is raised, this saves the
            // score, replaces the best when equal or higher, adds the score to the running total,
            // and clears the static GameTiles flags before the next scene loads.
            int score = gameScore.GetScore();
            PlayerPrefs.SetInt(CURRENT_SCORE_KEY, score);
            Debug.Log("NOT LOGGING BEST" + PlayerPrefs.GetInt(BEST_SCORE_KEY));
            if(score >= PlayerPrefs.GetInt(BEST_SCORE_KEY)){
                PlayerPrefs.SetInt(BEST_SCORE_KEY, score);
                Debug.Log(score);
            }
            PlayerPrefs.SetInt(StringConstants.TOTAL_POINTS_KEY, PlayerPrefs.GetInt(StringConstants.TOTAL_POINTS_KEY) + score);
            GameTiles.wordsExhausted = false;
            GameTiles.finalWord = false;
            SceneManager.LoadScene("TiledGameOver");
        }
    }


    private void tiledModeUpdate(){
        Vector2 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);  
        RaycastHit2D hit = Physics2D.Raycast(mousePosition, Vector2.zero);
        if(hit.collider != null ){
            performClickAction(hit.collider.gameObject);
        }
    }


    private void performClickAction(GameObject clickedObject){
        Debug.Log("performing click action", clickedObject);
        // Checks run in order. A rack tile goes to the word row. Otherwise the tile returns to the
        // rack unless containsInSubmittedTiles holds it. A set tile that is not returned toggles
        // its selection. Each addTile call moves a tile as a side effect, so it sits after the
        // other test in its condition.
        if(clickedObject.name.Contains("PlayerTile")){
            if(playerTiles.containsTile(clickedObject) && wordRow.addTile(clickedObject)){
                AudioHelper.playAddTileSound();
                playerTiles.removeTileReference(clickedObject);
            }
            else if(!wordRow.containsInSubmittedTiles(clickedObject) && playerTiles.addTile(clickedObject)){
                wordRow.removeTileReferenceAndShiftTiles(clickedObject);
            }else if(wordRow.containsInSetTiles(clickedObject)){
                wordRow.selectTile(clickedObject.name);
            }else if(wordRow.containsTile(clickedObject) && playerTiles.addTile(clickedObject)){
                wordRow.removeTileReferenceAndShiftTiles(clickedObject);
            }
        }
    }
}
