/*
 * Works as a back button: pressing it swaps in the inverted arrow sprite, dragging off while held
 * restores the normal arrow, and releasing loads the "Menu" scene only if the pointer is still
 * over it. Unity reports enter, down, exit and up as separate callbacks, so the three flags carry
 * pointer position, press state and which sprite is showing from one callback to the next.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BackButton : MonoBehaviour {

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

        // Coming back over the button while still held shows the pressed look again after an exit
        // restored it.
        if (isMouseDown)
        {
            GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("invbackarrow");
            isSpriteInverted = true;
        }
    }

    void OnMouseDown()
    {
        isMouseDown = true;
        if (isInsideButton)
        {
            GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("invbackarrow");
            isSpriteInverted = true;
        }
    }

    void OnMouseExit()
    {
        isInsideButton = false;
        // A plain hover never changed the sprite, so only a held press is undone here.
        if (isSpriteInverted && isMouseDown)
        {
            this.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("backarrow");
            isSpriteInverted = false;
        }
    }

    void OnMouseUp()
    {
        isMouseDown = false;
        Debug.Log("Pressing start button");

        // Dragging off before releasing cancels the scene change.
        if (isInsideButton)
        {
            SceneManager.LoadScene("Menu");
        }
    }
}
