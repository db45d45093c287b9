// Stand-in for the Unity Ads plug-in (UnityEngine.Advertisements): not its code. An ad service is
// not rebuilt: a video "plays" at once and answers with the result that nextResult sets.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished,
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        /// <summary>
        /// Not the plug-in's API: how the next videos end, set by the start program or a test.
        /// </summary>
        public static ShowResult nextResult = ShowResult.Finished;
        internal static bool initialized;

        public static bool isSupported => true;

        public static void Initialize(string gameId, bool testMode)
        {
            initialized = true;
            Debug.Log("Unity Ads: initialized " + gameId + (testMode ? " in test mode" : ""));
        }

        public static bool IsReady()
        {
            return initialized;
        }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Debug.Log("Unity Ads: video " + (placementId ?? "default") + " shown, " + nextResult);
            showOptions?.resultCallback?.Invoke(nextResult);
        }
    }
}
