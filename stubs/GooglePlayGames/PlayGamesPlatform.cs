// Stand-in for the sign-in and leaderboard service: a silent sign-in finds no account, an
// interactive one signs the player in, and each board keeps the best score reported while signed in.
using System;
using System.Collections.Generic;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static PlayGamesPlatform Instance { get; private set; }

        public readonly LocalUser localUser = new LocalUser();
        private readonly SortedDictionary<string, long> bestScores = new SortedDictionary<string, long>();

        public static PlayGamesPlatform Activate()
        {
            if (Instance == null)
            {
                Instance = new PlayGamesPlatform();
            }
            return Instance;
        }

        public void Authenticate(Action<bool> callback, bool silent)
        {
            if (!silent)
            {
                localUser.authenticated = true;
            }
            callback(localUser.authenticated);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!localUser.authenticated)
            {
                callback(false);
                return;
            }
            long best;
            if (!bestScores.TryGetValue(board, out best) || score > best)
            {
                bestScores[board] = score;
            }
            callback(true);
        }

        /// <summary>
        /// This stub prints each board's best score to the console, where the real service opens
        /// its leaderboard screen.
        /// </summary>
        public void ShowLeaderboardUI()
        {
            Console.WriteLine("Leaderboards:" + (bestScores.Count == 0 ? " no scores yet" : ""));
            foreach (var board in bestScores)
            {
                Console.WriteLine("  " + board.Key + ": " + board.Value);
            }
        }
    }

    public class LocalUser
    {
        public bool authenticated { get; internal set; }
    }
}
