/// <summary>
/// Build-wide GUI switches; the project config is the one The holds.
/// </summary>
public static class GlobalSetup
{
    public static bool alphaAnimations = true;

    public static ProjectConfig projectConfig
    {
        get { return The.config; }
    }
}
