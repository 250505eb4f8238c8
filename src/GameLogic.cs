/// <summary>
/// The running level's logic: its scores and whether the player is choosing a card.
/// </summary>
public class GameLogic : GameLogicAbstract
{
    public GamePlayState gamePlayState;

    /// <summary>
    /// A tap on the dimming overlay ends card selection.
    /// </summary>
    public void OnFadeClick()
    {
        gamePlayState = GamePlayState.Normal;
    }
}
