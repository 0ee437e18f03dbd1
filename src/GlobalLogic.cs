/*
 * Holds process-wide gold and per-spell booster counts, and adding to a missing spell starts from
 * zero.
 */
using System.Collections.Generic;

public static class GlobalLogic {
  public static int gold;
  public static readonly SortedDictionary<SpellKind, int> boosters = new SortedDictionary<SpellKind, int>();

  public static void AddBoosterCount(SpellKind spell, int count) {
    boosters.TryGetValue(spell, out var held);
    boosters[spell] = held + count;
  }
}
