using System;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Taps and reads the objects under the UI root by their path, and hides popup views.
/// </summary>
static class Ui
{
    public static GameObject Find(string path)
    {
        return EngineHost.Find("UI Root/" + path);
    }

    public static void Tap(string path)
    {
        EngineHost.Tap(Find(path));
    }

    public static string Text(string path)
    {
        return Find(path).GetComponent<UILabel>().text;
    }

    public static string Sprite(string path)
    {
        return Find(path).GetComponent<UISprite>().spriteName;
    }

    /// <summary>
    /// Moves these views aside until disposed; call it before they are first loaded.
    /// </summary>
    public static IDisposable Without(params string[] views)
    {
        string[] files = views.Select(v => Path.Combine(AppContext.BaseDirectory, "Resources", "Popups", v + ".json")).ToArray();
        foreach (string file in files)
        {
            File.Move(file, file + ".hidden");
        }
        return new Restore(files);
    }

    sealed class Restore : IDisposable
    {
        readonly string[] files;

        public Restore(string[] files)
        {
            this.files = files;
        }

        public void Dispose()
        {
            foreach (string file in files)
            {
                File.Move(file + ".hidden", file);
            }
        }
    }
}
