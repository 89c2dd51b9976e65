/*
 * Keeps the running score and a word-chain count for one game. UpdateScore adds four parts for
 * each word: the letter values from RandomTileGenerator, a chain bonus of 10% of that sum per
 * chain step, a fixed length bonus, and points passed in by the caller. It then pushes the total
 * and the bonus parts to their UI texts. The chain count changes only through IncrementWordChain
 * and ResetWordChain, so the bonus uses whatever count those calls left before UpdateScore.
 */
using UnityEngine;

public class Score : MonoBehaviour {

    private int score;
    private int wordChain;

    // Use this for initialization
    void Start()
    {
        // The score restarts at zero whenever this component starts.
        score = 0;
        wordChain = 0;
    }

    public void ResetWordChain()
    {
        wordChain = 0;
    }

    public void IncrementWordChain() {
        wordChain++;
    }

    public int getLengthBonus(string word)
    {
        Debug.Log(word.Length);
        // Words shorter than 5 or longer than 10 letters get 0; a 6-letter word gets 40.
        switch (word.Length)
        {
            case 10:
                return 150;
            case 9:
                return 100;
            case 8:
                return 80;
            case 7:
                return 60;
            case 6:
                return 40;
            case 5:
                return 20;
            default:
                return 0;
        }
    }

    public void UpdateScore(string word, int bonusPoints)
    {
        // The word must not be null, since ScoreWord and getLengthBonus read its Length.
        int wordScore = ScoreWord(word);
        int chainBonus = getChainBonus(wordScore);
        int lengthBonus = getLengthBonus(word);

        Debug.Log("word chain: " + wordChain + "word score: " + wordScore + "chainBonus: "
            + chainBonus + "lengthBonus:" + lengthBonus);

        // Example: a 6-letter word whose letters sum to 12, at chain 3 with 5 bonus points, adds
        // 12 + (int)3.6 = 3 + 40 + 5, which is 60.
        score = score + wordScore + chainBonus + lengthBonus + bonusPoints;
        UpdateUIScoreText();

        UpdateWordScoreText(wordScore.ToString());
        UpdateComboBonusText(chainBonus.ToString());
        UpdateLengthBonusText(lengthBonus.ToString());
    }

    public void UpdateWordScoreText(string score)
    {
    }

    public void UpdateComboBonusText(string chainBonus)
    {
        ComboBonusText.showComboBonusText(chainBonus);
    }

    public void UpdateLengthBonusText(string lengthBonus)
    {
        LengthBonusText.showLengthBonusText(lengthBonus);
    }

    public int GetScore()
    {
        return score;
    }

    public string GetChainText()
    {
        // One decimal, as ComboText's starting "x1.0": a chain of 7 shows "x1.7".
        return "x" + (wordChain * 0.1 + 1).ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
    }

    public int getChainBonus(int wordScore)
    {
        // The cast truncates: a word score of 7 at chain 2 gives 1.4, so 1; a chain of 0 always
        // gives 0.
        return (int) (wordScore * (wordChain * 0.1));
    }

    private int ScoreWord(string word)
    {
        int totalScore = 0;
        for (int x = 0; x < word.Length; x++)
        {
            // Each character is looked up on its own, so repeated letters count every time.
            totalScore += RandomTileGenerator.getTileValue(word[x]);
        }
        return totalScore;
    }

    private void UpdateUIScoreText()
    {
        ScoreText.updateScoreText(score.ToString());
    }

    // Update is called once per frame
    void Update()
    {
    }
}
