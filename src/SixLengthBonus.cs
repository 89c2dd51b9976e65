/*
 * Bonus tile for index 4. Start caches this tile's renderer and draws it through
 * InitiateRender(4). A click makes 4 the selected bonus, shows its description, and either shows
 * "Cost: …" while the bonus is locked or clears the cost text. It then has SelectBonusButton
 * switch between its unlock and select looks.
 */
using UnityEngine;
public class SixLengthBonus : BonusTile {

    private static string BONUS_TEXT = StringConstants.SIX_BONUS_TEXT;
    /// <summary>
    /// Static field separate from BonusTile's field of the same name. UpdateSprite here affects the
    /// last SixLengthBonus to run Start.
    /// </summary>
    private static SpriteRenderer _spriteRenderer;

    public SixLengthBonus()
    {
    }

    // Use this for initialization
    void Start()
    {
        _spriteRenderer = GetComponent<SpriteRenderer>();
        string cost = BonusController.GetBonusCost(4);
        if (cost != string.Empty)
        {
            Debug.Log(cost);
        }
        InitiateRender(4);
    }

    // Update is called once per frame
    void Update()
    {


    }

    void OnMouseUp()
    {
        // Runs first because GetBonusText and IsBonusLocked below take no index.
        BonusController.UpdateSelectedBonus(4);

        BonusText.UpdateBonusText(BonusController.GetBonusText());

        if (BonusController.IsBonusLocked())
        {
            string cost = BonusController.GetBonusCost(4);
            // An empty cost leaves the cost text showing whatever it had before.
            if (cost != string.Empty)
            {
                Debug.Log(cost);
                BonusCostText.UpdateBonusCostText(string.Format("Cost: {0}", cost));
            }
        } else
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
