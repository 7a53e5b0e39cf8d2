// Stand-in for Prime31's GameCenter plug-in (a leaderboard service, not rebuilt): a request to
// show the leaderboard is logged.
using UnityEngine;

public enum GameCenterLeaderboardTimeScope { Today, Week, AllTime }

public static class GameCenterBinding
{
    public static void showLeaderboardWithTimeScope(GameCenterLeaderboardTimeScope timeScope)
    {
        Debug.Log("GameCenter: show leaderboard " + timeScope);
    }
}
