using UnityEngine;

/// <summary>
/// What a level asks to win it.
/// </summary>
public class WinConditionPanel : MonoBehaviour
{
    public UILabel conditionLabel;

    public void SetCurrentLevel(LevelConfigAbstract level)
    {
        conditionLabel.text = level.GetTargetText();
    }

    /// <summary>
    /// Shows the panel when there is one, else the no-panel object; true when there is a panel.
    /// </summary>
    public static bool WinConditionPanelExists(WinConditionPanel panel, GameObject noWinConditionPanel)
    {
        bool exists = panel != null;
        if (exists)
        {
            NGUITools.SetActiveSelf(panel.gameObject, true);
        }
        NGUITools.SetActiveSelf(noWinConditionPanel, !exists);
        return exists;
    }
}
