using System;
using UnityEngine;

/// <summary>
/// An id for this device, made once and kept in PlayerPrefs.
/// </summary>
public static class DeviceUniqueIdentifier
{
    const string Key = "deviceUniqueIdentifier";

    public static string Get()
    {
        string id = PlayerPrefs.GetString(Key);
        if (id.Length == 0)
        {
            id = Guid.NewGuid().ToString("N");
            PlayerPrefs.SetString(Key, id);
            PlayerPrefs.Save();
        }
        return id;
    }
}
