/*
 * Central analytics: event-name constants plus thin wrappers over Amplitude and AppsFlyer. Init
 * sets the AppsFlyer key and app id. OnUserLoggedIn needs a loaded Player; it initializes
 * Amplitude with the user's properties and id and sets the AppsFlyer customer id. LogEvent goes
 * only to Amplitude, while LogRevenue reports each purchase to both services.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

public class KPIManager
{
    /// <summary>
    /// These strings are sent as event names exactly as written, so changing one splits the
    /// recorded history across two names.
    /// </summary>
    public static string OPEN_APP = "Open App";
    public static string ROUND_START = "Round Start";
    public static string ROUND_END = "Round End";
    public static string NO_MORE_CHIPS = "No More Chips";
    public static string INITIATE_SHARE = "Initiate Share";
    public static string COMPLETE_SHARE = "Complete Share";
    public static string INITIATE_INVITE = "Initiative Invite";
    public static string COMPLETE_INVITE = "Complete Invite";

    public static string CP_OPEN_POPUP = "C.P. open popup";
    public static string CP_START_PURCHASE = "C.P. start purchase";
    public static string CP_PURCHASE_SUCCESS = "C.P. purchase success";
    public static string CP_PURCHASE_FAIL = "C.P. purchase fail";

    public static string DP_OPEN_POPUP = "D.P. open popup";
    public static string DP_START_PURCHASE = "D.P. start purchase";
    public static string DP_PURCHASE_SUCCESS = "D.P. purchase success";
    public static string DP_PURCHASE_FAIL = "D.P. purchase fail";

    public static string LEVEL_UP = "Level Up";
    public static string SHOW_JOIN_COMP_POPUP = "Show comp popup";
    public static string JOIN_COMP_ACTION = "Join comp";


    public static string STORE_OPENED = "Store opened";
    public static string STORE_ITEM_USED = "Store item used";
    public static string STORE_ITEM_BOUGHT = "Store item bought";
    public static string STORE_ITEM_BUY_FAIL = "Store item fail buy";

    public static string GEM_EXCHANGED_DIALOG_OPENED = "Gems exchange opened";
    public static string GEM_EXCHANGED = "Gems exchanged";


    public static string VIP_SUBSCRIPTION_PURCHASE_SUCCESS = "VIP subscription purchase success";
    public static string VIP_SUBSCRIPTION_PURCHASE_FAIL = "VIP subscription purchase fail";
    public static string VIP_START_SUBSCRIPTION = "VIP subscription start purchase";
    public static string VIP_SUBSCRIPTION_DIALOG_OPENED = "VIP subscription dialog opened";

    public static string USER_SIGNED_UP = "Sign up";

    // AppsFlyer related
    public static void Init()
    {
        AppsFlyer.setAppsFlyerKey("YOUR_APPSFLYER_DEV_KEY");
        AppsFlyer.setAppID("YOUR_APP_ID");
    }

    // Amplitude related

    public static void OnUserLoggedIn()
    {
        Player player = PlayerManager.Instance.Player;

        Amplitude amplitude = Amplitude.Instance;
        // Turns on Amplitude's own logging before init.
        amplitude.logging = true;

        String api_key = String.Empty;

        // The same user id string is used for AppsFlyer here and for Amplitude below, so both
        // services link events to one user.
        AppsFlyer.setCustomerUserID(player.UserId.ToString());

        api_key = "YOUR_AMPLITUDE_API_KEY";

        // initiate instance with your api key
        amplitude.init(api_key);

        // Properties come from Player.GetUserData and are set after init.
        amplitude.setUserProperties(player.GetUserData());

        amplitude.setUserId(player.UserId.ToString());
    }

    public static void LogEvent(string evt)
    {
        Amplitude.Instance.logEvent(evt);

    }

    public static void LogEvent(string evt, IDictionary<string, object> properties)
    {
            Amplitude.Instance.logEvent(evt, properties);
    }

    /// <summary>
    /// Amplitude receives product, quantity and price. AppsFlyer receives an af_purchase event with
    /// the currency fixed to USD and the price written as text, so 4.99 becomes "4.99".
    /// </summary>
    public static void LogRevenue(double price, int quantity, string product, string category)
    {
        // Track revenue
        Amplitude.Instance.logRevenue(product, quantity, price);

        Dictionary<string, string> eventValues = new Dictionary<string, string>();
        eventValues.Add("af_currency", "USD");
        // Written with a dot decimal separator whatever the device's locale.
        eventValues.Add("af_revenue", price.ToString(System.Globalization.CultureInfo.InvariantCulture));
        eventValues.Add("af_quantity", quantity.ToString());
        eventValues.Add("af_content_type", category);
        eventValues.Add("af_content_id", product);

        // AppsFlyer
        AppsFlyer.trackRichEvent("af_purchase", eventValues);
    }

}
