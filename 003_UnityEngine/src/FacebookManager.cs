/*
 * Wraps the Facebook Unity SDK in a lazily created singleton whose constructor starts FB.Init, and
 * handles login, friend paging, invitable friends, profile pictures, feed sharing, gift requests
 * and invite requests. On login, AuthCallBack clears the cached lists and requests friends and
 * invitable friends. GetFriendsCallback then fills FbFriends and FbFriendsIds, hands the access
 * token to ServerManager.GetPlayerInfoInfo and deletes pending app requests. A failed init or
 * login broadcasts PLAYER_NOT_LOGGED_IN. Other managers read FbFriends and FbFriendsIds, which
 * stay null until the first friends response arrives and again after Logout.
 */
using UnityEngine;
using Facebook.Unity;
using System.Collections;
using System.Collections.Generic;
using SimpleJSON;
using System.Linq;
using System;

public class FacebookManager
{
    private const string SHARE_IMAGE_LINK = "http://static.example/sharefb/share.png";
    private const string GAME_LINK = "http://apps.facebook.com/almamlaka";

    private static FacebookManager instance;

    public List<FBFriend> InvitableFriends;
    public List<string> FbFriendsIds;
    public List<FBFriend> FbFriends;
	/// <summary>
	/// Initialize fills keys 0 to 3. The %POINTS% and %COUNTRY% tokens stay in the text, because
	/// nothing in this class substitutes them.
	/// </summary>
	public Dictionary<int,string> ShareMessages;
    /// <summary>
    /// Suffix of the form "&amp;after=&lt;cursor&gt;" appended to the next friends request; an
    /// empty value requests the first page.
    /// </summary>
    private string playingFriendsNextUrlToken = string.Empty;

    /// <summary>
    /// If the SDK is already initialized, this only calls ActivateApp and OnInitComplete does not
    /// run, so the login flow is not started from here.
    /// </summary>
    public FacebookManager()
    {
        /* Facebook setup */
        if (!FB.IsInitialized)
        {
            FB.Init(OnInitComplete, OnHideUnity);
        }
        else
        {
            FB.ActivateApp();
        }
    }
	
	/// <summary>
	/// The first read of Instance also starts Facebook SDK initialization.
	/// </summary>
	public static FacebookManager Instance
	{
		get
		{
			if( instance == null )
			{
				instance = new FacebookManager();
			}
			return instance;
		}
	}
	
	/// <summary>
	/// Must be called separately; ShareMessages stays null until it runs.
	/// </summary>
	public void Initialize()
	{
		ShareMessages = new Dictionary<int, string>();
		ShareMessages[0] = "جمعت %POINTS% نقطة في مسابقة الملك حتى الآن... في طريقي الى العشرة الأوائل";
		ShareMessages[1] = "أنا بين افضل عشرة لاعبين في العالم في مسابقة الملك، اتحداك";
		ShareMessages[2] = "أنا بين افضل عشرة لاعبين في %COUNTRY%  في مسابقة الملك، اتحداك";
		ShareMessages[3] = "أنا بين افضل عشرة من اصحابي في مسابقة الملك، اتحداك";
	}
	
    /* Facebook Init */
	private void OnInitComplete()
	{
		if (FB.IsInitialized)
		{
			FB.ActivateApp();
            Debug.Log ( "FB is Initialized" ) ;
            if(FB.IsLoggedIn)
            {
                // Reuses the login callback with a null result, which passes the error check and
                // goes straight to the FB.IsLoggedIn branch.
                AuthCallBack(null);
            } else
            {
                GlobalEventManager.Broadcast(GlobalEvent.PLAYER_NOT_LOGGED_IN);
            }
		}
		else
		{
			Debug.LogError ( "Failed to Initialize the Facebook SDK" ) ;
            GlobalEventManager.Broadcast(GlobalEvent.PLAYER_NOT_LOGGED_IN);
        }
	}
	
	private void OnHideUnity(bool isGameShown)
	{
		if (!isGameShown)
		{
			// Pause the game - we will need to hide
            Time.timeScale = 0;
		}
		else
		{
			// Resume the game - we're getting focus again
			Time.timeScale = 1;
		}
	}
	
	public void Login()
	{
        GlobalEventManager.Broadcast(GlobalEvent.SHOW_MESSAGE, "جاري التواصل مع الفيسبوك");
        List<string> permissions = new List<string>();
        //get only the friends that also play this game
        permissions.Add("email");
        permissions.Add("user_friends");
        FB.LogInWithReadPermissions(permissions, AuthCallBack);
    }
	
    // login callback from facebook's backend
	private void AuthCallBack(ILoginResult result)
	{
        if ((result != null) && (!string.IsNullOrEmpty(result.Error)))
        {
            // Logout also disconnects Brain before the not-logged-in event goes out.
            Logout();
            GlobalEventManager.Broadcast(GlobalEvent.PLAYER_NOT_LOGGED_IN);

        }
        else if (FB.IsLoggedIn)
		{
            // Friend loading leads on to the server player-info request and app-request cleanup,
            // so login is only finished once GetFriendsCallback runs. A login after a lost
            // connection had no Logout, so the last session's lists and cursor go here.
            FbFriendsIds = null;
            FbFriends = null;
            InvitableFriends = null;
            playingFriendsNextUrlToken = string.Empty;
            GetFriends();
            GetInvitableFriends();
        }
        else
		{
            GlobalEventManager.Broadcast(GlobalEvent.PLAYER_NOT_LOGGED_IN);

        }
    }
	
	// get user friends from backend
	private void GetFriends()
	{
        // Requests up to 100 friends per page; with a stored cursor X, the path ends in
        // "&after=X".
        string path = "/me/friends?limit=100&fields=id,first_name,name,picture.width(128).height(128)" + playingFriendsNextUrlToken;

        FB.API (path, HttpMethod.GET, GetFriendsCallback);
    }
	
	/// <summary>
	/// Later pages are appended to the existing lists, because GetFriendsCallback creates them only
	/// when they are null. Each page also re-sends the player-info request and the app-request
	/// cleanup.
	/// </summary>
	public void LoadNextFriendsPage()
	{
		GetFriends();
	}
	
    // get user friends callback from backend
	private void GetFriendsCallback (IGraphResult result)
	{
        // Lists are created on the first page after login or logout and are kept across later
        // pages.
        if (FbFriendsIds == null)
        {
            FbFriendsIds = new List<string>();
            FbFriends = new List<FBFriend>();
        }
        
		// A failed request reads as an empty page, so the sign-in still goes on to the server.
		JSONNode node = JSON.Parse( String.IsNullOrEmpty(result.Error) ? result.RawResult : "{}" );
        JSONArray jsonFriends = node["data"].AsArray;
		JSONNode jsonPaging = node["paging"];
		if( jsonPaging != null )
		{
			JSONNode jsonCursors = jsonPaging["cursors"];
			if( jsonCursors != null )
			{
				// Overwritten whenever the response carries cursors, so the next GetFriends
				// continues from this page.
				playingFriendsNextUrlToken = "&after=" + jsonCursors["after"];
			}
		}

		foreach (JSONNode jsonFriend in jsonFriends)
		{
            FBFriend friend = new FBFriend(jsonFriend);
            FbFriends.Add(friend);
            FbFriendsIds.Add( friend.Id );
		}

        // Runs for every friends page, including one read as empty after an error.
        string accessToken = AccessToken.CurrentAccessToken.TokenString;
        
        ServerManager.Instance.GetPlayerInfoInfo( accessToken );

        GetAppRequests();
    }

    // friends that doesn't play the game
    private void GetInvitableFriends()
    {
        string path = "/me/invitable_friends?limit=100&fields=id,first_name,name,picture.width(128).height(128)";
        
        // Only one page of invitable friends is fetched; no cursor is kept for it.
        FB.API(path, HttpMethod.GET, GetInvitableFriendsCallback);
    }
    
    // friends that doesn't play the game
    private void GetInvitableFriendsCallback( IResult result )
    {
        if (InvitableFriends == null)
        {
            InvitableFriends = new List<FBFriend>();
        }

        JSONNode node = JSON.Parse(String.IsNullOrEmpty(result.Error) ? result.RawResult : "{}");
        JSONArray jsonFriends = node["data"].AsArray;
		
		foreach (JSONNode jsonFriend in jsonFriends)
		{
            FBFriend friend = new FBFriend(jsonFriend);
            InvitableFriends.Add(friend);
        }
    }

    /// <summary>
    /// Clears the cached friend lists and the cursor so the next login starts fresh, then logs out
    /// of the SDK and disconnects Brain.
    /// </summary>
    public void Logout()
    {
        FbFriendsIds = null;
        FbFriends = null;
        InvitableFriends = null;
        playingFriendsNextUrlToken = string.Empty;
        FB.LogOut();
        Brain.Instance.Disconnect();
    }
    
    public void LoadPicture(ImageLoader.Callback callback)
	{
		// redirect=false makes the Graph API return JSON with data.url instead of the image
		// itself, and ProfilePhotoCallback reads that URL.
		FB.API("/me/picture?redirect=false&type=large", HttpMethod.GET, (result) => ProfilePhotoCallback(result,callback));
    }
	
	public void LoadPicture(string fbId, ImageLoader.Callback callback)
	{
		FB.API("/" + fbId + "/picture?redirect=false&type=large", HttpMethod.GET, (result) => ProfilePhotoCallback(result,callback));
    }

    private void ProfilePhotoCallback( IGraphResult result, ImageLoader.Callback callback )
    {
        // On an error or a cancel, the callback is never invoked.
        if (String.IsNullOrEmpty(result.Error) && !result.Cancelled)
        {
            IDictionary data = result.ResultDictionary["data"] as IDictionary;
			string url = data["url"] as string;
			ImageLoader.LoadImage(url, callback);
        }
    }
    
    private string GetGameLink()
    {
       // The current time makes each link differ from the last one.
       return GAME_LINK + "?d=" + DateTime.Now.Ticks;
    }
    
    public void ShareWithMessage( string message, string name, string caption, string description )
    {
        // Without publish_actions it asks for that permission and calls itself again only once it
        // is granted; a refusal ends the share.
        if (AccessToken.CurrentAccessToken.Permissions.Contains("publish_actions"))
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("link", GetGameLink());
            parameters.Add("picture", SHARE_IMAGE_LINK);
            parameters.Add("name", name);
            parameters.Add("caption", caption);
            parameters.Add("description", description);
            if (!string.IsNullOrEmpty(message))
            {
                parameters.Add("message", message);
            }
            KPIManager.LogEvent(KPIManager.INITIATE_SHARE);
            FB.API("/me/feed", HttpMethod.POST, ShareCallback, parameters);
        }
        else
        {
            List<string> permissions = new List<string>();
            permissions.Add("publish_actions");
            FB.LogInWithPublishPermissions(permissions, (result) => {
                if (AccessToken.CurrentAccessToken.Permissions.Contains("publish_actions"))
                {
                    ShareWithMessage(message, name, caption, description);
                }
            });
        }
    }

    private void ShareCallback(IGraphResult result)
    {
        if (String.IsNullOrEmpty(result.Error) && !result.Cancelled)
        {
            KPIManager.LogEvent(KPIManager.COMPLETE_SHARE);
        }
    }

    /* Send Gift through fb */
    public void SendGiftTo(string fbId, System.Action<bool> callback)
    {
        // Sends an app request to one recipient; SendGiftCallback records the outcome.
        FB.AppRequest("هدية منا اليك، نتوقع الرد بالمثل", new string[] {fbId}, null, null, null, string.Empty, string.Empty, (result) => SendGiftCallback(result,callback));
    }
    
    private void SendGiftCallback(IAppRequestResult result, System.Action<bool> callback )
    {
        if (String.IsNullOrEmpty(result.Error) && !result.Cancelled)
        {
            // Each recipient is recorded on the server with id "requestId_fbId"; for example,
            // request 123 to friend 456 gives "123_456". GiftsManager may call the callback once
            // per recipient.
            foreach (string fbId in result.To)
            {
                GiftsManager.UserSentGift(fbId, result.RequestID + "_" + fbId, callback);
            }
        }
        else
        {
            // An error or a cancel reports false once.
            callback(false);
        }
    }
    
    public void GetAppRequests()
    {
        FB.API("/me/apprequests", HttpMethod.GET, HandleAppRequests);
    }
    
    private void HandleAppRequests(IGraphResult result)
    {
        // Every pending app request is deleted, one DELETE per request id, and nothing else is
        // done with them.
        if (String.IsNullOrEmpty(result.Error) && !result.Cancelled)
        {
            JSONNode node = JSON.Parse(result.RawResult);
            JSONArray jsonFriends = node["data"].AsArray;
            
            foreach (JSONNode jsonFriend in jsonFriends)
            {
                DeleteObject((string)jsonFriend["id"]);
            }
        }
    }

    public void DeleteObject(string objId)
    {
        // Sent without a callback, so the result is ignored.
        FB.API("/" + objId, HttpMethod.DELETE);
    }





    /* Send invites */ // this starts the logic
    public void SendInvitationsTo( List<string> friendsIds )
    {
        Dictionary<string, object> properties = new Dictionary<string, object>();
        properties.Add("numOfInvitation", friendsIds.Count);
        KPIManager.LogEvent(KPIManager.INITIATE_INVITE, properties);
        // Only the first 25 ids are sent, through GetRange(0, Min(count, 25)), while the initiate
        // event counts the whole list; for example, 40 ids log 40 but only 25 get requests. An
        // empty list gives an empty recipient range.
        FB.AppRequest("نتحداك في المملكة، اضعط هنا و اثبت جدارتك", friendsIds.GetRange(0, Mathf.Min(friendsIds.Count, 25)), null, null, null, string.Empty, string.Empty, SendInvitesCallback);
    }

    private void SendInvitesCallback(IAppRequestResult result )
    {
        if (String.IsNullOrEmpty(result.Error) && !result.Cancelled)
        {
            Dictionary<string, object> properties = new Dictionary<string, object>();
            // Counts the recipients the dialog actually reported.
            properties.Add("numOfInvitation", result.To.Count());
            KPIManager.LogEvent(KPIManager.COMPLETE_INVITE, properties);
        }
    }
}
