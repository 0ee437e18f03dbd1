/*
 * Fantik blasts: set off by a line, by a second fantik or by a line candy, with their reach, sound
 * and timing.
 */
using UnityEngine;
using Xunit;
using static BoardTests;

public class FantikTests {
  /// <summary>
  /// Moving 0,1 to 1,1 lines Fantik1 up with three Normal1s in row 1.
  /// </summary>
  static readonly string[] Blast = { "Normal2 Normal3 Normal4 Normal5 Normal6", "Normal1 Normal2 Fantik1 Normal1 Normal1", "Normal3 Dummy Creme2 #Normal4 Normal5", "Normal1 Normal2 Normal1 Normal1 Normal3" };

  [Fact]
  public void FantikInAMatchExplodesNowAndAgainWhenReadyBlockingSwapsBetween() {
    var game = Program.Load(Blast);
    AudioSource.played.Clear();
    Assert.True(Program.Move("0,1,1,1"));
    // Frames run only until IsReady; the second blast is still to come, so a swap that would make
    // a line is refused.
    while (!game.IsReady()) {
      Time.Frame();
    }
    Assert.False(Program.Move("0,3,1,3"));
    Program.Run(3);
    Assert.Equal("Normal2 . . . Normal6", Row(0));
    Assert.Equal("Normal2 . . . .", Row(1));
    Assert.Equal("Normal3 Dummy . . Normal5", Row(2));
    Assert.Equal(new[] { "fantikExplodeSound", "fantikExplodeSound" }, AudioSource.played);
    Assert.True(Program.Move("0,3,1,3"));
  }

  [Fact]
  public void BlastPushesANormalCandyAwayBeforeItBurns() {
    var game = Program.Load(Blast);
    Program.Move("0,1,1,1");
    var candy = game.GetCell(1, 0).candy;
    // This is checked before any frame runs, since the iTween MoveBy used here moves the candy at
    // once.
    Assert.Equal(new Vector3(0.8f, 0.2f), candy.transform.localPosition);
    Program.Run(1);
    Assert.False(candy);
  }

  [Fact]
  public void TwoFantiksSwappedBothExplodeWithRadiusTwo() {
    Play("6,0,7,0", "Normal1 Normal1 Normal2 Normal1 Normal3 Normal4 Fantik1 Fantik2 Normal5 Normal6 Normal4 Normal3");
    // Columns 4 to 9 burn: two on each side of the pair at 6 and 7.
    Assert.Equal("Normal1 Normal1 Normal2 Normal1 . . . . . . Normal4 Normal3", Row(0));
    Assert.True(Program.Move("2,0,3,0"));
  }

  [Fact]
  public void FantikSwappedWithALineBurnsThreeRowsAndThreeColumns() {
    Play("1,1,2,1", "Normal1 Normal2 Normal3 #Normal4", "Normal5 Fantik1 Line2 Normal6", "Normal3 Normal4 Normal5 Normal1", "Normal2 Normal6 Normal1 Normal5");
    // The line candy now sits at 1,1, so rows and columns 0 to 2 burn, and the caged Normal4 at
    // 3,0 only loses its cage.
    Assert.Equal(". . . Normal4", Row(0));
    Assert.Equal(". . . .", Row(1));
    Assert.Equal(". . . Normal5", Row(3));
  }
}
