/// <summary>
/// Plain coloured candy of kind Normal; its setup is left to ColorCandy.
/// </summary>
public class NormalCandy : ColorCandy {
  public new void ManualStart(Cell cell, ColorKind color) { base.ManualStart(cell, color); }
  public override ItemKind GetKind() { return ItemKind.Normal; }
}
