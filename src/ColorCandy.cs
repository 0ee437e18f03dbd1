/*
 * Gives a candy one fixed color and routes every burn check through it: burn tests and the
 * affected-candy list come from the base line search for that color, and this candy is added to
 * both the length and the list. Subclasses call the two-argument start, which sets the color
 * before the base start runs.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class ColorCandy : BaseColorCandy{
  internal ColorKind Color;

  protected void ManualStart(Cell cell, ColorKind color) {
    Color = color;
    ManualStart (cell);
  }

  public sealed override void CheckBurnPrivate(bool forced){
    CheckBurnPrivateWithColor(Color, forced);
  }

  protected override bool ActivateOnSwapPrivate(CandyObject b) {
    return false;
  }

  public override ColorKind GetColor() {
    return Color;
  }

  public sealed override bool CanBurn() {
    return CanBurnWithColor(Color, false);
  }

  protected override bool CanBurnLine (bool checkReady = true) {
    return GetBurnLineLength(checkReady) >= 3;
  }

  protected override int GetBurnLineLength (bool checkReady = true) {
    var res = GetMaxLine(Color, checkReady);

    // Counts this candy itself, so a line search result of 2 gives a length of 3, the minimum
    // CanBurnLine accepts.
    var addedLength = 1;
    
    return res + addedLength;
  }

  protected override List<CandyObject> GetBurnAffectedCandies () {
    var res = GetMaxLineCandies (Color);
    
    res.Add(this);
    return res;
  }

  public override bool FitColor(ColorKind checkColor) {
    return !killed && !needToKill && Color == checkColor;
  }

  protected void BringToFrontRenderer() {
    var sr = NGUITools.FindInParents<SpriteRenderer>(gameObject);
    if (sr != null) {
      sr.sortingLayerName = "Effects";
      sr.sortingOrder = 10;
    }
  }
}
