using System.Text;
using UnityEngine;

/// <summary>
/// The player's best score on a level, then the friends, one a line.
/// </summary>
public class FriendsScores : MonoBehaviour
{
    public UILabel scoresLabel;

    public void SetLevelConfig(LevelConfigAbstract level)
    {
        var sb = new StringBuilder();
        sb.Append(ProgressLogic.GetLevelScores(level.levelParameters.campaign, level.levelParameters.index));
        foreach (FriendInfo friend in Friends.GetFriends())
        {
            sb.Append('\n').Append(friend.GetFullName());
        }
        scoresLabel.text = sb.ToString();
    }
}
