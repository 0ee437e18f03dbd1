/*
 * Chocolate tests: spreading onto a neighbour at the end of a turn, dying next to a match, and how
 * cages and generators behave.
 */
using UnityEngine;
using Xunit;
using static BoardTests;

public class ChocolateTests {
  [Fact]
  public void ChocolateEatsANeighbourAtTheEndOfTheTurn() {
    var game = Play("0,0,1,0", "Normal1 Normal2 Normal1 Normal1 Normal3", "Normal4 Normal5 Normal6 Normal2 Chocolate");
    Assert.Equal("Normal2 . . . Normal3", Row(0));
    // The Normal2 at 3,1 next to the chocolate has turned into chocolate, and its spawn particles
    // are tinted (1, 1, 0).
    Assert.Equal("Normal4 Normal5 Normal6 Chocolate Chocolate", Row(1));
    var particles = game.GetCell(3, 1).candy.transform.Find("spawn_particles").GetComponent<ParticleSystem>();
    Assert.Equal(new Color(1, 1, 0), particles.startColor);
  }

  [Fact]
  public void ChocolateDiesOfANeighboursMatchAndNoneSpreads() {
    var game = Play("0,0,1,0", "Normal1 Normal2 Normal1 Normal1", "Normal4 Chocolate Normal5 Normal6 Chocolate");
    Assert.Equal("Normal4 . Normal5 Normal6 Chocolate", Row(1));
    Assert.Equal(3 * ScoresSetup.candyKill + ScoresSetup.chocolateKill, game.score);
  }

  [Fact]
  public void GeneratorSurvivesAndEatsNormalCandiesFirstCagedChocolateHoldsAndNoneSwaps() {
    var game = Play("0,0,1,0", "Normal1 Normal2 Normal1 Normal1", "Normal6 #Chocolate ChocolateGenerator Gold", "Normal6 Normal6 Normal5 Normal6");
    Assert.Equal("Normal6 #Chocolate ChocolateGenerator Gold", Row(1));
    // The generator took the Normal5 below it, not the Gold beside it.
    Assert.Equal("Normal6 Normal6 Chocolate Normal6", Row(2));
    Assert.Equal(3 * ScoresSetup.candyKill, game.score);
    // Neither the generator nor the new chocolate can be swapped.
    Assert.False(Program.Move("2,1,3,1"));
    Assert.False(Program.Move("2,2,3,2"));
  }
}
