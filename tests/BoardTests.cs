/*
 * Board tests and the helpers that the other test classes import: Play loads a level as the
 * example does, requires the swap to be accepted and runs three seconds, and Row reads one line of
 * Print. The tests run one at a time because the scene, the game and the player's state are
 * static.
 */
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BoardTests {
  // Loads the level, plays the move as the example does and runs three seconds of frames.
  public static GameLogic Play(string move, params string[] level) {
    var game = Program.Load(level);
    Assert.True(Program.Move(move));
    Program.Run(3);
    return game;
  }

  public static string Row(int row) {
    return Program.Print().Split('\n')[row];
  }

  [Fact]
  public void MatchBurnsTheLineAndScoresIt() {
    // Swapping columns 0 and 1 gives Normal2 Normal1 Normal1 Normal1, so three candies burn.
    var game = Play("0,0,1,0", "Normal1 Normal2 Normal1 Normal1");
    Assert.Equal("Normal2 . . .", Row(0));
    Assert.Equal(3 * ScoresSetup.candyKill, game.score);
  }

  [Fact]
  public void SwapsWithoutALineOrNotANeighbourOrEmptyOrOffTheBoardAreRefused() {
    Program.Load("Normal1 Normal2 Normal3 .", "Normal4 Normal5 Normal6 Normal1");
    // The moves are: no line made, cells that are not neighbours, an empty cell, and column 4 on a
    // board of four columns.
    foreach (var move in new[] { "0,0,1,0", "0,0,2,0", "2,0,3,0", "3,1,4,1" }) {
      Assert.False(Program.Move(move));
    }
    Assert.Equal("Normal1 Normal2 Normal3 .", Row(0));
  }

  [Fact]
  public void JokerMatchesTheColourBesideIt() {
    Play("2,0,3,0", "Normal3 Normal3 Normal1 Joker");
    Assert.Equal(". . . Normal1", Row(0));
  }

  [Fact]
  public void ExamplePlaysAMoveOnTheSampleLevel() {
    var output = new StringWriter();
    Console.SetOut(output);
    Program.Main(new[] { Path.Combine(AppContext.BaseDirectory, "../../../../levels/1.txt"), "0,0,1,0" });
    Assert.Contains("0,0,1,0 accepted\nNormal2 . . . . Gold", output.ToString().Replace("\r", ""));
  }
}
