/*
 * Holds the metadata of one saved entry: a description, a save hash, a creation time and a format
 * number, read from and written to Boomlagoon JSON. Reading fills every field and then calls the
 * inherited OnDeserialized hook. Writing tags the object with "_t" SaveLogInfo and drops null
 * strings and zero numbers.
 */
using System.Security.Cryptography;
using System.Linq.Expressions;
using System.Text;
using Boomlagoon.JSON;
using Plugins.MatchThree;
using UnityEngine;

public class SaveLogInfo : RequestDecoder<SaveLogInfo>
{
	public string description;
	public string saveHash;
	public long createdAt;
	public int format;

	public SaveLogInfo() { }

	public static SaveLogInfo Deserialize(string s)
	{
		return DeserializeJson(JsonObject.Parse(s));
	}

	public static SaveLogInfo DeserializeJson(JsonObject source)
	{
		if (source == null) { return null; }

		SaveLogInfo instance = new SaveLogInfo();

		instance.description = source.GetString("description");		
		instance.saveHash = source.GetString("saveHash");		
		instance.createdAt = source.GetLong("createdAt");		
		instance.format = (int)source.GetLong("format");		

		// Called only after all four fields are assigned, so the hook sees a complete instance.
		instance.OnDeserialized();
		return instance;
	}

	public override string Serialize()
	{
		return SerializeJson().ToString();
	}

	public JsonObject SerializeJson()
	{
		JsonObject json = new JsonObject();
        json.Add("_t", "SaveLogInfo");
        if (description != null) { json.Add("description", description); }
        if (saveHash != null) { json.Add("saveHash", saveHash); }
        // A createdAt of 0 is omitted, the same way a format of 0 is.
        if (createdAt != default(long)) { json.Add("createdAt", createdAt); }
        if (format != 0) { json.Add("format", format); }
		return json;
	}

	public override string ToString()
	{
		// Gives a readable one-line form for logs; null strings appear as empty text.
		return string.Format("Description: {0}, SaveHash: {1}, CreatedAt: {2}, Format: {3}",
						description, saveHash, createdAt, format);
	}
}
