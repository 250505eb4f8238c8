using System;
using Boomlagoon.JSON;
using Social;
using UnityEngine;

/// <summary>
/// One friend of the player, as the social service describes them.
/// </summary>
public class FriendInfo
{
    public string id;
    public string firstName;
    public string lastName;

    public static FriendInfo DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new FriendInfo()
        {
            id = source.GetString("id"),
            firstName = source.GetString("firstName"),
            lastName = source.GetString("lastName"),
        };
    }

    /// <summary>
    /// Stands in for a friend that is not known, so the popups still have a name to show.
    /// </summary>
    public static FriendInfo GetUnknownUser()
    {
        return new FriendInfo { id = string.Empty, firstName = Localization.Get("UnknownUser") };
    }

    public string GetName()
    {
        return firstName;
    }

    public string GetLastName()
    {
        return lastName;
    }

    public string GetFullName()
    {
        return (firstName + " " + lastName).Trim();
    }

    /// <summary>
    /// Hides the loading object and shows the photo object, its UITexture holding the friend's picture
    /// from the social service at width x height.
    /// </summary>
    public void GetPhoto(GameObject loading, GameObject photo, MonsterKind monsterKind = MonsterKind.None, int width = 100, int height = 100)
    {
        NGUITools.SetActive(loading, false);
        NGUITools.SetActive(photo, true);
        UITexture texture = photo.GetComponent<UITexture>();
        if (texture != null)
        {
            texture.mainTexture = FriendList.Picture(id, width, height);
        }
    }

    /// <summary>
    /// Calls back with what the social service knows of the friend beyond the list entry. The list
    /// entry already holds all of it, so the answer comes at once and the two flags change nothing.
    /// </summary>
    public void GetAdditionalData(Action<FriendInfoResponse, FriendInfo> callback, bool reload = false, bool silent = false)
    {
        callback(new FriendInfoResponse(), this);
    }
}
