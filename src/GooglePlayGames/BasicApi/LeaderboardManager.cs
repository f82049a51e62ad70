/*
 * Leaderboard query options for start position, time span and collection. Every member starts at
 * 1, so a zero default matches none.
 */
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.BasicApi
{
    public enum LeaderboardStart
    {
        TopScores = 1,
        PlayerCentered = 2,
    }

    public enum LeaderboardTimeSpan
    {
        Daily = 1,
        Weekly = 2,
        AllTime = 3,
    }

    public enum LeaderboardCollection
    {
        Public = 1,
        Social = 2,
    }
}
