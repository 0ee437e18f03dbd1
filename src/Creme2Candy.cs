/*
 * A creme candy that, when killed, adds score and refills its cell with a candy of the kind stored
 * at ManualStart. It also spawns creme particles.
 */
using UnityEngine;

internal class Creme2Candy : AbstractCremeCandy {

  ItemKind transformToKind;

  /// <summary>
  /// Stores the refill kind, then runs the base setup with kind.
  /// </summary>
  public void ManualStart(Cell cell, ItemKind kind, ItemKind transformToKind) {
    this.transformToKind = transformToKind;
    ManualStart(cell, kind);
  }

  protected override void OnKill(int? comboId = null) {
    base.OnKill(comboId);

    var cell = Cell;
    if (cell == null) {
      Debug.LogError("Cell = null");
    }
    
    Kill (false, null, true);
    
    The.gameLogic.AddScoreNoMult (ScoresSetup.cremeStateKill, gameObject, GetColor(), true);

    cell.FillCandy(null, null, transformToKind, null, true);
    
    if (GamePrefabs.instance.cremeParticles != null) {
      Instantiate(GamePrefabs.instance.cremeParticles, transform.position, Quaternion.identity);      
    }
  }
}
