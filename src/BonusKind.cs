/// <summary>
/// The bonuses BonusSetup holds.
/// </summary>
public enum BonusKind
{
    ChainedBonus,
    RegistrationBonus,
    VipBonusRubies
}
