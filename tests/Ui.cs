using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// The player's side of the popups: find and tap under the UI root, read what was logged, and
/// run without a popup's view to reach its fallback.
/// </summary>
static class Ui
{
    public static GameObject Find(string path)
    {
        return EngineHost.Find("UI Root/" + path);
    }

    public static string Text(string path)
    {
        return Find(path).GetComponent<UILabel>().text;
    }

    public static void Tap(string path)
    {
        EngineHost.Tap(Find(path));
        EngineHost.Run(0.3f);
    }

    /// <summary>
    /// What is logged from now until the next Game.Start().
    /// </summary>
    public static List<string> Logged()
    {
        var logged = new List<string>();
        Application.logMessageReceived += (condition, stackTrace, type) => logged.Add(condition);
        return logged;
    }

    /// <summary>
    /// Runs with the popup's view file moved aside; call it before that view is first loaded.
    /// </summary>
    public static void WithoutView(string popup, Action run)
    {
        string file = Path.Combine(AppContext.BaseDirectory, "Resources", "Popups", popup + ".json");
        File.Move(file, file + ".off");
        try
        {
            run();
        }
        finally
        {
            File.Move(file + ".off", file);
        }
    }
}
