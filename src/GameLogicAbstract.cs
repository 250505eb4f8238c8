/// <summary>
/// The running level's scores as the GUI reads them.
/// </summary>
public abstract class GameLogicAbstract
{
    public long score;
    /// <summary>
    /// The level's best score before this play.
    /// </summary>
    public long oldScores;
}
