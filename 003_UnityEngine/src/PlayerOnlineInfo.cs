/*
 * Records a player's user id, table id and activity time from JSON, with the FbId passed in
 * separately.
 */
using SimpleJSON;

public class PlayerOnlineInfo {

	public string FbId;
	public int UserId;
	public string TableId;
	public long ActivtyTime;

	public PlayerOnlineInfo(string fbId, JSONNode dataToFill)
	{
		FbId = fbId;
		UserId = dataToFill["userId"].AsInt;
		TableId = dataToFill["tableId"];
		ActivtyTime = (long) dataToFill["activtyTime"].AsDouble;
	}
}
