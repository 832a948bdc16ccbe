/*
 * Shared, mutable static settings: the server address, scene numbers (LOADING_SCENE is left at its
 * default of 0) and a player round time of 16.
 */
using UnityEngine;

public class GameConstants
{
    public static string SERVER_URL = "https://secure.gameserver.example/CCRestServer"; 
    public static int MAIN_SCENE=1;
    public static int PLAYING_SCENE=2;
    public static int LOADING_SCENE;
    public static float PLAYER_ROUND_TIME=16f;
}
