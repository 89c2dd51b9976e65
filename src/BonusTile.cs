/*
 * Base for the bonus-screen tiles. Each subclass calls InitiateRender with its own bonus index,
 * which picks one of three sprites: "locked" when the saved unlock flag is 0, the inverted tile
 * when that index is the chosen bonus, and the plain tile otherwise.
 */
using UnityEngine;

public class BonusTile : MonoBehaviour {

    private bool isSpriteSelected;
    private bool isMouseDown;

    /// <summary>
    /// Static, so shared by every tile: it ends up holding the renderer of whichever tile last ran
    /// InitiateRender, and UpdateSprite changes only that one.
    /// </summary>
    private static SpriteRenderer _spriteRenderer;

    public BonusTile()
    {
    }

    // Use this for initialization
    void Start()
    {
    }


    protected void InitiateRender(int bonusIndex)
    {
        _spriteRenderer = GetComponent<SpriteRenderer>();

        // The key is the prefix plus the index, e.g. "BonusN3" for index 3; a missing key reads as
        // 0 and so shows as locked.
        if (PlayerPrefs.GetInt(StringConstants.BONUS_PREF_KEY + bonusIndex) == 0)
        {
            _spriteRenderer.sprite = Resources.Load<Sprite>("locked");
        } else if (BonusController.GetBonus() == bonusIndex) {
            _spriteRenderer.sprite = Resources.Load<Sprite>("invbonusestile");
        } else {
            _spriteRenderer.sprite = Resources.Load<Sprite>("bonusestile");
        }
    }


    // Update is called once per frame
    void Update()
    {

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
