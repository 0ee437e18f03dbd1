/*
 * Base of every board piece: it binds a candy to a Cell, places it by column and row, and defines
 * virtual hooks that subclasses override for burning, combos, water and scoring. Removal runs
 * Kill, then CandyKill with optional neighbour notification, then KillSilent, which unlinks the
 * cell and destroys the GameObject. BurnCoroutine adds the score before killing. Locks and input
 * blocks are shared through The.gameLogic.
 */
using System;
using System.Collections;
using UnityEngine;

public abstract class CandyObject : MonoBehaviour {
  public enum MovementKind { Move, Fly }

  public Cell Cell;
  public bool killed, needToKill, killEffectPlayed;
  public float delayBeforeDestory = 0.3f;
  bool burning;

  public void ManualStart(Cell cell) {
    SetCell(cell, null, MovementKind.Move);
  }

  /// <summary>
  /// The old cell's candy reference is not cleared here; Swap overwrites it by placing the other
  /// candy there.
  /// </summary>
  public void SetCell(Cell cell, Action onReached, MovementKind kind) {
    Cell = cell;
    cell.candy = this;
    NormalizePosition(onReached);
  }

  public void NormalizePosition(Action onReached) {
    // Columns map to x and rows to negative y, so row 0 is at the top.
    transform.localPosition = new Vector3(Cell.column, -Cell.row);
    onReached?.Invoke();
  }

  public CandyObject GetNeighbour(int dx, int dy) { return Cell.GetNeighbour(dx, dy); }
  public bool CanMove() { return !killed && !needToKill && !Cell.cage; }
  public bool ActivateOnSwap(CandyObject b) { return ActivateOnSwapPrivate(b); }

  public abstract ItemKind GetKind();
  public virtual ColorKind GetColor() { return ColorKind.None; }
  public virtual bool CanBurn() { return false; }
  public virtual void CheckBurnPrivate(bool forced) { }
  protected virtual bool ActivateOnSwapPrivate(CandyObject b) { return false; }
  public virtual bool CanCombo(CandyObject b, bool checkReady) { return false; }
  public virtual bool CanMoveUser() { return true; }
  public virtual bool CanPassWater() { return false; }
  public virtual void OnWaterFlood() { }
  public virtual bool SuitableForMovingJelly() { return true; }
  public virtual bool CanShuffle() { return true; }
  public virtual int GetScore() { return ScoresSetup.candyKill; }
  public virtual int GetEstimatedScore() { return GetScore(); }
  public virtual void OnNeighbourKilled(int comboId) { }
  protected virtual bool CheckHarvest() { return false; }
  protected virtual void KillEffect() { killEffectPlayed = true; }
  public void KillWithoutAnimation() { killEffectPlayed = true; }

  /// <summary>
  /// The burning flag, never reset, lets only the first burn of a candy start a coroutine.
  /// </summary>
  public void BurnCoroutine(bool scores, bool lineBurn, int comboId) {
    if (!burning) {
      burning = true;
      StartCoroutine(BurnPrivate(scores, lineBurn, comboId));
    }
  }

  protected virtual IEnumerator BurnPrivate(bool scores, bool lineBurn, int comboId) {
    if (scores) {
      The.gameLogic.AddScoreNoMult(GetScore(), gameObject, GetColor());
    }
    Kill(true, comboId);
    yield break;
  }

  public virtual void Kill(bool killNeighbours, int? comboId = null, bool killJelly = true) {
    CandyKill(killNeighbours, true, killJelly, comboId);
  }

  /// <summary>
  /// The killed flag makes repeat calls do nothing; neighbours are notified before destruction,
  /// with a fresh combo id when none is given.
  /// </summary>
  protected void CandyKill(bool killNeighbours, bool effect, bool killJelly, int? comboId) {
    if (killed) {
      return;
    }
    killed = true;
    if (effect && !killEffectPlayed) {
      KillEffect();
    }
    if (killNeighbours) {
      OnCandyKilled(comboId ?? The.gameLogic.GenerateComboId());
    }
    KillSilent(false, effect);
  }

  protected void OnCandyKilled(int comboId) {
    foreach (var xy in GameLogic.Neighbours4) {
      GetNeighbour(xy.x, xy.y)?.OnNeighbourKilled(comboId);
    }
  }

  public virtual void KillSilent(bool stopCoroutines, bool effect) {
    killed = true;
    if (stopCoroutines) {
      StopAllCoroutines();
    }
    // The cell is cleared only while it still points at this candy, so a candy that has already
    // moved in stays.
    if (Cell.candy == this) {
      Cell.candy = null;
    }
    Destroy(gameObject);
  }

  /// <summary>
  /// Harvest checks run only while GameLogic holds no locks.
  /// </summary>
  protected void Update() {
    if (The.gameLogic.IsReady()) {
      CheckHarvest();
    }
  }

  /// <summary>
  /// Scores and removes the candy with no kill effect and no neighbour notification, stopping its
  /// running coroutines.
  /// </summary>
  protected void Harvest() {
    The.gameLogic.AddScoreNoMult(GetScore(), gameObject, GetColor());
    KillSilent(true, false);
  }

  /// <summary>
  /// Locks are counted, so each Lock needs a matching Unlock before IsReady is true again.
  /// </summary>
  protected void Lock() { The.gameLogic.Lock(); }
  protected void Unlock() { The.gameLogic.Unlock(); }
  protected void LockThis() { Lock(); }
  protected void UnlockThis() { Unlock(); }
  /// <summary>
  /// Blockers form a set keyed by candy, so a repeated BlockInput adds once and one UnblockInput
  /// clears it.
  /// </summary>
  protected void BlockInput() { The.gameLogic.BlockInput(this); }
  protected void UnblockInput() { The.gameLogic.UnblockInput(this); }
}
