using UnityEngine;

public class GameMode : MonoBehaviour
{
    /// <summary>
    /// Static, so the chosen mode survives scene loads. It is 0 until setGameMode is called.
    /// </summary>
    static int gameMode = 0;
    // Start is called before the first frame update
    void Start()
    {
        
    }


    public static void setGameMode(int id)
    {
        gameMode = id;
    }

    public static int getGameMode()
    {
        return gameMode;
    }
    // Update is called once per frame
    void Update()
    {
        
    }


}
