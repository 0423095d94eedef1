// Stand-in of Google Play Games: Activate makes it the active social platform, sign-in succeeds as
// a local player, each leaderboard keeps its best score, and opening a board prints it.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        readonly Dictionary<string, long> bests = new Dictionary<string, long>();
        bool signedIn;

        public static PlayGamesPlatform Activate()
        {
            PlayGamesPlatform platform = new PlayGamesPlatform();
            Social.Active = platform;
            return platform;
        }

        public ILocalUser localUser { get { return this; } }

        public bool authenticated { get { return signedIn; } }

        /// <summary>
        /// The real plugin can report false when the player cancels or is offline; this one never
        /// fails.
        /// </summary>
        public void Authenticate(Action<bool> callback)
        {
            signedIn = true;
            callback(true);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            Console.WriteLine("Play Games: " + score + " reported to " + board);
            long best;
            if (!bests.TryGetValue(board, out best) || score > best) bests[board] = score;
            callback(true);
        }

        public void ShowLeaderboardUI(string leaderboardId)
        {
            long best;
            Console.WriteLine("Leaderboard " + leaderboardId + ": " + (bests.TryGetValue(leaderboardId, out best) ? "best " + best : "no scores"));
        }
    }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation { }

    public class TurnBasedMatch { }
}
