/*
 * Spins this object endlessly about its Z axis while enabled, one full turn every Speed seconds,
 * and kills the tween on disable.
 */
using UnityEngine;
using DG.Tweening;

namespace WelbeVel.MoreGames
{
    public class TweenRotate : MonoBehaviour 
	{
        public float Speed;
		public TweenRotationDirection direction;
		Tweener tween;
		
		void OnEnable () 
		{	
			tween = transform.DORotate(new Vector3(0, 0, direction == TweenRotationDirection.Clockwise ? -360 : 360),Speed, RotateMode.FastBeyond360);
			// Incremental loops add another full turn each cycle, and SetUpdate(true) runs on
			// unscaled time, so the spin continues when Time.timeScale is zero.
			tween.SetEase(Ease.Linear).SetLoops(-1, LoopType.Incremental).SetUpdate(true);
		}

		void OnDisable ()
		{
			tween.Kill();
		}
	}
}
