/*
 * Holds the kind passed to ManualStart and sends both a neighbour's kill and a burn into OnKill,
 * which runs only while hit is false; a burn adds no score and calls no Kill here.
 */
using System.Collections;

public abstract class AbstractCremeCandy : CandyObject {
  ItemKind kind;
  bool hit;

  public void ManualStart(Cell cell, ItemKind kind) {
    this.kind = kind;
    ManualStart(cell);
  }

  public override ItemKind GetKind() { return kind; }

  // Called once, by a neighbour's kill or a burn.
  protected virtual void OnKill(int? comboId = null) { hit = true; }

  public override void OnNeighbourKilled(int comboId) {
    if (!hit) {
      OnKill(comboId);
    }
  }

  protected override IEnumerator BurnPrivate(bool scores, bool lineBurn, int comboId) {
    OnNeighbourKilled(comboId);
    yield break;
  }
}
