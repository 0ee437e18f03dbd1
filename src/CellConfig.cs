/*
 * Turns one cell word from a level into kind, colour and optional booster data; null means an
 * empty cell.
 */
using System;

public class CellConfig {
  public ItemKind kind;
  public ColorKind color;
  public SpellKind booster;
  public int count;

  // ".", a kind, a kind and a colour 1-6 ("Normal3"), or "BonusBooster:Spell:count".
  public static CellConfig Parse(string word) {
    if (word == ".") {
      return null;
    }
    var parts = word.Split(':');
    var config = new CellConfig();
    // When the whole word is not a kind, its last character is read as a colour digit, e.g.
    // "Line5" gives Line and Color5.
    if (!Enum.TryParse(parts[0], out config.kind)) {
      config.kind = Enum.Parse<ItemKind>(parts[0].Substring(0, parts[0].Length - 1));
      config.color = (ColorKind)(parts[0][parts[0].Length - 1] - '0');
    }
    if (parts.Length == 3) {
      config.booster = Enum.Parse<SpellKind>(parts[1]);
      config.count = int.Parse(parts[2]);
    }
    return config;
  }
}
