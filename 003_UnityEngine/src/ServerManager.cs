/*
 * Talks to the game's HTTP server through one Communicator object that the lazily created
 * singleton spawns. GetPlayerInfoInfo logs the player in. HandleResponseData then keeps the
 * returned token, applies the maintenance flag, fills player, competition and store data, and asks
 * Brain to open the socket link with that token. DoGet and DoPost attach the stored token to later
 * calls, so they need that login response first. Each JSON response updates the maintenance flag,
 * and while the flag is set no success or failure callback runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SimpleJSON;

public class ServerManager
{
	public const int HTTP_SUCCESS = 200;
	public const int HTTP_BAD_REQUEST = 400;
	public const int HTTP_NOT_AUTHORIZED = 401;
	public const int HTTP_FORBIDDEN = 403;
	public const int HTTP_NOT_FOUND = 404;
	public const int HTTP_SERVER_ERROR = 500;
	public const int HTTP_SERVICE_UNAVAILABLE = 503;


	const string AUTHUSER_URL_LINK = "/AuthenticationServlet";

	/// <summary>
	/// Name under which the stored token is sent, both in GET queries and in POST forms.
	/// </summary>
	const string SERVER_AUTHTOKEN_KEY = "auth0tokens";

	static ServerManager instance;
	Communicator comm;
	string userToken;

	/// <summary>
	/// Creates the "Comm" GameObject that carries every request. Its Start calls DontDestroyOnLoad,
	/// so requests in flight outlive scene changes. Unity objects can only be created on the main
	/// thread, so the first Instance access must happen there.
	/// </summary>
	public ServerManager () 
	{
		if(comm == null)
		{
			comm = new GameObject("Comm").AddComponent<Communicator>();
		}
	}

	public static ServerManager Instance
	{
		get
		{
			if(instance == null)
			{
				instance = new ServerManager();
			}
			return instance;
		}
	}

	/// <summary>
	/// The token goes into the URL as is, next to platform=mobile. The reply is handled later, on
	/// the main thread, by HandleResponseData.
	/// </summary>
	public void GetPlayerInfoInfo(string accessToken)
	{
		GlobalEventManager.Broadcast<string>(GlobalEvent.SHOW_MESSAGE, "جاري الاتصال بالخوادم");
		
		string url = GameConstants.SERVER_URL + AUTHUSER_URL_LINK;
		url += "?";
		url += "fbsession" + "=" + accessToken;
		url += "&";
		url += "platform" + "=" + "mobile";
		
		WWW w = new WWW(url);
		comm.ExecuteCall(w, HandleResponseData);
	}

	void HandleResponseData(WWW www)
	{ 
		if(www.error == null)
		{
			JSONNode response = JSON.Parse(www.text);

			// Kept for every later DoGet and DoPost, and handed to AdsManager and Brain below.
			userToken = response["reponseToken"];
			
			bool inMaintenanceMode = response["inMaintainance"].AsBool;			
			Brain.Instance.SetMaintenance(inMaintenanceMode);
			
			// Returns before player data is filled and before the socket link is requested, so
			// during maintenance login stops at the message.
			if(Brain.Instance.IsInMaintenance())
			{
				GlobalEventManager.Broadcast<string>(GlobalEvent.SHOW_MESSAGE, "اللعبة قيد التحديث، الرجاء اعادة المحاولة لاحقا");
				return;				
			}
			
			JSONNode responseData = response["objectToSend"];

			// Must run before the CountryCode check below, which reads the player filled here.
			PlayerManager.Instance.FillDataFromJson(responseData);

			CompetitionManager.UpdateCompetitionStatus(responseData["competitionStatus"]);
			StoreManager.CreateStoreItems(responseData["storeItems"].AsArray);

			if(string.IsNullOrEmpty(PlayerManager.Instance.Player.CountryCode))
			{
				// The lookup answers through GetUserCountryCallback. Login goes on without waiting
				// for it.
				LocationService.GetUserCountry(GetUserCountryCallback);
			}

			AdsManager.SetCustomId(userToken);

			Brain.Instance.ConnectToServer(userToken);
		}
		else
		{
			Debug.LogError("Error from server : " + www.error);
			GlobalEventManager.Broadcast<string>(GlobalEvent.SHOW_MESSAGE, "خطأ في الاتصال. الرجاء المحاولة مرة أخرى");
			GlobalEventManager.Broadcast(GlobalEvent.PLAYER_NOT_LOGGED_IN);
		}
	}

	private void GetUserCountryCallback(string code)
	{
		if(!string.IsNullOrEmpty(code))
		{
			// A returned "IL" is stored and sent to the server as "PS"; other non-empty codes pass
			// unchanged.
			if(code == "IL")
			{
				code = "PS";
			}
			
			PlayerManager.Instance.Player.CountryCode = code;
			
			PlayerCommunicationManager.UpdateUserCountry(code);
		}
	}

	public void DoGet(string servletUrl, Dictionary<string, string> parameters, Action<JSONNode> successCallback, Action<string> failCallback = null)
	{
		// Adds to the caller's dictionary. It must not already hold these keys, because
		// Dictionary.Add throws on a duplicate key.
		parameters.Add(SERVER_AUTHTOKEN_KEY , WWW.EscapeURL(userToken));
		// The current tick count makes two otherwise identical requests produce different URLs.
		parameters.Add("time" , DateTime.Now.Ticks.ToString());

		string extraParams = UrlBuilder.getBuiltUrl(parameters);

		string url = GameConstants.SERVER_URL + servletUrl + extraParams;
	
		WWW w = new WWW(url);
		comm.ExecuteCall(w, delegate(WWW response)
		{ 
			// successCallback is called without a null check, so a GET needs a non-null one. A
			// JSON body that fails to parse reaches it as whatever JSON.Parse returns.
			if(response.error == null)
			{
				JSONNode responseBody = JSON.Parse(response.text);

				bool inMaintenanceMode = responseBody["inMaintainance"].AsBool;			
				Brain.Instance.SetMaintenance(inMaintenanceMode);

				// In maintenance neither callback is called, so the caller gets no answer at all.
				if(Brain.Instance.IsInMaintenance())
				{
					//game is in maintenance mode
					return; 				
				}

				//game is not in maintenance mode, continue as normal
				successCallback(responseBody);
			}
			else
			{
				Debug.LogError("Error from server : " + response.error);
				if(failCallback != null)
				{
					failCallback(response.error);
				}
			}
		});
	}

	public void DoGet(string url, Communicator.Callback callback)
	{
		WWW w = new WWW(url);
		comm.ExecuteCall(w, callback);
	}

	public void DoPost(string servletUrl, Dictionary<string,string> parameters, Action<JSONNode> successCallback, Action<string> failCallback = null)
	{
		WWWForm form = new WWWForm();
		// The token field goes in first, then each caller field in dictionary order.
		form.AddField(SERVER_AUTHTOKEN_KEY , userToken);

		foreach(string key in parameters.Keys)
		{
			form.AddField(key , parameters[key]);
		}
		string url = GameConstants.SERVER_URL + servletUrl;

		WWW w = new WWW(url , form);
		comm.ExecuteCall(w, delegate(WWW response) 
		{ 
			if(response.error == null)
			{
				JSONNode responseBody = JSON.Parse(response.text);
				
				bool inMaintenanceMode = responseBody["inMaintainance"].AsBool;			
				Brain.Instance.SetMaintenance(inMaintenanceMode);
				
				if(Brain.Instance.IsInMaintenance())
				{
					//game is in maintenance mode
					return; 				
				}
				
				//game is not in maintenance mode, continue as normal
				if(successCallback != null)
				{
					successCallback(responseBody);
				}
			}
			else
			{
				Debug.LogError("Error from server : " + response.error);
				if(failCallback != null)
				{
					failCallback(response.error);
				}
			}
		});
	}
}
