/*
 * When killed, adds the jelly-kill score without multiplier, kills itself, and spawns creme
 * particles if that prefab is set.
 */
using UnityEngine;

public class CremeCandy : AbstractCremeCandy {
  protected override void OnKill(int? comboId = null) {
    base.OnKill(comboId);
    The.gameLogic.AddScoreNoMult (ScoresSetup.jellyKill, gameObject, GetColor(), true);
    Kill (false, comboId, true);
    
    if (GamePrefabs.instance.cremeParticles != null) {
      Instantiate(GamePrefabs.instance.cremeParticles, transform.position, Quaternion.identity);      
    }
  }
}
