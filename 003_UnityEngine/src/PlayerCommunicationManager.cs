/*
 * Sends player-status calls to the user-management servlet through ServerManager. Most are
 * fire-and-forget POSTs with a null callback. Only the online-count query has a handler, which
 * reads an integer from objectToSend and broadcasts ONLINE_PLAYERS_COUNT_UPDATED.
 */
using System.Collections.Generic;

using SimpleJSON;
public class PlayerCommunicationManager
{
	private const string USER_MANAGEMENT_LINK = "/UserManagementServlet";

	public PlayerCommunicationManager()
	{
	
	}

    public static void UpdateUserCountry(string countryCode)
    {
        Dictionary<string, string> parameters = new Dictionary<string, string>();
        parameters.Add("countryCode", countryCode);
        // Unlike the other calls here, this one carries no Operation parameter, only the country
        // code.
        ServerManager.Instance.DoPost(USER_MANAGEMENT_LINK, parameters, null);
    }

	public static void RequestOnlineUsersCount()
	{
		Dictionary<string, string> parameters = new Dictionary<string, string>();
		parameters.Add("Operation", "requestOnlineUsersCount" );
		ServerManager.Instance.DoGet(USER_MANAGEMENT_LINK, parameters, HandleRequestOnlineUsersCount );
	}
	
	private static void HandleRequestOnlineUsersCount(JSONNode node)
	{
		JSONNode jsonResponse = node["objectToSend"];
        int onlineUsersCount = jsonResponse.AsInt;
        GlobalEventManager.Broadcast<int>(GlobalEvent.ONLINE_PLAYERS_COUNT_UPDATED, onlineUsersCount);
    }
	
	public static void UserJoinedTable(string tableId)
	{
		Dictionary<string, string> parameters = new Dictionary<string, string>();
		parameters.Add("Operation", "userJoinedTable" );
		parameters.Add("tableId", tableId );
		// The table id is passed as given; the later leave call sends no id.
		ServerManager.Instance.DoPost(USER_MANAGEMENT_LINK, parameters, null );
	}
	
	public static void UserLeftTable()
	{
		Dictionary<string, string> parameters = new Dictionary<string, string>();
		parameters.Add("Operation", "userLeftTable" );
		ServerManager.Instance.DoPost(USER_MANAGEMENT_LINK, parameters, null );
	}
}
