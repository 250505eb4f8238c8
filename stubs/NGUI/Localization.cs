// Stand-in for NGUI's Localization: looks keys up in Resources/Localization.txt (CSV: KEY,English header, then Key,Text lines).
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public static class Localization
{
    static string mLanguage = "English";
    static List<string> mLanguages;
    static Dictionary<string, List<string>> mRows;

    public static string language { get { return mLanguage; } set { mLanguage = value; } }

    /// <summary>The text of key in the current language (or the first one), or the key itself when unknown.</summary>
    public static string Get(string key)
    {
        if (mRows == null)
        {
            Load();
        }
        int column = Mathf.Max(1, mLanguages.IndexOf(mLanguage));
        return key != null && mRows.TryGetValue(key, out var row) && column < row.Count ? row[column] : key;
    }

    /// <summary>Forgets the loaded table and language, so the next Get reads the file again.</summary>
    internal static void Reset()
    {
        mRows = null;
        mLanguage = "English";
    }

    static void Load()
    {
        mRows = new Dictionary<string, List<string>>();
        mLanguages = new List<string>();
        var asset = Resources.Load<TextAsset>("Localization");
        if (asset == null)
        {
            return;
        }
        foreach (var row in ParseCsv(asset.text))
        {
            if (mLanguages.Count == 0)
            {
                mLanguages = row;
            }
            else if (row.Count > 1)
            {
                mRows[row[0]] = row;
            }
        }
    }

    /// <summary>Rows of fields; a field in "..." may hold commas, line breaks and "" for a quote.</summary>
    static List<List<string>> ParseCsv(string text)
    {
        var rows = new List<List<string>>();
        var row = new List<string>();
        var field = new StringBuilder();
        bool quoted = false;
        for (int i = 0; i <= text.Length; i++)
        {
            char c = i < text.Length ? text[i] : '\n';
            if (quoted)
            {
                if (c != '"')
                {
                    field.Append(c);
                }
                else if (i + 1 < text.Length && text[i + 1] == '"')
                {
                    field.Append('"');
                    i++;
                }
                else
                {
                    quoted = false;
                }
            }
            else if (c == '"')
            {
                quoted = true;
            }
            else if (c == ',' || c == '\n')
            {
                row.Add(field.ToString());
                field.Clear();
                if (c == '\n')
                {
                    if (row.Count > 1 || row[0].Length > 0)
                    {
                        rows.Add(row);
                    }
                    row = new List<string>();
                }
            }
            else if (c != '\r')
            {
                field.Append(c);
            }
        }
        return rows;
    }
}
