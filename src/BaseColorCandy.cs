/*
 * Colour candies that find straight runs of same-colour neighbours and burn them:
 * GetMaxLineCandies picks the longer run, its count decides whether a burn is possible, and
 * CheckBurnPrivateWithColor burns that run with this candy under one combo id.
 */
using System.Collections.Generic;

public abstract class BaseColorCandy : CandyObject {
  protected abstract bool CanBurnLine(bool checkReady = true);
  protected abstract int GetBurnLineLength(bool checkReady = true);
  protected abstract List<CandyObject> GetBurnAffectedCandies();
  public abstract bool FitColor(ColorKind checkColor);

  // The longer of the horizontal and the vertical run of neighbours that fit the colour through this candy, itself not counted.
  protected List<CandyObject> GetMaxLineCandies(ColorKind color, bool checkReady = true) {
    var res = new List<CandyObject>();
    foreach (var (x, y) in new[] { (1, 0), (0, 1) }) {
      var line = new List<CandyObject>();
      foreach (var sign in new[] { 1, -1 }) {
        // Walks outward one step at a time and stops at the first cell that is off the board,
        // empty, not a colour candy or of another colour.
        for (var i = sign; GetNeighbour(x * i, y * i) is BaseColorCandy c && c.FitColor(color); i += sign) {
          line.Add(c);
        }
      }
      // Strict greater-than keeps the horizontal run on a tie, e.g. three and three returns the
      // horizontal three.
      if (line.Count > res.Count) {
        res = line;
      }
    }
    return res;
  }

  protected int GetMaxLine(ColorKind color, bool checkReady = true) { return GetMaxLineCandies(color, checkReady).Count; }
  /// <summary>
  /// Two neighbours plus this candy make a run of three.
  /// </summary>
  protected bool CanBurnWithColor(ColorKind color, bool checkReady) { return GetMaxLine(color, checkReady) >= 2; }

  protected void CheckBurnPrivateWithColor(ColorKind color, bool forced) {
    var line = GetMaxLineCandies(color);
    if (line.Count < 2 && !forced) {
      return;
    }
    // Added after the count check, so a forced burn with no run still burns this candy alone.
    line.Add(this);
    var comboId = The.gameLogic.GenerateComboId();
    foreach (var c in line) {
      c.needToKill = true;
      c.BurnCoroutine(true, true, comboId);
    }
  }
}
