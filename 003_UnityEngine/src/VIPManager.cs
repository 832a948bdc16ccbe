/*
 * Tracks the remaining time of a VIP subscription in static state. The first check after Init or
 * ResetManager asks the server for the remaining milliseconds and stamps the query time. Later
 * checks skip the server and subtract the local time elapsed since the last stamp. Each path sets
 * SubscribedUser and the day, hour and minute parts, then broadcasts the result event.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SimpleJSON;

public class VIPManager
{
	public VIPManager() {}
	
	private static string VIP_SERVLET = "/VIPServiceServlet";

	public static bool SubscribedUser;
	public static int RemainingDays;
	public static int RemainingHours;
	public static int RemainingMinutes;
	
	private static double timeDiff;
	/// <summary>
	/// Null means the next check must go to the server.
	/// </summary>
	private static DateTime? queryDate;

	public static void Init()
	{
		SubscribedUser = false;
		// The remaining parts stay at -1 until a check result or a failure sets them.
		RemainingDays = -1;
		RemainingHours = -1;
		RemainingMinutes = -1;
		timeDiff = 0;
		
		queryDate = null;
	}

	public static void ResetManager()
	{
		queryDate = null;
		SubscribedUser = false;

		CheckVIPSubscribtion();
	}
	
	public static void CheckVIPSubscribtion()
	{
		if(queryDate == null)
		{ 
			// Stamped before the request is sent, so a second call made before the reply takes the
			// local path with timeDiff still at its old value.
			queryDate = DateTime.Now;

			Dictionary<string, string> args = new Dictionary<string, string>();
			
			args.Add("Operation", "checkSubscription");
			
			// On failure the values are zeroed and the same result event fires, so listeners are
			// notified either way.
			ServerManager.Instance.DoGet(VIP_SERVLET, args, HandleCheckVIPSubscribtion, (string error) => { HandleCheckVIPSubscribtionFail(); GlobalEventManager.Broadcast(GlobalEvent.VIP_SUBSCRIPTION_RESULT); });
		}
		else
		{
			CheckUserSubscription();
		}
	}
	
	private static void HandleCheckVIPSubscribtion(JSONNode node)
	{
		JSONNode jsonResponse = node["objectToSend"];
		
		timeDiff = jsonResponse["timeDifference"].AsDouble;
		
		SubscribedUser = (timeDiff > 0);
		
		if(SubscribedUser)
		{
			RemainingDays = GetRemainingDays(timeDiff);
			RemainingHours = GetRemainingHours(timeDiff);
			RemainingMinutes = GetRemainingMinutes(timeDiff);
		}
		else
		{
			RemainingHours = 0;
			RemainingDays = 0;
			RemainingMinutes = 0;
		}		
		
		GlobalEventManager.Broadcast(GlobalEvent.VIP_SUBSCRIPTION_RESULT);
	}
	
	private static void CheckUserSubscription()
	{
		DateTime now = DateTime.Now;
		
		// For example, 90000 ms left and 30 s since the stamp leaves 60000 ms. Restamping keeps
		// the same interval from being subtracted twice.
		timeDiff -= now.Subtract((DateTime) queryDate).TotalMilliseconds;
		
		queryDate = now;
		
		SubscribedUser = (timeDiff > 0);
		
		if(SubscribedUser)
		{
			RemainingDays = GetRemainingDays(timeDiff);
			RemainingHours = GetRemainingHours(timeDiff);
			RemainingMinutes = GetRemainingMinutes(timeDiff);
		}
		else
		{
			RemainingHours = 0;
			RemainingDays = 0;
			RemainingMinutes = 0;
		}
		
		GlobalEventManager.Broadcast(GlobalEvent.VIP_SUBSCRIPTION_RESULT);
	}
	
	/// <summary>
	/// Gives the whole days in the millisecond span; the hours and minutes below are what remains
	/// after days and hours. For example, 90000000 ms gives 1 day, 1 hour and 0 minutes.
	/// </summary>
	public static int GetRemainingDays(double timeDiff)
	{
		return (int) (timeDiff / (1000 * 60 * 60 * 24));
	}
	
	public static int GetRemainingHours(double timeDiff)
	{
		return ((int) (timeDiff / (1000 * 60 * 60))) % 24;
	}
	
	public static int GetRemainingMinutes(double timeDiff)
	{
		return ((int) (timeDiff / (1000 * 60))) % 60;
	}
	
	private static void HandleCheckVIPSubscribtionFail()
	{
		RemainingHours = 0;
		RemainingDays = 0;
		RemainingMinutes = 0;
		SubscribedUser = false;
	}
}
