using UnityEngine;

/// <summary>
/// The stars the player has won on a level, as one star-map sprite.
/// </summary>
public class DifficultyStarsWidget : MonoBehaviour
{
    public UISprite stars;

    public void Sync(LevelConfigAbstract level)
    {
        StarsWidget.SetStarCount(level, stars);
    }
}
