/// <summary>
/// Colour candy with a level that helpers set to 1 or 2.
/// </summary>
public abstract class BombAbstractCandy : ColorCandy {
  public int level = 1;

  protected abstract bool CanExplodeInternal();
  protected void SetLevel1() { level = 1; }
  protected void SetLevel2() { level = 2; }
}
