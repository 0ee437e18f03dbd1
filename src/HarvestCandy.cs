/*
 * A colored harvest item that never combos, burns or shuffles, stays off moving-jelly duty and
 * lets water pass. It is harvested only on a collector cell; its estimated score is a fixed 10000,
 * while its real score comes from the harvest setup.
 */
using System.Collections;

public class HarvestCandy : CandyObject {
  internal ColorKind Color;

  public void ManualStart(Cell cell, ColorKind color) {
    this.Color = color;
    ManualStart (cell);
  }

  public override bool CanCombo(CandyObject b, bool checkReady) {
    return false;
  }

  protected sealed override bool ActivateOnSwapPrivate(CandyObject b) {
    return false;
  }

  protected sealed override IEnumerator BurnPrivate(bool scores, bool lineBurn, int comboId){
    yield break;
  }

  public override bool CanBurn() {
    return false;
  }

  public sealed override void CheckBurnPrivate(bool forced) {
  }

  public override ItemKind GetKind() {
    return ItemKind.Harvest;
  }

  public override ColorKind GetColor() {
    return Color;
  }

  /// <summary>
  /// Returns true only when the cell is a collector and Harvest has already run; otherwise nothing
  /// changes.
  /// </summary>
  protected override bool CheckHarvest () {
    if (Cell.collector) {
      Harvest();
      return true;
    }

    return false;
  }

  public override bool SuitableForMovingJelly () {
    return false;
  }

  public override bool CanShuffle () {
    return false;
  }

  public override int GetEstimatedScore () {
    return 10000;
  }

  public override int GetScore () {
    return ScoresSetup.harvestCandyCollect;
  }

  public override bool CanPassWater () {
    return true;
  }
}
