/// <summary>
/// Checks on the player's wealth.
/// </summary>
public static class Wealth
{
    /// <summary>
    /// A life is left or unlimited lives are running.
    /// </summary>
    public static bool IsLivesOk()
    {
        return The.wealth.Get(WealthType.LIVES) > 0 || The.wealth.HasEnchant(WealthType.UNLIMITED_LIVES);
    }
}
