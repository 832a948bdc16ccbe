/*
 * One store item the user owns, read from JSON. InUse marks the item currently applied for its
 * Type, and Player's helpers read and reset it.
 */
using System;
using SimpleJSON;

public class PurchasedStoreItem
{
	public int Id;
	public int ItemId;
	public int UserId;
	public int BuyerId;
	public string Type;
    public bool InUse;

    public PurchasedStoreItem(JSONNode data)
    {
        Id = data["id"].AsInt;
        ItemId = data["itemId"].AsInt;
        UserId = data["userId"].AsInt;
        BuyerId = data["buyerId"].AsInt;
        Type = data["type"];
        InUse = data["inUse"].AsBool;
    }
}
