/*
 * Player statistics contracts. loadPlayerStats takes a GoogleApiClient and a bool, and returns a
 * PendingResult of Stats_LoadPlayerStatsResultObject. Stats_LoadPlayerStatsResult extends Result
 * and exposes PlayerStats. PlayerStats reports day, purchase and session counts as ints, and
 * lengths, percentiles, probabilities and spend as floats.
 */
using Com.Google.Android.Gms.Common.Api;

namespace Com.Google.Android.Gms.Games.Stats
{
	public interface PlayerStats
	{
		float getAverageSessionLength();

		float getChurnProbability();

		int getDaysSinceLastPlayed();

		int getNumberOfPurchases();

		int getNumberOfSessions();

		float getSessionPercentile();

		float getSpendPercentile();

		float getSpendProbability();

		float getHighSpenderProbability();

		float getTotalSpendNext28Days();
	}

	public interface Stats
	{
		PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(GoogleApiClient arg_GoogleApiClient_1, bool arg_bool_2);
	}

	public interface Stats_LoadPlayerStatsResult : Result
	{
		PlayerStats getPlayerStats();
	}
}
