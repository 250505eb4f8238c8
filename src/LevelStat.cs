/*
 * Extends the base stat's JSON with the level's outcome, adding each field only when it differs
 * from its default. A zero score, zero stars or boosters, false flags or a null comment or raw
 * text leave no key at all.
 */
using Boomlagoon.JSON;

/// <summary>
/// Outcome of a level, or a support message sent in its form.
/// </summary>
public class LevelStat : GameStat
{
    public int score;
    public int stars;
    public string comment;
    public bool win;
    public bool wasCompleted;
    public int usedBoosters;
    public string raw;

    public override JsonObject SerializeJson()
    {
        JsonObject json = base.SerializeJson();
        // A reader sees no difference between a zero score and an absent one, since both arrive
        // without the key.
        if (score != 0) { json.Add("score", score); }
        if (stars != 0) { json.Add("stars", stars); }
        if (comment != null) { json.Add("comment", comment); }
        if (win != false) { json.Add("win", win); }
        if (wasCompleted != false) { json.Add("wasCompleted", wasCompleted); }
        if (usedBoosters != 0) { json.Add("usedBoosters", usedBoosters); }
        if (raw != null) { json.Add("raw", raw); }
        return json;
    }
}
