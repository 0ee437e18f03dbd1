// Stand-in for the DOTween plug-in (DG.Tweening): DORotate turns the transform by the end value every duration,
// frame by frame in the stand-in's frame loop, for the number of loops (-1: for ever). Only linear, incremental tweens.
using UnityEngine;

namespace DG.Tweening {
  public enum RotateMode { Fast, FastBeyond360 }
  public enum Ease { Linear }
  public enum LoopType { Incremental }

  public class Tweener : MonoBehaviour {
    internal Vector3 by;
    internal float duration;
    float elapsed;
    int loops = 1;

    public Tweener SetEase(Ease ease) { return this; }
    public Tweener SetLoops(int loops, LoopType loopType) { this.loops = loops; return this; }
    /// <summary>
    /// Ignored here, unlike DOTween, where true makes the tween ignore Unity's timeScale.
    /// </summary>
    public Tweener SetUpdate(bool isIndependentUpdate) { return this; }
    public void Kill() { Destroy(this); }

    void Update() {
      var step = loops < 0 ? Time.deltaTime : System.Math.Min(Time.deltaTime, duration * loops - elapsed);
      elapsed += step;
      transform.eulerAngles += by * (step / duration);
    }
  }

  public static class ShortcutExtensions {
    public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast) {
      var tween = target.gameObject.AddComponent<Tweener>();
      tween.by = endValue;
      tween.duration = duration;
      return tween;
    }
  }
}
