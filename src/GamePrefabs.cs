/*
 * Holds effect prefab references through a static instance set in Awake.
 */
using UnityEngine;

public class GamePrefabs : MonoBehaviour {
  public static GamePrefabs instance;
  public GameObject fantik1Explosion, fantik2Explosion, chocolateParticles, cremeParticles;

  void Awake() {
    instance = this;
  }
}
