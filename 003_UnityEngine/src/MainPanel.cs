/*
 * Main lobby screen that copies player state into widgets and opens popups by broadcasting global
 * events. Awake registers twelve listeners and OnDestroy removes the same set. Start fills the
 * widgets from current manager state and loads the profile picture. LevelChanged runs on each
 * arrival in this scene. After the loading scene it logs KPIs, requests store, gift and purchase
 * data, and decides whether the daily bonus, competition or store popup appears. After the playing
 * scene it refreshes currency, gifts and competition status. The store opens automatically only
 * for a player whose purchased-item list is loaded and empty, and only when no bonus or
 * competition popup is due.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

public class MainPanel : MonoBehaviour
{
    public RawImage ProfilePicture;

    public GameObject NormalPanel;
    public GameObject VipPanel;
    public Image VipFrame;
    public Text VipValue;

    public Text LevelValue;
    public Text ExperienceValue;
    public Text RankValue;
    public RectTransform ExperienceBar;

    public Text DiamondsValue;

    public Text OnlinePlayersValue;

    public CountRing NotificationsRing;
    public CountRing GiftsRing;

    public GameObject JoinCompetitionButton;
    public GameObject CompetitionResultsButton;

    public GameObject VideosButton;

    public Text GameTypeText;

    /// <summary>
    /// Set on arrival from the loading scene when a daily bonus or competition popup is due, so
    /// those take precedence over the automatic store popup.
    /// </summary>
    private bool preventShowStore = false;
    /// <summary>
    /// Static, so its value survives this panel being destroyed and recreated between scenes; set
    /// from the player's purchased items and cleared whenever the store opens.
    /// </summary>
    private static bool canShowStore = false;

    private void Awake()
    {
        GlobalEventManager.AddListener<int, int>(GlobalEvent.LEVEL_CHANGED, LevelChanged);
        GlobalEventManager.AddListener(GlobalEvent.PLAYER_EXPERIENCE_CHANGED, UpdatePlayerXP);
        GlobalEventManager.AddListener(GlobalEvent.VIP_SUBSCRIPTION_RESULT, UpdatePlayerVIP);
        GlobalEventManager.AddListener(GlobalEvent.COMPETITION_STATUS_UPDATED, UpdateCompetitionViews);
        GlobalEventManager.AddListener(GlobalEvent.GAME_GIFTS_COUNTER_UPDATED, UpdateNotificationRing);
        GlobalEventManager.AddListener<int>(GlobalEvent.FRIENDS_GIFTS_COUNT_UPDATED, ShowGiftsCount);
        GlobalEventManager.AddListener(GlobalEvent.FRIEND_GIFT_COLLECTED, UpdateGiftsCount);
        GlobalEventManager.AddListener<int>(GlobalEvent.ONLINE_PLAYERS_COUNT_UPDATED, UpdateOnlineCount);
        GlobalEventManager.AddListener<bool>(GlobalEvent.AD_AVAILABLE, UpdateAdsButton);
        GlobalEventManager.AddListener(GlobalEvent.ADS_VEDIO_WATCHED, HandleVideoWatched);
        GlobalEventManager.AddListener<Player>(GlobalEvent.PLAYER_STORE_ITEMS_RETRIEVED, PlayerItemsLoaded);
        GlobalEventManager.AddListener(GlobalEvent.GAME_TYPE_CHANGED, UpdatePlayerXP);
    }

    private void OnDestroy()
    {
        GlobalEventManager.RemoveListener<int, int>(GlobalEvent.LEVEL_CHANGED, LevelChanged);
        GlobalEventManager.RemoveListener(GlobalEvent.PLAYER_EXPERIENCE_CHANGED, UpdatePlayerXP);
        GlobalEventManager.RemoveListener(GlobalEvent.VIP_SUBSCRIPTION_RESULT, UpdatePlayerVIP);
        GlobalEventManager.RemoveListener(GlobalEvent.COMPETITION_STATUS_UPDATED, UpdateCompetitionViews);
        GlobalEventManager.RemoveListener(GlobalEvent.GAME_GIFTS_COUNTER_UPDATED, UpdateNotificationRing);
        GlobalEventManager.RemoveListener<int>(GlobalEvent.FRIENDS_GIFTS_COUNT_UPDATED, ShowGiftsCount);
        GlobalEventManager.RemoveListener(GlobalEvent.FRIEND_GIFT_COLLECTED, UpdateGiftsCount);
        GlobalEventManager.RemoveListener<int>(GlobalEvent.ONLINE_PLAYERS_COUNT_UPDATED, UpdateOnlineCount);
        GlobalEventManager.RemoveListener<bool>(GlobalEvent.AD_AVAILABLE, UpdateAdsButton);
        GlobalEventManager.RemoveListener(GlobalEvent.ADS_VEDIO_WATCHED, HandleVideoWatched);
        GlobalEventManager.RemoveListener<Player>(GlobalEvent.PLAYER_STORE_ITEMS_RETRIEVED, PlayerItemsLoaded);
        GlobalEventManager.RemoveListener(GlobalEvent.GAME_TYPE_CHANGED, UpdatePlayerXP);
    }

    private void Start()
    {
        UpdateGameType();
        UpdatePlayerXP();
        UpdatePlayerVIP();
        UpdateNotificationRing();
        // The gift ring starts at zero and the ads button hidden until their events report real
        // values.
        ShowGiftsCount(0);
        UpdateAdsButton(false);

        // Kept hidden until SetTexture has fitted the UVs, so the picture never shows stretched.
        ProfilePicture.gameObject.SetActive(false);
        FacebookManager.Instance.LoadPicture(SetTexture);
    }

    private void SetTexture(Texture2D texture)
    {
        ProfilePicture.texture = texture;

        // Adjust the UVs to fit.
        float x = ProfilePicture.rectTransform.rect.width / ProfilePicture.texture.width;
        float y = ProfilePicture.rectTransform.rect.height / ProfilePicture.texture.height;
        if (x < y)
        {
            x = x / y;
            y = 1.0f;
        }
        else
        {
            y = y / x;
            x = 1.0f;
        }

        // The offsets center the crop window inside the texture.
        ProfilePicture.uvRect = new Rect((1.0f - x) / 2.0f,
            (1.0f - y) / 2.0f, x, y);

        ProfilePicture.gameObject.SetActive(true);
    }

    private void LevelChanged(int oldLevel, int newLevel)
    {
        if (oldLevel == GameConstants.LOADING_SCENE)
        {
            #region KPI
            KPIManager.OnUserLoggedIn();
            KPIManager.LogEvent(KPIManager.OPEN_APP);
            #endregion

            StoreManager.RequestPlayerPurchasedStoreItems(PlayerManager.Instance.Player);
            GiftsManager.RequestUserSentGifts();
            PurchaseManager.RequestAvailableDiamondsToPurchase();
            PurchaseManager.RequestAvailableVIPPackageToPurchase();
            PurchaseManager.RequestAvailableChipsPackagesToPurchase();

            // A pending bonus or a new-user session both count as a daily bonus.
            bool dailyBonus = PlayerManager.Instance.Player.Bonus != null || PlayerManager.Instance.Player.NewUserSession;
            // For example, with a fee of 1000, a player who has not joined needs at least 1500
            // chips.
            bool competitionContenderBonus = !PlayerManager.Instance.Player.JoinedCompetition
                && PlayerManager.Instance.Player.ChipCount >= CompetitionManager.CompetitionFee * 1.5;
            preventShowStore = dailyBonus || competitionContenderBonus;
            // The join popup opens automatically only when no daily bonus is due; otherwise the
            // bonus popup wins.
            UpdateCompetitionViews(!dailyBonus && competitionContenderBonus);

            if (PlayerManager.Instance.Player.Bonus != null)
            {
                StartCoroutine(OpenDailyBonusPopup());
            }

            if (PlayerManager.Instance.Player.NewUser)
            {
                KPIManager.LogEvent(KPIManager.USER_SIGNED_UP);
            }
        }
        else if (oldLevel == GameConstants.PLAYING_SCENE)
        {
            PurchaseManager.RequestDiamondsAndChipsForUser();
            ExperienceManager.CountPlayerGameGifts();
            CompetitionManager.RequestCompetitionStatus();
        }

        // These requests run on every arrival, whichever scene came before.
        PlayerCommunicationManager.RequestOnlineUsersCount();
        GiftsManager.RequestUserGifts(false);
        // Opens the store now if the item reply has already arrived; otherwise PlayerItemsLoaded
        // opens it when the reply comes.
        ShowStoreIfNeeded();

        VIPManager.CheckVIPSubscribtion();
    }

    public void OpenNotificationsPopup()
    {
        if (ExperienceManager.GameGiftsCount > 0)
        {
            GlobalEventManager.Broadcast(GlobalEvent.OPEN_NOTIFICATION_POPUP);
        }
        else
        {
            GlobalEventManager.Broadcast(GlobalEvent.SHOW_MESSAGE, "ليس لديك اي هدايا");
        }
    }

    public void OpenJoinCompetitionPopup(bool autoShow)
    {
        StartCoroutine(OpenJoinCompetitionPopupRoutine(autoShow));
    }

    private IEnumerator OpenJoinCompetitionPopupRoutine(bool autoShow)
    {
        yield return new WaitForEndOfFrame();
        GlobalEventManager.Broadcast(GlobalEvent.OPEN_JOIN_COMPETITION_POPUP);
        #region KPI
        Dictionary<string, object> properties = new Dictionary<string, object>();
        properties.Add("auto", autoShow);
        properties.Add("fee", CompetitionManager.CompetitionFee);
        KPIManager.LogEvent(KPIManager.SHOW_JOIN_COMP_POPUP, properties);
        #endregion
    }

    public void OpenCompetitionResultsPopup()
    {
        GlobalEventManager.Broadcast(GlobalEvent.OPEN_COMPETITION_RESULTS_POPUP);
    }

    private void UpdatePlayerXP()
    {
        // Defaults to level 1 with 0 XP when the player has no experience record for the latest
        // game.
        int level = 1;
        int xp = 0;
        PlayerGameExperience experience = PlayerManager.Instance.Player.GetExperienceItemForLatestGame();
        if (experience != null)
        {
            level = experience.PlayingLevel;
            xp = experience.Experience;
        }
        RankValue.text = StepsUtils.GetStepName(level);
        LevelValue.text = level.ToString();
        ExperienceValue.text = NumberUtils.FormatNumberWithCommas(xp);
        double diff = StepsUtils.GetXPDifference(level);
        float scale = 1f;
        // The guard skips division when the difference is zero or negative, which leaves a full
        // bar; for example, 300 XP out of 1200 gives 0.25.
        if (diff > 0)
        {
            scale = (float)(xp / diff);
        }
        scale = Mathf.Min(scale, 1f);
        // anchorMax.x runs from 0.2 at zero XP to 1.2 at full, because 0.2 is added after
        // clamping.
        ExperienceBar.anchorMax = new Vector2(scale + 0.2f, 1f);
    }

    private void UpdatePlayerVIP()
    {
        if (VIPManager.SubscribedUser)
        {
            VipPanel.SetActive(true);
            VipFrame.gameObject.SetActive(true);
            NormalPanel.SetActive(false);
            // Shows the largest non-zero unit (days, then hours, then minutes); negative minutes
            // leave the text empty.
            if (VIPManager.RemainingDays > 0)
            {
                VipValue.text = VIPManager.RemainingDays + " يوم";
            }
            else if (VIPManager.RemainingHours > 0) 
            {
                VipValue.text = VIPManager.RemainingHours + " ساعة";
            }
            else if (VIPManager.RemainingMinutes >= 0)
            {
                VipValue.text = VIPManager.RemainingMinutes + " دقيقة";
            }
            else
            {
                VipValue.text = string.Empty;
            }
        }
        else
        {
            VipPanel.SetActive(false);
            VipFrame.gameObject.SetActive(false);
            NormalPanel.SetActive(true);
        }
    }

    public void OpenVipPurchasePopup()
    {
        GlobalEventManager.Broadcast(GlobalEvent.OPEN_VIP_PURCHASE_POPUP);
    }

    private void UpdateCompetitionViews()
    {
        UpdateCompetitionViews(false);
    }

    /// <summary>
    /// With the competition on, joined players see the results button and others see the join
    /// button, and forceShow also opens the join popup for non-joined players. With the competition
    /// off, both buttons are hidden.
    /// </summary>
    private void UpdateCompetitionViews(bool forceShow)
    {
        if (CompetitionManager.CompetitionOn)
        {
            if (PlayerManager.Instance.Player.JoinedCompetition)
            {
                JoinCompetitionButton.SetActive(false);
                CompetitionResultsButton.SetActive(true);
            }
            else
            {
                if (forceShow)
                {
                    OpenJoinCompetitionPopup(true);
                }
                JoinCompetitionButton.SetActive(true);
                CompetitionResultsButton.SetActive(false);
            }
        }
        else
        {
            JoinCompetitionButton.SetActive(false);
            CompetitionResultsButton.SetActive(false);
        }
    }

    private void UpdateNotificationRing()
    {
        NotificationsRing.SetValue(ExperienceManager.GameGiftsCount);
    }

    private void PlayerItemsLoaded(Player player)
    {
        // Store-item replies for other players are ignored.
        if (player.UserId == PlayerManager.Instance.Player.UserId)
        {
            // Only a loaded, empty purchase list qualifies; a null list does not.
            canShowStore = player.PurchasedStoreItems != null && player.PurchasedStoreItems.Count == 0;
            ShowStoreIfNeeded();
        }
    }

    private void ShowStoreIfNeeded()
    {
        if (canShowStore && !preventShowStore)
        {
            OpenStorePopup(true);
        }
    }

    public void OpenStorePopup(bool autoShow)
    {
        // Make sure it shows once per session
        canShowStore = false;
        GlobalEventManager.Broadcast(GlobalEvent.OPEN_STORE_POPUP);
        #region KPI
        Dictionary<string, object> properties = new Dictionary<string, object>();
        properties.Add("auto", autoShow);
        KPIManager.LogEvent(KPIManager.STORE_OPENED, properties);
        #endregion
    }

    private IEnumerator OpenDailyBonusPopup()
    {
        yield return new WaitForEndOfFrame();
        GlobalEventManager.Broadcast(GlobalEvent.OPEN_DAILY_BONUS_POPUP);
    }

    private void ShowGiftsCount(int count)
    {
        GiftsRing.SetValue(count);
    }

    private void UpdateGiftsCount()
    {
        // Decrements by one for each collected gift instead of reading a fresh total.
        GiftsRing.UpdateValueBy(-1);
    }

    public void OpenInvitePopup()
    {
        GlobalEventManager.Broadcast(GlobalEvent.OPEN_INVITE_FRIENDS_POPUP);
    }

    public void OpenGiftsPopup()
    {
        GlobalEventManager.Broadcast(GlobalEvent.OPEN_FRIENDS_GIFTS_POPUP);
    }

    private void UpdateOnlineCount(int count)
    {
        OnlinePlayersValue.text = count.ToString();
    }

    private void UpdateAdsButton(bool show)
    {
        VideosButton.SetActive(show);
    }

    public void WatchVideo()
    {
        GlobalEventManager.Broadcast(GlobalEvent.WATCH_VIDEO);
    }

    private void HandleVideoWatched()
    {
        GlobalEventManager.Broadcast(GlobalEvent.SHOW_MESSAGE, "ستحصل على الجائزة خلال ثوان");
        // Invoke calls the method by name after 10 seconds, so renaming UpdatePlayerGameGiftsCount
        // stops the recount without a compile error.
        Invoke("UpdatePlayerGameGiftsCount", 10f);
    }

    private void UpdatePlayerGameGiftsCount()
    {
        ExperienceManager.CountPlayerGameGifts();
    }

    public void SelectGameType()
    {
        List<string> gameTypes = new List<string>();
        gameTypes.Add("تركس");
        gameTypes.Add("بلوت");

        // LatestGamePlayed is 1-based and the menu index is 0-based, hence the -1 and +1; list
        // order must match the ids, with the first entry for 1.
        GlobalEventManager.Broadcast(GlobalEvent.SHOW_SELECTION_MENU, gameTypes, PlayerManager.Instance.Player.LatestGamePlayed - 1, new Action<int>((int scelectedIndex) =>
        {
            PlayerManager.Instance.Player.LatestGamePlayed = scelectedIndex + 1;
            UpdateGameType();
            GlobalEventManager.Broadcast(GlobalEvent.GAME_TYPE_CHANGED);
        }));
    }

    private void UpdateGameType()
    {
        // Any value other than 1 shows the second game name.
        if (PlayerManager.Instance.Player.LatestGamePlayed == 1)
        {
            GameTypeText.text = "تركس";
        }
        else
        {
            GameTypeText.text = "بلوت";
        }
    }
}
