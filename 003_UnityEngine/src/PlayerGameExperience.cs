/*
 * Holds a player's experience and playing level for one game. The direct constructor starts at
 * level 1, while the JSON one reads the level from playLevelId.
 */
using SimpleJSON;

public class PlayerGameExperience
{
    public int GameId;
    public int PlayingLevel;
    public int Experience;

    public PlayerGameExperience(int gameId, int experience)
    {
        GameId = gameId;
        Experience = experience;
        PlayingLevel = 1;
    }

    public PlayerGameExperience(JSONNode dataToFill)
    {
        GameId = dataToFill["gameId"].AsInt;
        Experience = dataToFill["experience"].AsInt;
        PlayingLevel = dataToFill["playLevelId"].AsInt;
    }
}
