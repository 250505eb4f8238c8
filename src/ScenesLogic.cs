using UnityEngine.SceneManagement;

/// <summary>
/// Moves the player between the world map and the levels.
/// </summary>
public class ScenesLogic
{
    /// <summary>
    /// The campaign last played or shown on the map.
    /// </summary>
    public Campaign campaign;

    /// <summary>
    /// Makes the level current with a new game logic that knows its best score, then loads the
    /// Game scene.
    /// </summary>
    public void LoadLevel(LevelConfigAbstract level)
    {
        campaign = level.levelParameters.campaign;
        The.levelAbstract = level;
        The.gameLogic = new GameLogic { oldScores = ProgressLogic.GetLevelScores(campaign, level.levelParameters.index) };
        The.gameLogicAbstract = The.gameLogic;
        SceneManager.LoadScene("Game");
    }

    /// <summary>
    /// Leaves any level and loads the world map of the campaign.
    /// </summary>
    public void LoadWorldMap(Campaign campaign)
    {
        this.campaign = campaign;
        The.levelAbstract = null;
        The.gameLogicAbstract = null;
        SceneManager.LoadScene("WorldMap");
    }
}
