using System;
using Boomlagoon.JSON;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// One statistics event with the fields every event carries; when, where and on which platform it
/// happened are filled in as it is made.
/// </summary>
public class GameStat
{
    public string id;
    public string evnt;
    public string levelName;
    public float time;
    public string eventDate;
    public float sceneTime;
    public string sceneName;
    public string platform;
    public int rubies;
    public int levelsVersion;

    public GameStat()
    {
        time = Time.realtimeSinceStartup;
        eventDate = DateTime.UtcNow.ToString("u");
        sceneName = SceneManager.GetActiveScene().name;
        platform = Application.platform.ToString();
    }

    public GameStat(string evnt) : this()
    {
        this.evnt = evnt;
    }

    public virtual string Serialize()
    {
        return SerializeJson().ToString();
    }

    /// <summary>
    /// The common fields under a "_t" tag of the runtime type's name; unset fields are left out.
    /// </summary>
    public virtual JsonObject SerializeJson()
    {
        JsonObject json = new JsonObject();
        json.Add("_t", GetType().Name);
        if (id != null) { json.Add("id", id); }
        if (evnt != null) { json.Add("evnt", evnt); }
        if (levelName != null) { json.Add("levelName", levelName); }
        if (time != 0f) { json.Add("time", (double)time); }
        if (eventDate != null) { json.Add("eventDate", eventDate); }
        if (sceneTime != 0f) { json.Add("sceneTime", (double)sceneTime); }
        if (sceneName != null) { json.Add("sceneName", sceneName); }
        if (platform != null) { json.Add("platform", platform); }
        if (rubies != 0) { json.Add("rubies", rubies); }
        if (levelsVersion != 0) { json.Add("levelsVersion", levelsVersion); }
        return json;
    }
}
