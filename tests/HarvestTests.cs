/*
 * Harvest tests: a harvest candy landing on a collector cell, and water reaching a HarvestWater
 * candy.
 */
using Xunit;
using static BoardTests;

public class HarvestTests {
  [Fact]
  public void HarvestCandyOnACollectorIsCollected() {
    // The swap moves Harvest3 onto the collector at 2,1 and lines up row 0.
    var game = Play("2,0,2,1", "Normal1 Normal1 Harvest3 Normal2", "Normal4 Normal5 Normal1_ Normal6");
    Assert.Equal("Normal4 Normal5 ._ Normal6", Row(1));
    Assert.Equal(3 * ScoresSetup.candyKill + ScoresSetup.harvestCandyCollect, game.score);
  }

  [Fact]
  public void WaterReachesAndCollectsHarvestWaterButStopsAtACandy() {
    var game = Play("2,1,3,1", "~. HarvestWater Normal2 Normal2", "Normal1 Normal1 Normal2 Normal1", "~. Normal3 Normal4 Normal5");
    // The HarvestWater cell turns to water, while 1,2 holds a candy and stays dry.
    Assert.Equal("~. ~. Normal2 Normal2", Row(0));
    Assert.Equal("~. Normal3 Normal4 Normal5", Row(2));
    Assert.Equal(3 * ScoresSetup.candyKill + ScoresSetup.harvestWaterCandyCollect, game.score);
  }
}
