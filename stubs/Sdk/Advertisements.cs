// Stand-in for Unity Ads (UnityEngine.Advertisements): every placement has a video ready (unless a test sets Advertisement.NoFillForTests), and a video shown finishes as watched (ShowResult.Finished) on a later frame; Show is logged with "[Ads]".
using System;
using SdkStandIns;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }

        public string gamerSid { get; set; }
    }

    public static class Advertisement
    {
        /// <summary>False (a video ready) unless a test sets it.</summary>
        public static bool NoFillForTests;

        public static bool IsReady(string placementId)
        {
            return !NoFillForTests;
        }

        public static void Show(string placementId, ShowOptions options)
        {
            Debug.Log("[Ads] Unity Ads Show " + placementId + " for gamer " + options.gamerSid);
            Later.Run(() =>
            {
                Debug.Log("[Ads] Unity Ads " + placementId + " watched to the end");
                if (options.resultCallback != null)
                {
                    options.resultCallback(ShowResult.Finished);
                }
            });
        }
    }
}
