using UnityEngine;
/// <summary>
/// Plays the game's sounds through this object's audio source; the static methods let the game
/// instances play them without a reference.
/// </summary>
public class AudioHelper : MonoBehaviour
{
    private static AudioSource audioSource;
    private static AudioClip validWordSound;
    private static AudioClip invalidWordSound;
    private static AudioClip addTileSound;

    // Use this for initialization
    void Start()
    {
        audioSource = gameObject.AddComponent<AudioSource>();
        validWordSound = Resources.Load<AudioClip>("Sounds/validword");
        invalidWordSound = Resources.Load<AudioClip>("Sounds/invalidword");
        addTileSound = Resources.Load<AudioClip>("Sounds/addtile");
    }

    public static void playValidWordSound()
    {
        audioSource.PlayOneShot(validWordSound);
    }

    public static void playInvalidWordSound()
    {
        audioSource.PlayOneShot(invalidWordSound);
    }

    public static void playAddTileSound()
    {
        audioSource.PlayOneShot(addTileSound);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
