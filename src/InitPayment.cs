/*
 * A request object sent to the "payment" url, carrying a source, an optional type and a language
 * code, and converted to and from Boomlagoon JSON. Serialization tags the object with an "_t"
 * value of InitPayment.
 */
using System.Security.Cryptography;
using System.Text;
using Boomlagoon.JSON;
using UnityEngine;

public class InitPayment : AbstractRequest
{
    public string type;
    public string source;
    public string lang;

    public InitPayment() { }

    /// <summary>
    /// Lang is copied from Localization.language when the request is built, so a later language
    /// change does not affect this request. Type stays null and is left out of the JSON.
    /// </summary>
    public InitPayment(string source)
    {
        this.source = source;
        this.lang = Localization.language;
    }

    /// <summary>
    /// The new modifier hides the base class's static member of the same name. A call made through
    /// AbstractRequest does not reach this one.
    /// </summary>
    public static new InitPayment Deserialize(string s)
    {
        return DeserializeJson(JsonObject.Parse(s));
    }

    public static new InitPayment DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new InitPayment()
        {
            type = source.GetString("type"),
            source = source.GetString("source"),
            lang = source.GetString("lang"),
        };
    }

    public override string Serialize()
    {
        return SerializeJson().ToString();
    }

    public JsonObject SerializeJson()
    {
        JsonObject json = new JsonObject();
        // The "_t" tag is always written, but DeserializeJson never reads it back.
        json.Add("_t", "InitPayment");
        if (type != null) { json.Add("type", type); }
        if (source != null) { json.Add("source", source); }
        if (lang != null) { json.Add("lang", lang); }
        return json;
    }

    public override string url
    {
        get { return "payment"; }
    }
} // InitPayment
