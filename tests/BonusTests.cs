/*
 * Tests of gold, the booster bonus and creme. Gold and boosters stay in GlobalLogic from test to
 * test, so each test compares with the value before or clears it first.
 */
using Xunit;
using static BoardTests;

public class BonusTests {
  [Fact]
  public void GoldCandiesInAMatchGiveAGoldEach() {
    var gold = GlobalLogic.gold;
    Play("2,0,3,0", "Gold Gold Normal1 Gold");
    Assert.Equal(gold + 3, GlobalLogic.gold);
  }

  [Fact]
  public void BoosterBonusCantBeSwappedAndABlastGivesItsBoostersAndAGoldsGold() {
    GlobalLogic.boosters.Clear();
    var gold = GlobalLogic.gold;
    // Moving 0,0 to 1,0 lines Fantik1 up with three Normal1s, and its blast reaches the bonus and
    // the Gold below.
    Program.Load("Normal1 Normal2 Fantik1 Normal1 Normal1", "Normal2 BonusBooster:Hammer:2 Normal2 Gold Normal5");
    Assert.False(Program.Move("1,0,1,1"));
    Assert.True(Program.Move("0,0,1,0"));
    Program.Run(3);
    Assert.Equal(2, GlobalLogic.boosters[SpellKind.Hammer]);
    Assert.Equal(gold + 1, GlobalLogic.gold);
  }

  [Fact]
  public void CremeLayersGoOneAMatch() {
    var game = Play("0,0,1,0", "Normal1 Normal2 Normal1 Normal1", "Normal4 Creme2 Normal5 Normal6", "Normal3 Normal1 Normal3 Normal3");
    Assert.Equal("Normal4 Creme Normal5 Normal6", Row(1));
    Assert.Equal(3 * ScoresSetup.candyKill + ScoresSetup.cremeStateKill, game.score);
    // Row 2 becomes Normal1 Normal3 Normal3 Normal3, next to the creme's last layer.
    Assert.True(Program.Move("0,2,1,2"));
    Program.Run(3);
    Assert.Equal("Normal4 . Normal5 Normal6", Row(1));
    Assert.Equal(6 * ScoresSetup.candyKill + ScoresSetup.cremeStateKill + ScoresSetup.jellyKill, game.score);
  }
}
