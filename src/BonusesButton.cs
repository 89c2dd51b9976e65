/*
 * Button that opens the bonus screen. It shows the inverted tile sprite while held over it and
 * restores the plain one when dragged off while held. Every release sets game mode 1, and only a
 * release over the button loads "BonusesScene". The three flags carry state between Unity's
 * separate enter, down, exit and up callbacks.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class BonusesButton : MonoBehaviour {

    private bool isInsideButton;
    private bool isSpriteInverted;
    private bool isMouseDown;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnMouseEnter()
    {
        isInsideButton = true;

        // Re-entering while still held shows the pressed look again.
        if (isMouseDown) {
            GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("invbonusestile");
            isSpriteInverted = true;
        }
    }

    void OnMouseDown()
    {
        isMouseDown = true;
        if (isInsideButton)
        {
            GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("invbonusestile");
            isSpriteInverted = true;
        }
    }

    void OnMouseExit()
    {
        isInsideButton = false;
        // A hover without a press never changed the sprite.
        if (isSpriteInverted && isMouseDown)
        {
            this.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("bonusestile");
            isSpriteInverted = false;
        }
    }

    void OnMouseUp()
    {
        isMouseDown = false;
        Debug.Log("Pressing start button");

        // Runs on every release, including one after dragging off, so the mode changes even when
        // no scene loads.
        GameMode.setGameMode(1);
        if (isInsideButton)
        {
            SceneManager.LoadScene("BonusesScene");
        }
    }
}
