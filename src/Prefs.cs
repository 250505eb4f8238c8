/*
 * Wraps PlayerPrefs with keys taken from the PrefsKind member's name, so renaming a member changes
 * its key. The setters do not call Save themselves.
 */
using UnityEngine;

/// <summary>
/// PlayerPrefs keyed by PrefsKind.
/// </summary>
public static class Prefs
{
    public static int GetInt(PrefsKind key, int defaultValue = 0)
    {
        // A missing key yields defaultValue, which is 0 unless one is given.
        return PlayerPrefs.GetInt(key.ToString(), defaultValue);
    }

    public static void SetInt(PrefsKind key, int value)
    {
        PlayerPrefs.SetInt(key.ToString(), value);
    }

    public static string GetString(PrefsKind key, string defaultValue = "")
    {
        return PlayerPrefs.GetString(key.ToString(), defaultValue);
    }

    public static void SetString(PrefsKind key, string value)
    {
        PlayerPrefs.SetString(key.ToString(), value);
    }

    public static void Save()
    {
        PlayerPrefs.Save();
    }
}
