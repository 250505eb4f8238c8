/*
 * Builds, once per type, a shared table that maps bonus kinds to configured ruby bonuses, and
 * answers lookups from it. Hidden bonuses are never found, because every id gives null.
 */
using System.Collections.Generic;

public class BonusSetup : BonusSetupAbstract {
    private static Dictionary<BonusKind, Bonus> bonuses;

    public BonusSetup() {
    }

    public override Bonus GetBonus(BonusKind bonusKind) {
        // Throws KeyNotFoundException for any kind other than the three registered in the static
        // constructor.
        return bonuses[bonusKind];
    }

    public override Bonus GetHiddenBonus(string bonusId) {
        return null;
    }

    static BonusSetup() {
        Dictionary<BonusKind, Bonus> d = new Dictionary<BonusKind, Bonus>();
        d.Add(BonusKind.VipBonusRubies, new VipBonus("vipBonusRubies", new Reward(RewardType.RUBIES, 100)));
        // Seven rewards rise from 5 to 50 rubies, and the 7 passed after the list equals their
        // count.
        d.Add(BonusKind.ChainedBonus, new ChainedBonus("chainedBonus", new List<Reward>() {
            new Reward(RewardType.RUBIES, 5), new Reward(RewardType.RUBIES, 10), new Reward(RewardType.RUBIES, 15), new Reward(RewardType.RUBIES, 20),
            new Reward(RewardType.RUBIES, 25), new Reward(RewardType.RUBIES, 30), new Reward(RewardType.RUBIES, 50)
        }, 7));
        d.Add(BonusKind.RegistrationBonus, new OneTimeBonus("registrationBonus", new Reward(RewardType.RUBIES, 10)));
        bonuses = d;
    }
}
