/*
 * Stats declares loadPlayerStats, which takes a GoogleApiClient and a bool and returns a
 * PendingResult typed as Stats_LoadPlayerStatsResultObject. Stats_LoadPlayerStatsResult adds
 * getPlayerStats to Result, so it also has getStatus.
 */
namespace Com.Google.Android.Gms.Games.Stats
{
    #region Stats

    public interface Stats
    {
        #region loadPlayerStats

        Com.Google.Android.Gms.Common.Api.PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats
            (Com.Google.Android.Gms.Common.Api.GoogleApiClient arg_GoogleApiClient_1
                , bool arg_bool_2);

        #endregion
    }

    #endregion

    #region LoadPlayerStatsResult

    public interface Stats_LoadPlayerStatsResult : Com.Google.Android.Gms.Common.Api.Result
    {
        #region getPlayerStats

        PlayerStats getPlayerStats();

        #endregion
    }

    #endregion
}
