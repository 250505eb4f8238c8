// Stand-in for the Google Play Games plugin and Google Play services types that src names; no member of them is used.
namespace GooglePlayGames.BasicApi
{
    public enum CommonStatusCodes { }

    public class PlayerStats { }
}

namespace GooglePlayGames.Native.PInvoke
{
    public sealed class PlatformConfiguration { }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class GoogleApiClient { }

    public class PendingResult<R> { }

    public class Status { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class Stats_LoadPlayerStatsResultObject { }
}
