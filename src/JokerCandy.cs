/*
 * A wildcard candy with no color of its own that fits any color; each burn query borrows colors
 * from the four side neighbours that are colored candies, scanned in the Neighbours4 order.
 */
using System.Collections.Generic;

public class JokerCandy : BaseColorCandy{
  public void ManualStart(Cell cell) {
    base.ManualStart(cell);
  }

  public override ItemKind GetKind() {
    return ItemKind.Joker;
  }

  public override ColorKind GetColor() {
    return ColorKind.None;
  }

  protected sealed override bool ActivateOnSwapPrivate(CandyObject b) {
    return false;
  }

  protected override bool CanBurnLine (bool checkReady) {
    return GetBurnLineLength(checkReady) >= 3;
  }

  protected override int GetBurnLineLength (bool checkReady) {  
    var res = 0;
    foreach (var xy in GameLogic.Neighbours4){
      var c = GetNeighbour(xy.x, xy.y) as ColorCandy;
      if (c != null){
        var val = GetMaxLine(c.Color, true);
        // A neighbour line of at least 2 plus the joker makes at least 3; a line of 1 leaves the
        // earlier result, and the last qualifying neighbour wins.
        if (val >= 2) {
          res = val + 1;
        }
      }
    }
    return res;
  }

  protected override List<CandyObject> GetBurnAffectedCandies(){
    var res = new List<CandyObject> ();
    foreach (var xy in GameLogic.Neighbours4){
      var c = GetNeighbour(xy.x, xy.y) as ColorCandy;
      if (c != null){
        var val = GetMaxLineCandies(c.Color, true);
        // Replaces the list rather than merging, so only the last qualifying neighbour's candies,
        // plus the joker, are returned.
        if (val.Count >= 2) {
          res = val;
          res.Add (this);
        }
      }
    }
    return res;
  }

  public override bool FitColor(ColorKind checkColor) {
    return true; 
  }

  public override bool CanBurn() {
    foreach (var xy in GameLogic.Neighbours4) {
      var c = GetNeighbour(xy.x, xy.y) as ColorCandy;
      if (c != null && CanBurnWithColor(c.Color, false)) {
        return true;
      }
    }
    return false;
  }

  public override void CheckBurnPrivate(bool forced){
    foreach (var xy in GameLogic.Neighbours4){
      var c = GetNeighbour(xy.x, xy.y) as ColorCandy;
      if (c != null){
        // Runs the check once per colored neighbour, so two neighbours of one color check that
        // color twice.
        CheckBurnPrivateWithColor(c.Color, forced);
      }
    }
  }
}
