/*
 * Reads a daily bonus's maximum value, amount and gift id from a JSON node as integers.
 */
using SimpleJSON;
using UnityEngine;

public class DailyBonus
{
	public int MaxValue;
	public int Amount;
	public int GiftId;

    public DailyBonus(JSONNode data)
    {
		MaxValue = data["maxValue"].AsInt;
		Amount = data["amount"].AsInt;
		GiftId = data["giftId"].AsInt;
    }
}
