/*
 * Internal client contract that creates a platform configuration and a token client, and loads
 * player stats from a native pointer through a callback.
 */
using System;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
	internal interface IClientImpl
	{
		Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration();

		TokenClient CreateTokenClient(string playerId, bool reset);

		void GetPlayerStats(IntPtr apiClientPtr, Action<CommonStatusCodes, PlayerStats> callback);
	}
}
