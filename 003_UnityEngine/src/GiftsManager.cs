/*
 * Client side of the friend-gift servlet: it queries received gifts (either a count or a full
 * list), tracks gifts the player has sent, records new sends and collects gifts. userSentGifts is
 * keyed by recipient Facebook id, filled from the RequestUserSentGifts and UserSentGift responses,
 * and checked by CanSendGiftTo. Init must run before any of these, because the handlers and the
 * check use that dictionary. Results reach the UI through GlobalEventManager broadcasts.
 */
using System;
using System.Collections.Generic;

using SimpleJSON;

public class GiftsManager
{
	private const string GIFTS_LINK = "/FriendsGiftsServlet";
	
	/// <summary>
	/// One entry per recipient id. Any entry blocks further gifts in CanSendGiftTo, and entries are
	/// cleared only by Init.
	/// </summary>
	private static Dictionary<string, GiftMsg> userSentGifts;

	public GiftsManager()
	{
	
	}
	
	public static void Init()
	{
		userSentGifts = new Dictionary<string, GiftMsg>();
	}
	
	///////////////////////////////////////////////////////////
	// public API query methods
	
	public static void RequestUserGifts( bool inDetails )
	{
		Dictionary<string, string> parameters = new Dictionary<string, string>();
		parameters.Add ( "GiftOperation", "Requestusergifts" );
		parameters.Add ( "inDetails", inDetails.ToString() );
		// inDetails is captured so one handler can parse either response shape.
		ServerManager.Instance.DoGet ( GIFTS_LINK, parameters, (node) => HandleUserRequestGiftsDetails(node, inDetails) );
	}
	
	private static void HandleUserRequestGiftsDetails(JSONNode node, bool inDetails )
	{
		JSONNode jsonResponse = node[ "objectToSend" ];
		// When false, objectToSend is an integer count; when true, it is an array of gift messages
		// that is broadcast as a list.
		if ( !inDetails )
		{
			int giftsCount = jsonResponse.AsInt;
            GlobalEventManager.Broadcast<int>(GlobalEvent.FRIENDS_GIFTS_COUNT_UPDATED, giftsCount);
		}
		else
		{
			List<GiftMsg> receivedGifts = new List<GiftMsg>();
			for ( int i = 0; i < jsonResponse.Count; i++ )
			{
                GiftMsg giftMsg = new GiftMsg( jsonResponse[i] );
                receivedGifts.Add(giftMsg);
            }
            GlobalEventManager.Broadcast<List<GiftMsg>>(GlobalEvent.FRIENDS_GIFTS_RECIEVED, receivedGifts);
        }
	}

	public static void RequestUserSentGifts()
	{
		Dictionary<string, string> parameters = new Dictionary<string, string>();
		parameters.Add ( "GiftOperation", "Requestusersentgifts" );
		ServerManager.Instance.DoGet ( GIFTS_LINK, parameters, HandleUserRequestSentGifts );
	}
	
	private static void HandleUserRequestSentGifts(JSONNode node)
	{
		JSONNode jsonResponse = node[ "objectToSend" ];
		
		for ( int i = 0; i < jsonResponse.Count; i++ )
		{
			GiftMsg giftMsg = new GiftMsg( jsonResponse[i] );
			userSentGifts.Add ( giftMsg.ToFBId, giftMsg );
		}
	}
	
	public static void UserSentGift( string toFBId, string requestId, Action<bool> callback)
	{
		Dictionary<string, string> parameters = new Dictionary<string, string>();
		parameters.Add ( "GiftOperation", "Usersentgift" );
        JSONClass jsonGift = new JSONClass();
        jsonGift.Add("fromFBId", new JSONData(PlayerManager.Instance.Player.FbId.ToString()));
        jsonGift.Add("toFBId", new JSONData(toFBId));
        jsonGift.Add("reqId", new JSONData(requestId));
        parameters.Add("data", jsonGift.ToString());
        // A server error reports false to the caller; on success the callback gets true only after
        // the returned gifts are recorded.
        ServerManager.Instance.DoPost(GIFTS_LINK, parameters, (node) => HandleUserSentGift(node ,callback), (error) => callback(false));
    }

    private static void HandleUserSentGift(JSONNode node, System.Action<bool> callback)
    {
        JSONNode jsonResponse = node["objectToSend"];
        for (int i = 0; i < jsonResponse.Count; i++)
        {
            GiftMsg giftMsg = new GiftMsg(jsonResponse[i]);
            userSentGifts.Add(giftMsg.ToFBId.ToString(), giftMsg);
        }
        callback(true);
    }

    public static void CollectGift( GiftMsg giftMsg )
    {
        Dictionary<string, string> parameters = new Dictionary<string, string>();
        parameters.Add("GiftOperation", "Usercollectedgift");
        parameters.Add("reqId", giftMsg.ReqId );
        ServerManager.Instance.DoGet(GIFTS_LINK, parameters, HandleCollectGift);
    }

    private static void HandleCollectGift(JSONNode node)
    {
        JSONNode jsonResponse = node["objectToSend"];
        double givenChips = jsonResponse["chipsCount"].AsDouble;
        // The server's chipsCount is passed to Player.SetChips as is, then FRIEND_GIFT_COLLECTED
        // is broadcast.
        PlayerManager.Instance.Player.SetChips(givenChips);
        GlobalEventManager.Broadcast(GlobalEvent.FRIEND_GIFT_COLLECTED);
    }

    public static bool CanSendGiftTo(string fbId)
    {
       // Returns true when no sent gift is recorded for the id, which includes the time before any
       // sent-gifts data has loaded.
       return  !userSentGifts.ContainsKey(fbId);
    }
}
