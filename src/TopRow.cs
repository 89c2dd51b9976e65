using UnityEngine;
/// <summary>
/// The sprite behind the word row; its colour shows whether the last submitted word was valid.
/// </summary>
public class TopRow : MonoBehaviour
{
    private static SpriteRenderer _spriteRenderer;

    // Use this for initialization
    void Start()
    {
        _spriteRenderer = GetComponent<SpriteRenderer>();
    }

    public static void ChangeToValidWordColor()
    {
        _spriteRenderer.material.color = Color.green;
    }

    public static void ChangeToInvalidWordColor()
    {
        _spriteRenderer.material.color = Color.red;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
