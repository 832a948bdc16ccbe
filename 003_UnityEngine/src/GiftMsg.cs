/*
 * Reads a gift request's sender, receiver and request ids from JSON, and its send time truncated
 * to a long.
 */
using System;
using SimpleJSON;

public class GiftMsg
{
	public String FromFBId;
	public String ToFBId;
	public String ReqId;
	public long SendTime;


	public GiftMsg(JSONNode data)
	{

		FromFBId = data["fromFBIdStr"];
		ToFBId = data["toFBIdStr"];
		ReqId = data["requestId"];
		SendTime = (long) data["sendTime"].AsDouble;
	}
}
