/// <summary>
/// Backgrounds a scene can show.
/// </summary>
public enum BackgroundKind
{
    Default,
    Map,
    Game
}
