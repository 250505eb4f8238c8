using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Small text and input helpers.
/// </summary>
public static class Utils
{
    public static void AppendLine(StringBuilder sb, string line)
    {
        if (!string.IsNullOrEmpty(line))
        {
            sb.AppendLine(line);
        }
    }

    /// <summary>
    /// Writes every character above ASCII as a \uXXXX escape, as the JSON records store names.
    /// </summary>
    public static string EncodeNonAsciiCharacters(string value)
    {
        var sb = new StringBuilder();
        foreach (char c in value)
        {
            if (c > 127)
            {
                sb.Append("\\u").Append(((int)c).ToString("x4"));
            }
            else
            {
                sb.Append(c);
            }
        }
        return sb.ToString();
    }

    /// <summary>
    /// Turns \uXXXX escapes back into characters; null gives an empty string.
    /// </summary>
    public static string DecodeEncodedNonAsciiCharacters(string value)
    {
        if (value == null)
        {
            return string.Empty;
        }
        return Regex.Replace(value, @"\\u([0-9a-fA-F]{4})",
            m => ((char)int.Parse(m.Groups[1].Value, NumberStyles.HexNumber)).ToString());
    }

    /// <summary>
    /// Two digits, e.g. 5 gives "05".
    /// </summary>
    public static string Format00(int value)
    {
        return value.ToString("00");
    }

    /// <summary>
    /// The key went down this frame with exactly the given modifiers held.
    /// </summary>
    public static bool GetKeyDown(KeyCode key, bool shift = false, bool ctrl = false, bool alt = false)
    {
        return Input.GetKeyDown(key)
            && Input.GetKey(KeyCode.LeftShift) == shift
            && Input.GetKey(KeyCode.LeftControl) == ctrl
            && Input.GetKey(KeyCode.LeftAlt) == alt;
    }
}
