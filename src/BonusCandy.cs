/// <summary>
/// Candy that keeps the colour and cell config given at start and reports that colour.
/// </summary>
public abstract class BonusCandy : CandyObject {
  public CellConfig config;
  ColorKind color;

  public void ManualStart(Cell cell, ColorKind color, CellConfig config) {
    this.color = color;
    this.config = config;
    ManualStart(cell);
  }

  public override ColorKind GetColor() { return color; }
}
