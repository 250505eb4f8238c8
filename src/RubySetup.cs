using System.Collections.Generic;
using Internal;

/// <summary>
/// The game's exchange rates of rubies for gold and stars.
/// </summary>
public class RubySetup
{
    /// <summary>
    /// Gold one ruby buys.
    /// </summary>
    public int RubiesToGoldRatio = 100;

    /// <summary>
    /// Stars one ruby buys at the plain rate.
    /// </summary>
    public int StarToRubyRatio = 2;

    /// <summary>
    /// Star packs as (stars, rubies); the bigger packs give stars beyond the plain rate.
    /// </summary>
    public List<KeyValuePair<int, int>> StarsExchangeRates = new List<KeyValuePair<int, int>>
    {
        new KeyValuePair<int, int>(20, 10),
        new KeyValuePair<int, int>(45, 20),
        new KeyValuePair<int, int>(100, 45),
        new KeyValuePair<int, int>(200, 90),
        new KeyValuePair<int, int>(420, 180),
        new KeyValuePair<int, int>(900, 360)
    };

    /// <summary>
    /// Gold packs in GoldPack order.
    /// </summary>
    public List<GoldPackConfig> GoldExchangeRates = new List<GoldPackConfig>
    {
        new GoldPackConfig(GoldPack.Pack25, 2500, 25),
        new GoldPackConfig(GoldPack.Pack50, 5200, 50),
        new GoldPackConfig(GoldPack.Pack100, 10800, 100),
        new GoldPackConfig(GoldPack.Pack200, 22000, 200),
        new GoldPackConfig(GoldPack.Pack500, 57000, 500),
        new GoldPackConfig(GoldPack.Pack1000, 120000, 1000)
    };

    public GoldPackConfig GetGoldExchangeRate(GoldPack pack)
    {
        return GoldExchangeRates.Find(rate => rate.Pack == pack);
    }
}
