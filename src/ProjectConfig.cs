using System.Collections.Generic;

/// <summary>
/// What a player's build is configured with, read from settings.json.
/// </summary>
public class ProjectConfig
{
    public string bundleID;
    public string iOSAppID;
    public string Version;
    public string logsUrl;
    public string houseAdsUrl;
    public string splunkHost;
    public int splunkPort;
    public List<Flag> flags = new List<Flag>();
    /// <summary>
    /// Bundle ids of the games the more-games popup offers.
    /// </summary>
    public List<string> moreGames = new List<string>();

    public bool HasFlag(Flag flag)
    {
        return flags.Contains(flag);
    }
}
