// Stand-in for the Chartboost SDK (ChartboostSDK.Chartboost): it never has a video; each request to cache or show one fails on a later frame with CBImpressionError.NoAdFound. Calls are logged with "[Ads]".
using System;
using SdkStandIns;
using UnityEngine;

namespace ChartboostSDK
{
    public enum CBImpressionError
    {
        NoAdFound
    }

    /// <summary>A named place in the game where an ad may show.</summary>
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");

        readonly string name;

        CBLocation(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public static class Chartboost
    {
        /// <summary>
        /// Only this event is ever raised here; the others never fire, where the SDK raises them as
        /// videos cache, show, complete and close.
        /// </summary>
        public static event Action<CBLocation, CBImpressionError> didFailToLoadRewardedVideo;
        public static event Action<CBLocation> didDismissRewardedVideo;
        public static event Action<CBLocation> didCloseRewardedVideo;
        public static event Action<CBLocation> didClickRewardedVideo;
        public static event Action<CBLocation> didCacheRewardedVideo;
        public static event Func<CBLocation, bool> shouldDisplayRewardedVideo;
        public static event Action<CBLocation, int> didCompleteRewardedVideo;
        public static event Action<CBLocation> didDisplayRewardedVideo;
        public static event Action<CBLocation> willDisplayVideo;

        public static void setAutoCacheAds(bool autoCacheAds)
        {
            Debug.Log("[Ads] Chartboost setAutoCacheAds " + autoCacheAds);
        }

        public static void setCustomId(string customId)
        {
            Debug.Log("[Ads] Chartboost setCustomId " + customId);
        }

        public static bool hasRewardedVideo(CBLocation location)
        {
            return false;
        }

        public static void cacheRewardedVideo(CBLocation location)
        {
            Debug.Log("[Ads] Chartboost cacheRewardedVideo " + location);
            FailToLoad(location);
        }

        public static void showRewardedVideo(CBLocation location)
        {
            Debug.Log("[Ads] Chartboost showRewardedVideo " + location);
            FailToLoad(location);
        }

        static void FailToLoad(CBLocation location)
        {
            Later.Run(() =>
            {
                if (didFailToLoadRewardedVideo != null)
                {
                    didFailToLoadRewardedVideo(location, CBImpressionError.NoAdFound);
                }
            });
        }
    }
}
