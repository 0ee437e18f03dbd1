/*
 * Holds sound clip references through a static instance set in Awake.
 */
using UnityEngine;

public class SoundFxManager : MonoBehaviour {
  public static SoundFxManager instance;
  public AudioClip TransformToFantik, fantikExplodeSound, ChocolateSpawn, ChocolateDestoryed;

  void Awake() {
    instance = this;
  }
}
