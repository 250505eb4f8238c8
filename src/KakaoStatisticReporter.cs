using Boomlagoon.JSON;
using Kakao;

/// <summary>
/// Hands each event to Kakao analytics, named by its "_t" tag, with its JSON text as the data.
/// </summary>
public class KakaoStatisticReporter : AbstractStatisticReporter
{
    public override void Write(GameUpdate gameUpdate)
    {
        foreach (GameStat stat in gameUpdate.stats)
        {
            JsonObject json = stat.SerializeJson();
            KakaoAnalytics.LogEvent(json.GetString("_t"), json.ToString());
        }
    }

    public override void Init() { }

    public override void Shutdown() { }

    public override void SetUserId(string userId)
    {
        KakaoAnalytics.SetUserId(userId);
    }
}
