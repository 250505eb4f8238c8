using UnityEngine;

/// <summary>
/// The small map beside the level popup, marking the level it is set to.
/// </summary>
public class MinimapAbstract : MonoBehaviour
{
    public UILabel levelLabel;

    public void SetLevelConfig(LevelConfigAbstract level)
    {
        levelLabel.text = level.levelParameters.indexTotal.ToString();
    }
}
