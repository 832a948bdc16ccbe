/*
 * Asks an IP lookup service, through ServerManager, for the user's country and passes the fourth
 * semicolon-separated field of the reply to the callback. If the request reports an error, the
 * callback is not called.
 */
using System;
using UnityEngine;

public class LocationService
{
	public delegate void Callback(String countryCode);
	
	public static void GetUserCountry(Callback callback)
	{
		ServerManager.Instance.DoGet("http://api.ipinfodb.com/v3/ip-country/?key=YOUR_IPINFODB_API_KEY",
			delegate(WWW www){IPInfoCallback(www,callback);});
	}
	
	private static void IPInfoCallback(WWW www,Callback callback)
	{
		if (www.error == null)
        {
            String[] parsedString=www.text.Split(';');
			String countryCode=parsedString[3];
			callback(countryCode);
        }
	}
}
