using System.Collections.Generic;

/// <summary>
/// The game's services in one place. config, setup and partnerSetup are filled from settings.json at
/// start; the others are the game's own constants and the player's saved state.
/// </summary>
public static class The
{
    public static ProjectConfig config = new ProjectConfig();
    public static Setup setup = new Setup();
    public static PartnerSetup partnerSetup = new PartnerSetup();
    public static PlayerWealth wealth = new WealthStore();
    public static PlayerProgress progress = new PlayerProgress();
    public static RubySetup rubySetup = new RubySetup();
    public static CampaignSetupAbstract campaigns = new CampaignSetup();
    public static ScenesLogic scenesLogic = new ScenesLogic();
    public static GameLogic gameLogic = new GameLogic();
    /// <summary>
    /// The running level's logic and config; null outside a level.
    /// </summary>
    public static GameLogicAbstract gameLogicAbstract;
    public static LevelConfigAbstract levelAbstract;
}
