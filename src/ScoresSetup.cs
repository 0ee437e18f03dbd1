/// <summary>
/// Fixed point values for kills and collections, used in candy scoring.
/// </summary>
public static class ScoresSetup {
  public const int candyKill = 20, chocolateKill = 100, cremeStateKill = 50, jellyKill = 80, fantikCandyKill = 200;
  public const int harvestCandyCollect = 1000, harvestWaterCandyCollect = 500;
}
