/// <summary>
/// Artifacts a reward can give; the name of each is also its sprite name.
/// </summary>
public enum ArtifactKind
{
    None,
    Amulet,
    Crown,
    Scroll
}
