using UnityEngine;

/// <summary>
/// Shows one friend: name and photo.
/// </summary>
public class FriendButton : MonoBehaviour
{
    public UILabel nameLabel;
    public UISprite loading;
    public UITexture photo;
    FriendInfo friendInfo;
    MonsterKind monsterKind;
    int width;
    int height;

    /// <summary>
    /// Keeps the friend (the unknown user for null) for ManualStart; width and height are the photo's.
    /// </summary>
    public void SetFriendInfo(FriendInfo friendInfo, MonsterKind monsterKind = MonsterKind.None, int width = 100, int height = 100)
    {
        this.friendInfo = friendInfo ?? FriendInfo.GetUnknownUser();
        this.monsterKind = monsterKind;
        this.width = width;
        this.height = height;
    }

    public void ManualStart()
    {
        nameLabel.text = friendInfo.GetFullName();
        friendInfo.GetPhoto(loading.gameObject, photo.gameObject, monsterKind, width, height);
    }
}
