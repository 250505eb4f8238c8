namespace Internal
{
    /// <summary>
    /// One gold pack: the gold it gives for its rubies.
    /// </summary>
    public class GoldPackConfig
    {
        public GoldPack Pack;
        public int Gold;
        public int Ruby;

        public GoldPackConfig(GoldPack pack, int gold, int ruby)
        {
            Pack = pack;
            Gold = gold;
            Ruby = ruby;
        }

        /// <summary>
        /// Gold beyond what the rubies buy at the plain ratio; 0 or less means no bonus.
        /// </summary>
        public int GetBonusGold()
        {
            return Gold - Ruby * The.rubySetup.RubiesToGoldRatio;
        }
    }
}
