/*
 * Plays a one-shot effect that calls the callback after 0.3 seconds and then destroys its own
 * object.
 */
using System;
using System.Collections;
using UnityEngine;

public class CandyEffect : MonoBehaviour {
  public void ManualStart(Action onFinished) {
    StartCoroutine(Play(onFinished));
  }

  IEnumerator Play(Action onFinished) {
    yield return new WaitForSeconds(0.3f);
    onFinished();
    Destroy(gameObject);
  }
}
