/*
 * A board square that holds its position, one candy, and cage, collector and water flags.
 * Neighbour lookups go through the shared GameLogic grid. FillCandy builds a new GameObject, adds
 * the component for the requested kind and lets that candy link itself to this cell.
 */
using UnityEngine;

public class Cell {
  public int column;
  public int row;
  public CandyObject candy;
  public bool cage;
  public bool collector;
  public bool water;

  public bool IsVisible() {
    return true;
  }

  public CandyObject GetNeighbour(int dx, int dy) {
    // Returns null both off the board and for an empty cell.
    return The.gameLogic.GetCell(column + dx, row + dy)?.candy;
  }

  public bool CanBurnCandy() {
    return !cage;
  }

  public void ClearContent(int comboId) {
    cage = false;
  }

  public Chocolate AddChocolate(int color) {
    var chocolate = (Chocolate)FillCandy(null, null, ItemKind.Chocolate, null, false);
    chocolate.SpawnColor(color);
    return chocolate;
  }

  public CandyObject FillCandy(CellConfig config, ColorKind? color, ItemKind kind, Vector3? position, bool silent) {
    // An explicit colour wins over the config's, otherwise None.
    var c = color ?? config?.color ?? ColorKind.None;
    var go = new GameObject(kind.ToString());
    switch (kind) {
      case ItemKind.Normal:
        go.AddComponent<CandyPhysics>().candy = go.transform;
        go.AddComponent<NormalCandy>().ManualStart(this, c);
        break;
      case ItemKind.Line: go.AddComponent<LineCandy>().ManualStart(this, c); break;
      case ItemKind.Fantik: go.AddComponent<FantikCandy>().ManualStart(this, c, silent); break;
      case ItemKind.Joker: go.AddComponent<JokerCandy>().ManualStart(this); break;
      case ItemKind.Gold: go.AddComponent<GoldCandy>().ManualStart(this, kind); break;
      case ItemKind.Chocolate:
        new GameObject("spawn_particles").AddComponent<ParticleSystem>().transform.parent = go.transform;
        go.AddComponent<Chocolate>().ManualStart(this);
        break;
      case ItemKind.ChocolateGenerator: go.AddComponent<ChocolateGenerator>().ManualStart(this); break;
      // Reads config.booster and config.count, so this kind needs a non-null config.
      case ItemKind.BonusBooster: go.AddComponent<ColorlessBonusCandy>().ManualStart(this, config, kind, config.booster, config.count); break;
      case ItemKind.Dummy: go.AddComponent<DummyCandy>().ManualStart(this); break;
      case ItemKind.Harvest: go.AddComponent<HarvestCandy>().ManualStart(this, c); break;
      case ItemKind.HarvestWater: go.AddComponent<HarvestWaterCandy>().ManualStart(this); break;
      case ItemKind.Creme: go.AddComponent<CremeCandy>().ManualStart(this, kind); break;
      case ItemKind.Creme2: go.AddComponent<Creme2Candy>().ManualStart(this, kind, ItemKind.Creme); break;
    }
    // The new candy's ManualStart sets this field through SetCell, so returning it yields the new
    // piece; a kind with no case leaves the field unchanged.
    return candy;
  }
}
