/*
 * Shared button on the bonus screen: it acts as an unlock button while the selected bonus is
 * locked and as a select button otherwise. Its renderer is static, so bonus tiles can call
 * UpdateButtonState after changing the selection. Pressing shows the inverted version of whichever
 * look is current. A release over the button first tries an unlock when the bonus is locked, then
 * records the bonus as the chosen one.
 */
using UnityEngine;
public class SelectBonusButton : MonoBehaviour {
    private bool isInsideButton;
    private bool isSpriteInverted;
    private bool isMouseDown;

    /// <summary>
    /// Static, so UpdateButtonState needs this Start to have run, and it follows the last instance
    /// that started.
    /// </summary>
    private static SpriteRenderer _spriteRenderer;

    // Use this for initialization
    void Start()
    {
        _spriteRenderer = GetComponent<SpriteRenderer>();
        UpdateButtonState();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public static void UpdateButtonState()
    {
        // Unlike the hover handlers, this resets the sprite to the non-inverted look.
        if (BonusController.IsBonusLocked())
        {
            _spriteRenderer.sprite = Resources.Load<Sprite>("unlocked");
        } else {
            _spriteRenderer.sprite = Resources.Load<Sprite>("select");
        }
    }

    void OnMouseEnter()
    {
        isInsideButton = true;

        if (isMouseDown)
        {

            // The lock state is read again at each event, so the pressed sprite matches the mode
            // even if a tile click changed the selection in between.
            if (BonusController.IsBonusLocked())
            {

                _spriteRenderer.sprite = Resources.Load<Sprite>("invunlocked");
                isSpriteInverted = true;
            }
            else
            {
                _spriteRenderer.sprite = Resources.Load<Sprite>("invselect");
                isSpriteInverted = true;
            }
        }
    }

    void OnMouseDown()
    {
        isMouseDown = true;
        if (isInsideButton)
        {
            if (BonusController.IsBonusLocked())
            {

                _spriteRenderer.sprite = Resources.Load<Sprite>("invunlocked");
                isSpriteInverted = true;
            }
            else
            {
                _spriteRenderer.sprite = Resources.Load<Sprite>("invselect");
                isSpriteInverted = true;
            }
        }
    }

    void OnMouseExit()
    {
        isInsideButton = false;
        // Restores the plain version of the current mode, and only when a held press had inverted
        // it.
        if (isSpriteInverted && isMouseDown)
        {
            if (BonusController.IsBonusLocked())
            {

                _spriteRenderer.sprite = Resources.Load<Sprite>("unlocked");
                isSpriteInverted = false;
            }
            else
            {
                _spriteRenderer.sprite = Resources.Load<Sprite>("select");
                isSpriteInverted = false;
            }
        }
    }

    void OnMouseUp()
    {
        isMouseDown = false;

        // Releasing outside the button cancels the unlock and the select.
        if (!isInsideButton)
        {
            return;
        }

        if (BonusController.IsBonusLocked())
        {
           // On a false result the method returns before the selection steps, so a bonus that
           // could not be unlocked is never made the chosen one.
           if (BonusController.UnlockBonus())
            {
                // TotalPointsText rereads the saved total from PlayerPrefs, so the display
                // reflects whatever the unlock saved.
                TotalPointsText.UpdatePointsText();
                BonusCostText.UpdateBonusCostText(string.Empty);
                _spriteRenderer.sprite = Resources.Load<Sprite>("select");
            } else
            {
                _spriteRenderer.sprite = Resources.Load<Sprite>("unlocked");
                return;
            }
        }
        else
        {
            _spriteRenderer.sprite = Resources.Load<Sprite>("select");
        }

        // Reached both after a successful unlock and for a bonus that was already unlocked, so one
        // release can unlock and select.
        BonusController.DeselectPreviousSprite();
        BonusController.SetBonus();
        BonusController.UpdateSelectedBonusSprite();



    }
}
