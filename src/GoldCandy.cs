/// <summary>
/// A colored candy whose kind is set at start and whose reported color is 100 plus the kind's
/// value, so kind value 3 gives 103; a silent kill processes a gold bonus-income reward before the
/// base kill runs.
/// </summary>
public class GoldCandy : ColorCandy {
  private ItemKind itemKind;
  
  public void ManualStart(Cell cell, ItemKind kind) {
    ManualStart(cell);
    itemKind = kind;
  }

  public override ItemKind GetKind() {
    return itemKind;
  }

  public override ColorKind GetColor() {
    return (ColorKind)(100 + (int)itemKind);
  }

  public override void KillSilent(bool stopCoroutines, bool effect) {
    RewardHelper.Process(RewardType.GOLD, TransactionType.BonusIncome);
    
    base.KillSilent(stopCoroutines, effect);
  }
}
