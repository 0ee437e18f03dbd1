/*
 * A colorless placeholder of kind Dummy that lets water pass but never combos, activates on swap,
 * burns or checks for burning.
 */
using System.Collections;

public class DummyCandy : CandyObject {

  public void ManualStart(Cell cell) {
    base.ManualStart(cell);
  }

  public override bool CanPassWater () {
    return true;
  }

  public override bool CanCombo(CandyObject b, bool checkReady) {
    return false;
  }

  protected sealed override bool ActivateOnSwapPrivate(CandyObject b) {
    return false;
  }

  /// <summary>
  /// The burn coroutine does nothing except yield once, so anything waiting on it resumes a frame
  /// later.
  /// </summary>
  protected sealed override IEnumerator BurnPrivate(bool scores, bool lineBurn, int comboId){
    yield return null;
  }

  public override bool CanBurn() {
    return false;
  }

  public sealed override void CheckBurnPrivate(bool forced) {
  }

  public override ItemKind GetKind() {
    return ItemKind.Dummy;
  }

  public override ColorKind GetColor() {
    return ColorKind.None;
  }
}
