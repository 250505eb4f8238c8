using System.Collections.Generic;
using Boomlagoon.JSON;

/// <summary>
/// A batch of statistics events from one client, as the reporters send it.
/// </summary>
public class GameUpdate
{
    public List<GameStat> stats;
    public string clientUid;

    public GameUpdate(List<GameStat> stats, string clientUid)
    {
        this.stats = stats;
        this.clientUid = clientUid;
    }

    /// <summary>
    /// One JSON object: the client id and, under "stats", the array of the events' JSON objects.
    /// </summary>
    public string Serialize()
    {
        JsonObject json = new JsonObject();
        json.Add("clientUid", clientUid);
        string head = json.ToString();
        string items = string.Join(",", stats.ConvertAll(stat => stat.SerializeJson().ToString()));
        return head.Substring(0, head.Length - 1) + ",\"stats\":[" + items + "]}";
    }
}
