using UnityEngine;
using UnityEngine.Advertisements;
using ChartboostSDK;

/// <summary>
/// Shows rewarded video through Unity Ads first and Chartboost second, and polls both to tell
/// listeners whether any ad is ready.
/// </summary>
public class AdsManager : MonoBehaviour 
{
    /// <summary>
    /// Starting at thirty makes the first Update poll at once instead of waiting thirty frames.
    /// </summary>
    private int frames = 30;
    ShowOptions options;

    void Awake()
    {
        // Registered in Awake so the WATCH_VIDEO listener exists before other objects' Start can
        // broadcast it; OnDestroy removes it.
        GlobalEventManager.AddListener(GlobalEvent.WATCH_VIDEO, ShowAd);
    }

    private void Start()
    {
        // Listeners start in the not-available state until the first poll finds a ready ad.
        GlobalEventManager.Broadcast(GlobalEvent.AD_AVAILABLE, false);
        SetupCBDelegates();

        Chartboost.setAutoCacheAds(true);
        Chartboost.cacheRewardedVideo(CBLocation.Default);

        options = new ShowOptions();
        options.resultCallback = unityAdCallbackhandler;
    }

    void Update()
    {
        frames++;
        // Polls about every thirty-one frames, since the counter must pass thirty and then resets
        // to zero.
        if (frames > 30)
        {
            frames = 0;
            bool AdStatus = false;
            if (Advertisement.IsReady("rewardedVideo") || Chartboost.hasRewardedVideo(CBLocation.Default))
            {
                AdStatus = true;
            }
            GlobalEventManager.Broadcast(GlobalEvent.AD_AVAILABLE, AdStatus);
        }
    }

    public void ShowAd()
    {
        // Minus one lifts the frame cap while a video plays; every finish, skip, fail, dismiss
        // and close path sets it back to thirty.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            Application.targetFrameRate = -1;
            Debug.Log("Showing UnityAds Video");
            // Appending an empty string turns the numeric user id into the string the ad options
            // take.
            options.gamerSid = PlayerManager.Instance.Player.UserId + "";
            Advertisement.Show("rewardedVideo", options);
            GlobalEventManager.Broadcast(GlobalEvent.AD_AVAILABLE, false);
            // Resetting the counter delays the next poll, so the false just sent is not
            // overwritten at once.
            frames = 0;
        }
        else if (Chartboost.hasRewardedVideo(CBLocation.Default))
        {
            Application.targetFrameRate = -1;
            Debug.Log("Showing Chartboost Video");
            Chartboost.showRewardedVideo(CBLocation.Default);
            GlobalEventManager.Broadcast(GlobalEvent.AD_AVAILABLE, false);
            frames = 0;
        }
    }

    void RewardPlayer()
    {
        Debug.Log("Reward Video Finished. Rewarding player...");
        GlobalEventManager.Broadcast(GlobalEvent.ADS_VEDIO_WATCHED);
        ResetFrameRate();
        // Requests the next Chartboost video right after a reward so one is ready for the next
        // request.
        Chartboost.cacheRewardedVideo(CBLocation.Default);
    }

    void ResetFrameRate()
    {
        Application.targetFrameRate = 30;
    }

    void unityAdCallbackhandler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("UnityAd Finished. Rewarding player...");
                RewardPlayer();
                break;
            case ShowResult.Skipped:
                Debug.Log("Ad skipped. Son, I am dissapointed in you");
                ResetFrameRate();
                break;
            case ShowResult.Failed:
                Debug.Log("I swear this has never happened to me before");
                ResetFrameRate();
                break;
        }
    }
    #region Chartboost delegate methods
    private void SetupCBDelegates()
    {
        Chartboost.didFailToLoadRewardedVideo += didFailToLoadRewardedVideo;
        Chartboost.didDismissRewardedVideo += didDismissRewardedVideo;
        Chartboost.didCloseRewardedVideo += didCloseRewardedVideo;
        Chartboost.didClickRewardedVideo += didClickRewardedVideo;
        Chartboost.didCacheRewardedVideo += didCacheRewardedVideo;
        //This is not AVAILABLE in the iOS SDK
        Chartboost.shouldDisplayRewardedVideo += shouldDisplayRewardedVideo;
        Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
        Chartboost.didDisplayRewardedVideo += didDisplayRewardedVideo;
        Chartboost.willDisplayVideo += willDisplayVideo;
    }

    private void RemoveCBDelegates()
    {
        Chartboost.didFailToLoadRewardedVideo -= didFailToLoadRewardedVideo;
        Chartboost.didDismissRewardedVideo -= didDismissRewardedVideo;
        Chartboost.didCloseRewardedVideo -= didCloseRewardedVideo;
        Chartboost.didClickRewardedVideo -= didClickRewardedVideo;
        Chartboost.didCacheRewardedVideo -= didCacheRewardedVideo;
        //This is not AVAILABLE in the iOS SDK
        Chartboost.shouldDisplayRewardedVideo -= shouldDisplayRewardedVideo;
        Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
        Chartboost.didDisplayRewardedVideo -= didDisplayRewardedVideo;
        Chartboost.willDisplayVideo -= willDisplayVideo;
    }

    /// <summary>
    /// Called after a video has attempted to load from the Chartboost API servers but failed.
    /// </summary>
    /// <param name="error">Error.</param>
    void didFailToLoadRewardedVideo(CBLocation location, CBImpressionError error)
    {
        Debug.Log(string.Format("CB didFailToLoadRewardedVideo: {0} at location {1}", error, location));
    }

    void didDismissRewardedVideo(CBLocation location)
    {
        Debug.Log("CB didDismissRewardedVideo: " + location);
        ResetFrameRate();
    }

    void didCloseRewardedVideo(CBLocation location)
    {
        Debug.Log("CB didCloseRewardedVideo: " + location);
        ResetFrameRate();
    }

    void didClickRewardedVideo(CBLocation location)
    {
        Debug.Log("CB didClickRewardedVideo: " + location);
    }

    void didCacheRewardedVideo(CBLocation location)
    {
        Debug.Log("CB didCacheRewardedVideo: " + location);
        Debug.Log("****************** Chartboost.hasRewardedVideo() " + Chartboost.hasRewardedVideo(CBLocation.Default));
    }

    /// <summary>
    /// Called before a video is about to display or load depending on if auto-cache is enabled or not.
    /// Returning false will result in a network call that loads an ad, but does not display it on screen
    /// When auto-cache is off, this method is only called when calling choose() 
    /// if there is no cached video available. You have the option of cancelling that automatic
    /// request by returning false
    /// </summary>
    /// <returns><c>true</c>, if display rewarded video was shoulded, <c>false</c> otherwise.</returns>
    /// <param name="location">Location.</param>
    bool shouldDisplayRewardedVideo(CBLocation location)
    {
        Debug.Log("CB shouldDisplayRewardedVideo @" + location + " : TRUE");
        return true;
    }

    void didCompleteRewardedVideo(CBLocation location, int reward)
    {
        // The reward is granted before logging; the reward amount from Chartboost is only logged,
        // not used.
        RewardPlayer();
        Debug.Log(string.Format("Cb didCompleteRewardedVideo: reward {0} at location {1}", reward, location));
    }

    /// <summary>
    /// Called after a video has been displayed on the screen.
    /// </summary>
    /// <param name="location">Location.</param>
    void didDisplayRewardedVideo(CBLocation location)
    {
        Debug.Log("Cb didDisplayRewardedVideo: " + location);
    }

    void willDisplayVideo(CBLocation location)
    {
        Debug.Log("Cb willDisplayVideo: " + location);
    }
    #endregion
    void OnDestroy()
    {
        RemoveCBDelegates();
        GlobalEventManager.RemoveListener(GlobalEvent.WATCH_VIDEO, ShowAd);
    }

    public static void SetCustomId(string customId)
    {
        Chartboost.setCustomId(customId);
    }
}
