/*
 * Bonus tile for index 8. Start caches this tile's renderer and draws it through
 * InitiateRender(8). A click makes 8 the selected bonus, shows its description, and either shows
 * "Cost: …" while the bonus is locked or clears the cost text. It then has SelectBonusButton
 * switch between its unlock and select looks.
 */
using UnityEngine;
public class WordLengthBonus : BonusTile {

    private static string BONUS_TEXT = StringConstants.WORD_LENGTH_BONUS;
    /// <summary>
    /// Static field separate from BonusTile's field of the same name. UpdateSprite here affects the
    /// last WordLengthBonus to run Start.
    /// </summary>
    private static SpriteRenderer _spriteRenderer;

    public WordLengthBonus()
    {
    }

    // Use this for initialization
    void Start()
    {
        _spriteRenderer = GetComponent<SpriteRenderer>();
        InitiateRender(8);
    }

    // Update is called once per frame
    void Update()
    {


    }

    void OnMouseUp()
    {
        // Runs first because GetBonusText and IsBonusLocked below take no index.
        BonusController.UpdateSelectedBonus(8);

        BonusText.UpdateBonusText(BonusController.GetBonusText());

        if (BonusController.IsBonusLocked())
        {
            string cost = BonusController.GetBonusCost(8);
            // An empty cost leaves the cost text showing whatever it had before.
            if (cost != string.Empty)
            {
                Debug.Log(cost);
                BonusCostText.UpdateBonusCostText(string.Format("Cost: {0}", cost));
            }
        }
        else
        {
            BonusCostText.UpdateBonusCostText(string.Empty);
        }

        // Keeps the shared button's sprite in step with the lock state of the bonus just clicked.
        SelectBonusButton.UpdateButtonState();
    }

    public static void UpdateSprite(bool isSelected)
    {
        if (isSelected)
        {
            _spriteRenderer.sprite = Resources.Load<Sprite>("invbonusestile");
        }
        else
        {
            _spriteRenderer.sprite = Resources.Load<Sprite>("bonusestile");
        }
    }
}
