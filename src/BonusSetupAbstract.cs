/// <summary>
/// The bonuses a game has, by kind and by hidden id.
/// </summary>
public abstract class BonusSetupAbstract
{
    public abstract Bonus GetBonus(BonusKind bonusKind);

    /// <summary>
    /// A bonus not listed by kind, found by its id; null when there is none.
    /// </summary>
    public abstract Bonus GetHiddenBonus(string bonusId);
}
