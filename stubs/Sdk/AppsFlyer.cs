// Stand-in for the AppsFlyer attribution SDK: logs what it is given, with "[AppsFlyer]", and sends nothing.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class AppsFlyer
{
    public static void setAppsFlyerKey(string key)
    {
        Debug.Log("[AppsFlyer] setAppsFlyerKey " + key);
    }

    public static void setAppID(string appID)
    {
        Debug.Log("[AppsFlyer] setAppID " + appID);
    }

    public static void setCustomerUserID(string id)
    {
        Debug.Log("[AppsFlyer] setCustomerUserID " + id);
    }

    public static void trackRichEvent(string eventName, Dictionary<string, string> eventValues)
    {
        Debug.Log("[AppsFlyer] trackRichEvent " + eventName + " {" + string.Join(", ", eventValues.Select(pair => pair.Key + "=" + pair.Value)) + "}");
    }
}
