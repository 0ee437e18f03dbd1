/// <summary>
/// A colorless bonus item that cannot combo, cannot be moved by the player and never burns by
/// matching; when killed, it adds its stored value to the global count of its booster type, but
/// only when its kind is BonusBooster.
/// </summary>
public class ColorlessBonusCandy : BonusCandy{
  ItemKind type;
  SpellKind boosterType;
  int value;

  public void ManualStart(Cell cell, CellConfig initialConfig, ItemKind type, SpellKind boosterType, int value) {
    this.type = type;
    this.value = value;
    this.boosterType = boosterType;
    ManualStart(cell, ColorKind.None, initialConfig);
  }

  public override bool CanCombo(CandyObject b, bool checkReady) {
    return false;
  }

  public override bool CanMoveUser(){
    return false;
  }

  public override ItemKind GetKind(){
    return type;
  }

  public override void Kill(bool killNeighbours, int? comboId = null, bool killJelly = true){
    base.Kill(killNeighbours, comboId, killJelly);

    switch (type) {
      default: break;
      case ItemKind.BonusBooster:
        GlobalLogic.AddBoosterCount (boosterType, value);
        break;
    }
  }

  public override void CheckBurnPrivate(bool forced) {
  }
}
