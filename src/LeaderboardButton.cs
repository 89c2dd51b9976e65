/*
 * Leaderboard button. Holding it shows the inverted sprite, and dragging off while held restores
 * the plain one. Releasing over it calls MainCameraScript.SignIn. The three flags carry state
 * between Unity's separate enter, down, exit and up callbacks.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class LeaderboardButton : MonoBehaviour
{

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
        if (isMouseDown)
        {
            GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("invlbtile2");
            isSpriteInverted = true;
        }
    }

    void OnMouseDown()
    {
        isMouseDown = true;
        if (isInsideButton)
        {
            GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("invlbtile2");
            isSpriteInverted = true;
        }
    }

    void OnMouseExit()
    {
        isInsideButton = false;
        // A hover without a press never changed the sprite.
        if (isSpriteInverted && isMouseDown)
        {
            this.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("lbtile2");
            isSpriteInverted = false;
        }
    }

    void OnMouseUp()
    {
        isMouseDown = false;
        Debug.Log("Pressing start button");
        // The release always restores the plain sprite, whether or not the pointer is still over
        // the button, since no scene change replaces it.
        this.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("lbtile2");

        if (isInsideButton)
        {
            MainCameraScript.SignIn();
        }
    }
}
