// Stand-in of Unity Ads (UnityEngine.Advertisements): initialized with the game and an ad ready
// for any zone. Showing one prints it and reports how the viewer ended it.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        /// <summary>
        /// The host's part: how the viewer ends the ads shown; watched to the end unless it says
        /// otherwise.
        /// </summary>
        public static ShowResult viewerResult = ShowResult.Finished;

        public static bool isInitialized { get { return true; } }

        public static bool IsReady(string zoneId) { return true; }

        public static void Show(string zoneId, ShowOptions options)
        {
            Console.WriteLine("Ad shown in zone '" + zoneId + "': " + viewerResult);
            if (options != null && options.resultCallback != null) options.resultCallback(viewerResult);
        }
    }
}
