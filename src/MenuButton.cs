using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Returns to scene index 0 on any release and resets the game mode to 0; it has no pressed state.
/// </summary>
public class MenuButton : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {

    }

    // Update is called once per frame
    void Update ()
    {

    }

    void OnMouseUp()
    {
        GameMode.setGameMode(0);
        SceneManager.LoadScene(0);
    }
}
