/*
 * Per-platform factory that builds the PlatformConfiguration and a TokenClient for a player ID. It
 * also loads PlayerStats from a native API client pointer, which come back with a
 * CommonStatusCodes value.
 */
using System;
using GooglePlayGames.Native.PInvoke;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
    internal interface IClientImpl
    {
        PlatformConfiguration CreatePlatformConfiguration();
        GooglePlayGames.TokenClient CreateTokenClient(string playerId, bool reset);

        void GetPlayerStats(IntPtr apiClientPtr,
                            Action<CommonStatusCodes, PlayerStats> callback);
    }
}
