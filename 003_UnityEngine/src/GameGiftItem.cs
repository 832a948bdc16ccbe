/*
 * Maps a gift JSON node onto typed fields. The ids and the chip and diamond bonuses are read as
 * integers, and the gift type is kept as a string.
 */
using SimpleJSON;

public class GameGiftItem
{
    public int ItemId;
    public int UserId;
	public int GameId;
	public int ObjectInfoId;
	public int BonusChips;
	public int BonusDiamonds;
	public string GiftType;

    public GameGiftItem(JSONNode data)
    {
        ItemId = data["id"].AsInt;
        UserId = data["userId"].AsInt;
        GameId = data["gameId"].AsInt;
        ObjectInfoId = data["objectInfoId"].AsInt;
        BonusChips = data["bonusChips"].AsInt;
        BonusDiamonds = data["bonusDiamonds"].AsInt;

        GiftType = data["giftType"];
    }
}
