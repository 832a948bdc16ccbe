// Stand-in for the Amplitude analytics SDK: logs what it is given, with "[Amplitude]", and sends nothing.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Amplitude
{
    static Amplitude instance;

    /// <summary>
    /// Ignored: every call is logged whatever this is set to, where the SDK logs only when it is
    /// true.
    /// </summary>
    public bool logging;

    public static Amplitude Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new Amplitude();
            }
            return instance;
        }
    }

    public void init(string apiKey)
    {
        Debug.Log("[Amplitude] init " + apiKey);
    }

    public void setUserId(string userId)
    {
        Debug.Log("[Amplitude] setUserId " + userId);
    }

    public void setUserProperties(IDictionary<string, object> properties)
    {
        Debug.Log("[Amplitude] setUserProperties " + Describe(properties));
    }

    public void logEvent(string evt)
    {
        Debug.Log("[Amplitude] logEvent " + evt);
    }

    public void logEvent(string evt, IDictionary<string, object> properties)
    {
        Debug.Log("[Amplitude] logEvent " + evt + " " + Describe(properties));
    }

    public void logRevenue(string productId, int quantity, double price)
    {
        Debug.Log("[Amplitude] logRevenue " + productId + " x" + quantity + " at " + price);
    }

    static string Describe(IDictionary<string, object> properties)
    {
        return properties == null ? "{}" : "{" + string.Join(", ", properties.Select(pair => pair.Key + "=" + pair.Value)) + "}";
    }
}
