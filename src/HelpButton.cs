/*
 * Help button. It shows the inverted info sprite while held over it and restores the plain one
 * when dragged off while held. Releasing over it loads the scene at build index 1. The three flags
 * carry state between Unity's separate enter, down, exit and up callbacks.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class HelpButton : MonoBehaviour {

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
            GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("invinfotile");
            isSpriteInverted = true;
        }
    }

    void OnMouseDown()
    {
        isMouseDown = true;
        if (isInsideButton)
        {
            GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("invinfotile");
            isSpriteInverted = true;
        }
    }

    void OnMouseExit()
    {
        isInsideButton = false;
        // A hover without a press never changed the sprite.
        if (isSpriteInverted && isMouseDown)
        {
            this.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("infotile");
            isSpriteInverted = false;
        }
    }

    void OnMouseUp()
    {
        isMouseDown = false;
        Debug.Log("Pressing help button");

        // Dragging off before releasing cancels the scene change.
        if (isInsideButton)
        {
            Application.LoadLevel(1);
        }
    }
}
