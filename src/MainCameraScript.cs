/*
 * Connects the game to Google Play Games. Start activates the platform and asks for sign-in. The
 * static helpers open the leaderboard view and send the best tiled and timed scores saved in
 * PlayerPrefs to the two leaderboards below.
 */
using UnityEngine;


using GooglePlayGames;

public class MainCameraScript : MonoBehaviour {
	private static readonly string tiledLeaderboardId = "TILED_LEADERBOARD_ID";
	private static readonly string timedLeaderboardId = "TIMED_LEADERBOARD_ID";
	public MainCameraScript () {}

	// Use this for initialization
	void Start () {      
		        
    // Activate registers Play Games as the active platform, so it must run before
    // Instance.Authenticate is called.
    GooglePlayGames.PlayGamesPlatform.Activate();
    GooglePlayGames.PlayGamesPlatform.Instance.Authenticate (SignInCallback, true);
}
	
	// Update is called once per frame
	void Update () {
	
	}





    /// <summary>
    /// The leaderboard view is requested before the sign-in check. A signed-out player goes to
    /// Authenticate with false, unlike the true used in Start. A signed-in player has both stored
    /// bests reported, with 0 for a key never saved, and both results are ignored.
    /// </summary>
    public static void SignIn(){
        GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI();

        if(!GooglePlayGames.PlayGamesPlatform.Instance.localUser.authenticated){
            GooglePlayGames.PlayGamesPlatform.Instance.Authenticate (SignInCallback,false);
        }else{
            int tiledScore = PlayerPrefs.GetInt(StringConstants.BEST_TILED_SCORE_KEY, 0);
            int timedScore = PlayerPrefs.GetInt(StringConstants.BEST_TIMED_SCORE_KEY, 0);
           GooglePlayGames.PlayGamesPlatform.Instance.ReportScore(tiledScore, tiledLeaderboardId, (bool result) => {});
            GooglePlayGames.PlayGamesPlatform.Instance.ReportScore(timedScore, timedLeaderboardId, (bool result) => {});
        }
    }

    public static void AddScoreToLeaderboard(string id, int score)
    {
        PlayGamesPlatform.Instance.ReportScore(score, id, SignInCallback);
    }

    public static void SignInCallback(bool success){
        if(success){
            Debug.Log("Sign-in succeeded...");
        }else{
            Debug.Log("Sign-in failed...");
        }
    }

    /// <summary>
    /// Both bests are reported only on success, and each of those reports passes its own result to
    /// SignInCallback.
    /// </summary>
    public static void PostScoreCallback(bool success){
        if(success){
            AddScoreToLeaderboard(tiledLeaderboardId, PlayerPrefs.GetInt(StringConstants.BEST_TILED_SCORE_KEY, 0));
            AddScoreToLeaderboard(timedLeaderboardId, PlayerPrefs.GetInt(StringConstants.BEST_TIMED_SCORE_KEY, 0));
        }
    }


}
