/*
 * Holds an id, name, score and FbId string read from JSON, or left at their defaults by the empty
 * constructor.
 */
using UnityEngine;
using SimpleJSON;

public class PlayerItem
{
    public int Id;
    public string Name;
    public int Score;
	public string FbId;

    public PlayerItem()
    {
    }
    public PlayerItem(JSONNode dataToFill)
    {
		Id = dataToFill["id"].AsInt;
        Name = dataToFill["name"];
        Score = dataToFill["score"].AsInt;
        FbId = dataToFill["fbIdStr"];
    }
}
