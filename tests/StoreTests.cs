using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Facebook.Unity;
using SimpleJSON;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static TestSession;

// The store, chips for diamonds, app-store purchases, rewarded video and settings, in the
// lobby the program reaches by signing in against stubs/GameServer.
public class StoreTests
{
    const string PurchaseFailed = "حدث خطأ في عملية الشراء";

    // Signed in against a fresh stubs/GameServer, once the lobby also has the purchased items and the
    // three package lists (the app store answers its set-up on a later frame); the job runs, then signs out.
    static void InLobby(Action job) => TestSession.InLobby(serverUrl =>
    {
        Assert.True(EngineLoop.RunUntil(() => PlayerManager.Instance.Player.PurchasedStoreItems != null && PurchaseManager.ChipsPackages.Count > 0
            && PurchaseManager.DiamondsPackages.Count > 0 && PurchaseManager.VIPPackages.Count > 0, 5));
        EngineLoop.Run(0.2f);
        job();
    });

    // The store's views of the open tab, in list order.
    static List<StoreItemView> Shown(StorePopup store)
    {
        Transform content = store.ScrollView.content;
        return Enumerable.Range(0, content.childCount).Select(i => content.GetChild(i).gameObject)
            .Where(go => go.activeSelf).Select(go => go.GetComponent<StoreItemView>()).ToList();
    }

    // The message panel's text, emptied so the next message shows as a change.
    static Text Message()
    {
        Text message = Find<MessagePanel>().Message;
        message.text = "";
        return message;
    }

    // The three tabs list the login's catalogue by type; a ring bought with chips costs its
    // price and is in use and shown; a dearer one is refused with the code's message; a preview;
    // one item of a type in use, the one bought or used last.
    [Fact]
    public void StoreListsTheCatalogueByTypeBuysWithChipsUsesAndPreviews()
    {
        InLobby(() =>
        {
            Text message = Message();
            Player player = PlayerManager.Instance.Player;
            Find<MainPanel>().OpenStorePopup(false);
            StorePopup store = Find<StorePopup>();
            Assert.True(store.gameObject.activeSelf);
            Assert.Equal(new[] { "اشتر بـ 5 K", "اشتر بـ 20 K", "اشتر بـ 80 K" }, Shown(store).Select(v => v.StoreItemPrice.text));
            store.OnTabChanged(1);
            Assert.Equal(new[] { "اشتر بـ 3 K", "اشتر بـ 10 K", "اشتر بـ 40 K" }, Shown(store).Select(v => v.StoreItemPrice.text));
            store.OnTabChanged(2);
            List<StoreItemView> rings = Shown(store);
            Assert.Equal(new[] { "اشتر بـ 15 K", "اشتر بـ 50 K", "اشتر بـ 150 K" }, rings.Select(v => v.StoreItemPrice.text));

            // A ring previewed but not bought leaves the default frame on the next opening.
            rings[1].Preview();
            Assert.False(store.PreviewDefultRingImage.gameObject.activeSelf);
            store.Hide();
            Find<MainPanel>().OpenStorePopup(false);
            Assert.True(store.PreviewDefultRingImage.gameObject.activeSelf);
            Assert.False(store.PreviewRingImage.gameObject.activeSelf);
            store.OnTabChanged(2);

            rings[2].PurchaseItem();
            Assert.Equal("لا يوجد لديك الكفاية من الذراهم", message.text);
            message.text = "";
            Assert.False(store.LoadingIndicator.activeSelf);

            rings[0].PurchaseItem();
            Assert.True(EngineLoop.RunUntil(() => rings[0].StoreItemPrice.text == "مستخـدم", 20));
            Assert.Equal(35000, player.ChipCount);
            Assert.Equal("35 K", Find<BuyChipsButton>().ChipsValue.text);
            Assert.False(rings[0].PurchaseButton.interactable);
            Assert.Equal(21, player.GetStoreItemInUse("RING"));
            Assert.Equal("Rings/21", store.PreviewRingImage.overrideSprite.name);

            rings[1].Preview();
            Assert.Equal("Rings/22", store.PreviewRingImage.overrideSprite.name);
            Assert.Equal("", message.text);

            // The table item bought last is the one in use; using the other brings it back.
            store.OnTabChanged(1);
            List<StoreItemView> tables = Shown(store);
            tables[0].PurchaseItem();
            Assert.True(EngineLoop.RunUntil(() => tables[0].StoreItemPrice.text == "مستخـدم", 20));
            tables[1].PurchaseItem();
            Assert.True(EngineLoop.RunUntil(() => tables[1].StoreItemPrice.text == "مستخـدم", 20));
            Assert.Equal("استخـدم", tables[0].StoreItemPrice.text);
            tables[0].PurchaseItem();
            Assert.True(EngineLoop.RunUntil(() => tables[0].StoreItemPrice.text == "مستخـدم", 20));
            Assert.Equal("استخـدم", tables[1].StoreItemPrice.text);
        });
    }

    // A chips package bought with diamonds changes both balances, also one the diamonds cover exactly;
    // the server's status has the last word: one it refuses changes nothing; one dearer than the
    // diamonds opens the diamonds popup instead.
    [Fact]
    public void ChipsPackageBoughtWithDiamondsChangesBothBalances()
    {
        InLobby(() =>
        {
            Text message = Message();
            Player player = PlayerManager.Instance.Player;
            ChipsPurchasePopup popup = Find<ChipsPurchasePopup>();
            Find<BuyChipsButton>().OpenChipsPurchasePopup();
            Assert.Equal(new[] { "اشتر بـ 5", "اشتر بـ 20", "اشتر بـ 50" }, popup.PackagesPrices.Select(t => t.text));

            popup.PurchaseItem(1);
            Assert.True(EngineLoop.RunUntil(() => player.Diamonds == 0, 20));
            Assert.Equal(100000, player.ChipCount);
            Assert.Equal("100 K", Find<BuyChipsButton>().ChipsValue.text);
            Assert.Equal("0", Find<BuyDiamondsButton>().DiamondsValue.text);
            Assert.Equal("سيتم اضافة الذراهم الى حسابك خلال ثواني، استمتع!", message.text);
            message.text = "";

            // The local count says 50 diamonds; the server holds none.
            player.SetDiamonds(50);
            Find<BuyChipsButton>().OpenChipsPurchasePopup();
            popup.PurchaseItem(2);
            Assert.True(EngineLoop.RunUntil(() => message.text == PurchaseFailed, 20));
            Assert.Equal(100000, player.ChipCount);
            Assert.Equal(50, player.Diamonds);
            Assert.False(Find<DiamondsPurchasePopup>().gameObject.activeSelf);

            player.SetDiamonds(4);
            Find<BuyChipsButton>().OpenChipsPurchasePopup();
            popup.PurchaseItem(0);
            Assert.False(popup.gameObject.activeSelf);
            Assert.True(Find<DiamondsPurchasePopup>().gameObject.activeSelf);
            EngineLoop.Run(0.5f);
            Assert.Equal(4, player.Diamonds);
            Assert.Equal(100000, player.ChipCount);
        });
    }

    // The balances and the VIP state asked of the server again.
    static void ReadBalancesAndVip(Player player)
    {
        player.SetDiamonds(-1);
        VIPManager.Init();
        PurchaseManager.RequestDiamondsAndChipsForUser();
        VIPManager.CheckVIPSubscribtion();
        Assert.True(EngineLoop.RunUntil(() => player.Diamonds != -1 && VIPManager.RemainingDays != -1, 20));
    }

    // Diamonds and VIP through the app store: billing answers unpaid, the purchase-failed
    // message shows, the loading overlay goes, nothing is credited, the VIP state is the servlet's.
    [Fact]
    public void AppStorePurchasesOfDiamondsAndVipFailUnpaidAndCreditNothing()
    {
        InLobby(() =>
        {
            Text message = Message();
            Player player = PlayerManager.Instance.Player;
            GameObject loading = Find<LoadingIndicator>().gameObject;
            Find<BuyDiamondsButton>().OpenDiamondsPurchasePopup();
            Find<DiamondsPurchasePopup>().PurchaseItem(0);
            Assert.True(loading.activeSelf);
            Assert.True(EngineLoop.RunUntil(() => message.text == PurchaseFailed && !loading.activeSelf, 20));
            message.text = "";

            MainPanel main = Find<MainPanel>();
            main.OpenVipPurchasePopup();
            Find<VIPPurchasePopup>().PurchaseItem(2);
            Assert.True(EngineLoop.RunUntil(() => message.text == PurchaseFailed && !loading.activeSelf, 20));

            ReadBalancesAndVip(player);
            Assert.Equal(20, player.Diamonds);
            Assert.False(VIPManager.SubscribedUser);
            Assert.True(main.NormalPanel.activeSelf);
            Assert.False(main.VipPanel.activeSelf);
        });
    }

    // Even a store answer that says paid brings nothing: the receipt is refused on the device
    // (code 103), no receipt goes to the server, and the balances and VIP state stay the server's.
    [Fact]
    public void PaidStoreAnswerWithRefusedReceiptCreditsNothing()
    {
        InLobby(() =>
        {
            Text message = Message();
            UnityPurchasing.PaidReceiptForTests = "{\"Store\":\"GooglePlay\",\"TransactionID\":\"t1\",\"Payload\":\"p1\"}";
            try
            {
                GameObject loading = Find<LoadingIndicator>().gameObject;
                Find<MainPanel>().OpenVipPurchasePopup();
                Find<VIPPurchasePopup>().PurchaseItem(0);
                Assert.True(EngineLoop.RunUntil(() => message.text == PurchaseFailed && !loading.activeSelf, 20));
                message.text = "";
                ReadBalancesAndVip(PlayerManager.Instance.Player);
                Assert.False(VIPManager.SubscribedUser);
                Assert.Equal(20, PlayerManager.Instance.Player.Diamonds);
                Assert.Equal("", message.text);
            }
            finally
            {
                UnityPurchasing.PaidReceiptForTests = null;
            }
        });
    }

    // A purchase while the app store was never set up (the VIP package list did not arrive)
    // reports the failure (code 100) to the listener: the overlay goes and the message shows.
    [Fact]
    public void PurchaseBeforeTheAppStoreIsSetUpFailsWithTheMessage()
    {
        InLobby(() =>
        {
            Text message = Message();
            try
            {
                typeof(UnityPurchaseManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                PurchaseManager.Init();
                PurchaseManager.RequestAvailableDiamondsToPurchase();
                Assert.True(EngineLoop.RunUntil(() => PurchaseManager.DiamondsPackages.Count > 0, 20));

                Find<BuyDiamondsButton>().OpenDiamondsPurchasePopup();
                Find<DiamondsPurchasePopup>().PurchaseItem(0);
                Assert.False(Find<LoadingIndicator>().gameObject.activeSelf);
                Assert.Equal(PurchaseFailed, message.text);
            }
            finally
            {
                typeof(UnityPurchaseManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            }
        });
    }

    // The store opened before the purchased list arrives lists the whole tab with buy labels.
    [Fact]
    public void StoreOpenedBeforeThePurchasedListListsTheWholeTab()
    {
        InLobby(() =>
        {
            PlayerManager.Instance.Player.PurchasedStoreItems = null;
            Find<MainPanel>().OpenStorePopup(false);
            StorePopup store = Find<StorePopup>();
            Assert.Equal(new[] { "اشتر بـ 5 K", "اشتر بـ 20 K", "اشتر بـ 80 K" }, Shown(store).Select(v => v.StoreItemPrice.text));
            Assert.False(store.LoadingIndicator.activeSelf);
        });
    }

    // The video button follows the ads stand-in's readiness; with no video a press keeps
    // the frame cap; a watched video gives the message and the gifts are counted again 10 s later.
    [Fact]
    public void RewardedVideoButtonFollowsReadinessAndWatchingRecountsGifts()
    {
        InLobby(() =>
        {
            Text message = Message();
            Advertisement.NoFillForTests = true;
            try
            {
                MainPanel main = Find<MainPanel>();
                EngineLoop.Run(1.1f);
                Assert.False(main.VideosButton.activeSelf);
                main.WatchVideo();
                Assert.Equal(30, Application.targetFrameRate);

                Advertisement.NoFillForTests = false;
                EngineLoop.Run(1.1f);
                Assert.True(main.VideosButton.activeSelf);
                int gifts = ExperienceManager.GameGiftsCount;
                ExperienceManager.GameGiftsCount = 0;
                main.WatchVideo();
                Assert.False(main.VideosButton.activeSelf);
                Assert.Equal(-1, Application.targetFrameRate);
                EngineLoop.Run(0.2f);
                Assert.Equal("ستحصل على الجائزة خلال ثوان", message.text);
                Assert.Equal(30, Application.targetFrameRate);

                EngineLoop.Run(10f);
                Assert.True(EngineLoop.RunUntil(() => ExperienceManager.GameGiftsCount == gifts, 20));
                Assert.True(gifts > 0);
            }
            finally
            {
                Advertisement.NoFillForTests = false;
            }
        });
    }

    // Sound off is kept in PlayerPrefs and read back by the next lobby; logout returns to
    // the loading scene with the login button, and the program signs in again.
    [Fact]
    public void SoundSettingIsKeptAndLogoutReturnsToTheLoginButton()
    {
        InLobby(() =>
        {
            SettingsMenu settings = Find<SettingsMenu>();
            Assert.True(settings.MusicOn.activeSelf);
            settings.ToggleMusicSetting();
            Assert.Equal(0, PlayerPrefs.GetInt("SoundStatus", 1));
            Assert.True(settings.MusicOff.activeSelf);

            settings.Logout();
            LoadingPanel panel = null;
            Assert.True(EngineLoop.RunUntil(() => SceneManager.GetActiveScene().buildIndex == GameConstants.LOADING_SCENE
                && (panel = Find<LoadingPanel>()) != null && panel.FacebookLoginButton.activeSelf, 5));
            Assert.False(FB.IsLoggedIn);

            panel.FBLogin();
            Assert.True(EngineLoop.RunUntil(() => SceneManager.GetActiveScene().buildIndex == GameConstants.MAIN_SCENE, 30));
            settings = Find<SettingsMenu>();
            Assert.False(SoundManager.GetSoundState());
            Assert.True(settings.MusicOff.activeSelf);
            Assert.False(settings.MusicOn.activeSelf);
            settings.ToggleMusicSetting();
            Assert.Equal(1, PlayerPrefs.GetInt("SoundStatus", 0));
            Assert.True(SoundManager.GetSoundState());
        });
    }

    // The tabs list the catalogue by exact type; a later item with the same id replaces the first,
    // and an unknown type stays out of every tab.
    [Fact]
    public void CatalogueIsSortedIntoTabsByExactType()
    {
        StoreManager.Init();
        StoreManager.CreateStoreItems(JSON.Parse("[{\"id\":1,\"price\":5,\"type\":\"CARD\"},{\"id\":2,\"price\":6,\"type\":\"RING\"},"
            + "{\"id\":3,\"price\":7,\"type\":\"card\"},{\"id\":4,\"price\":8,\"type\":\"TABLE_ITEM\"},{\"id\":1,\"price\":9,\"type\":\"CARD\"}]").AsArray);
        Assert.Equal(new[] { 1 }, StoreManager.CardItems.Keys);
        Assert.Equal(9, StoreManager.CardItems[1].Price);
        Assert.Equal(new[] { 2 }, StoreManager.RingItems.Keys);
        Assert.Equal(new[] { 4 }, StoreManager.TableItems.Keys);
        Assert.Equal(4, StoreManager.StoreItems.Count);
    }

    // The VIP time the servlet gives in milliseconds splits into whole days, hours and minutes.
    [Fact]
    public void VipTimeSplitsIntoDaysHoursMinutes()
    {
        Assert.Equal(1, VIPManager.GetRemainingDays(93599999d));
        Assert.Equal(1, VIPManager.GetRemainingHours(93599999d));
        Assert.Equal(59, VIPManager.GetRemainingMinutes(93599999d));
    }
}
