using System;

public class LineCandy : ColorCandy {
  public new void ManualStart(Cell cell, ColorKind color) { base.ManualStart(cell, color); }
  public override ItemKind GetKind() { return ItemKind.Line; }

  // Burns the three rows and the three columns through the cell; a caged cell loses its cage instead.
  public void StartBurnFantik(FantikCandy fantik, Cell cell, int comboId) {
    foreach (var c in The.gameLogic.visibleCells) {
      if (Math.Abs(c.column - cell.column) > 1 && Math.Abs(c.row - cell.row) > 1) {
        continue;
      }
      if (c.candy != null && c.CanBurnCandy()) {
        c.candy.BurnCoroutine(true, true, comboId);
      } else {
        c.ClearContent(comboId);
      }
    }
  }
}
