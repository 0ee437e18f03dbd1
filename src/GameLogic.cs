/*
 * Owns the board and the turn. ManualStart parses the level text into a jagged grid of Cells,
 * fills each with its candy and publishes itself through The.gameLogic. Swap checks and performs a
 * player move and marks a turn as played. Once no locks or input blockers remain, Update spreads
 * chocolate and water. It also hands out combo ids, seeded random numbers and the running score.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GameLogic : MonoBehaviour {
  public static readonly (int x, int y)[] Neighbours4 = { (1, 0), (-1, 0), (0, 1), (0, -1) };

  public readonly List<Cell> visibleCells = new List<Cell>();
  public int score;
  public bool anyChocolateKilled;
  Cell[][] cells;
  System.Random random;
  int lastComboId, locks;
  readonly HashSet<CandyObject> inputBlockers = new HashSet<CandyObject>();
  bool turnPlayed;

  // One board row a line; a cell: "#" caged, "~" water, the candy (see CellConfig), "_" collector.
  public void ManualStart(string[] level, int seed) {
    // Set before any candy is created, so candy code using The.gameLogic reaches this board.
    The.gameLogic = this;
    random = new System.Random(seed);
    Chocolate.Instances.Clear();
    cells = new Cell[level.Length][];
    for (var row = 0; row < level.Length; row++) {
      var words = level[row].Split(' ', StringSplitOptions.RemoveEmptyEntries);
      // Rows may differ in width, and GetCell checks each row's own length.
      cells[row] = new Cell[words.Length];
      for (var column = 0; column < words.Length; column++) {
        var word = words[column];
        // Markers are found anywhere in the word (collector only as the last character) and then
        // trimmed from the ends, e.g. "#Line2_" is a caged collector with a colour-2 line candy.
        var cell = cells[row][column] = new Cell { column = column, row = row, cage = word.Contains('#'), water = word.Contains('~'), collector = word.EndsWith("_") };
        visibleCells.Add(cell);
        var config = CellConfig.Parse(word.Trim('#', '~', '_'));
        if (config != null) {
          cell.FillCandy(config, config.color, config.kind, null, true);
        }
      }
    }
  }

  public Cell GetCell(int column, int row) {
    return row >= 0 && row < cells.Length && column >= 0 && column < cells[row].Length ? cells[row][column] : null;
  }

  public int RandomRange(int min, int max) { return random.Next(min, max); }
  /// <summary>
  /// Ids start at 1 and rise by one per call.
  /// </summary>
  public int GenerateComboId() { return ++lastComboId; }
  public void Lock() { locks++; }
  public void Unlock() { locks--; }
  public bool IsReady() { return locks == 0; }
  public void BlockInput(CandyObject candy) { inputBlockers.Add(candy); }
  public void UnblockInput(CandyObject candy) { inputBlockers.Remove(candy); }

  public void AddScoreNoMult(int score, GameObject source, ColorKind color, bool noMultiplier = false) {
    this.score += score;
  }

  // The player's move: a combo when either candy combos with the other, else a swap that must make a line.
  public bool Swap(Cell a, Cell b) {
    // The cells must be orthogonally adjacent, so their Manhattan distance must be exactly 1.
    if (a == null || b == null || Math.Abs(a.column - b.column) + Math.Abs(a.row - b.row) != 1 || !IsReady() || inputBlockers.Count > 0) {
      return false;
    }
    var x = a.candy;
    var y = b.candy;
    if (x == null || y == null || !x.CanMoveUser() || !y.CanMoveUser() || !x.CanMove() || !y.CanMove()) {
      return false;
    }
    // x is asked first and y only when x fails, so ActivateOnSwap runs on at most one candy.
    if (x.CanCombo(y, true)) {
      x.ActivateOnSwap(y);
    } else if (y.CanCombo(x, true)) {
      y.ActivateOnSwap(x);
    } else {
      x.SetCell(b, null, CandyObject.MovementKind.Move);
      y.SetCell(a, null, CandyObject.MovementKind.Move);
      // The swap is undone when neither candy can burn in its new place.
      if (!x.CanBurn() && !y.CanBurn()) {
        x.SetCell(a, null, CandyObject.MovementKind.Move);
        y.SetCell(b, null, CandyObject.MovementKind.Move);
        return false;
      }
      x.CheckBurnPrivate(false);
      y.CheckBurnPrivate(false);
    }
    // Update handles a played turn only once the board is idle.
    turnPlayed = true;
    return true;
  }

  // The end of a turn: chocolate spreads unless one died, and water flows one cell further.
  void Update() {
    if (!turnPlayed || !IsReady() || inputBlockers.Count > 0) {
      return;
    }
    turnPlayed = false;
    // Chocolate grows only after a turn in which none was destroyed, and the flag is reset for
    // every processed turn.
    if (!anyChocolateKilled) {
      Chocolate.EatNeighnour();
    }
    anyChocolateKilled = false;
    // FindAll takes a snapshot first, so cells flooded in this pass wait for the next turn: water
    // moves one cell per turn.
    foreach (var cell in visibleCells.FindAll(c => c.water)) {
      foreach (var xy in Neighbours4) {
        var next = GetCell(cell.column + xy.x, cell.row + xy.y);
        if (next != null && !next.water && (next.candy == null || next.candy.CanPassWater())) {
          next.water = true;
          next.candy?.OnWaterFlood();
        }
      }
    }
  }
}
