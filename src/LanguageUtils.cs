/// <summary>
/// Grammar helpers for the localized texts.
/// </summary>
public static class LanguageUtils
{
    /// <summary>
    /// The gender argument the texts choose their word forms by: 1 female, 0 male or unknown.
    /// </summary>
    public static int GetGender(GenderKind gender)
    {
        return gender == GenderKind.Female ? 1 : 0;
    }
}
