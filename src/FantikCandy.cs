/*
 * A bomb candy that arms itself and later explodes over the square of cells around it. Kill and a
 * non-line burn only arm it: ActivateBomb sets the flags, the radius and the wait, and blocks
 * input. On each Update, once game logic is ready, a fantik calls CheckBomb on every fantik in the
 * visible cells. That starts each armed bomb's final Bomb coroutine. The bombActivated and
 * bombStarted flags stop a fantik from being armed twice.
 */
using System.Collections;
using UnityEngine;

public class FantikCandy : BombAbstractCandy{
  bool bombActivated;
  bool bombStarted;
  int bombRadius;

  bool bombWait;

  public GameObject childToKill;

  public void ManualStart(Cell cell, ColorKind color, bool silent) {
    ManualStart (cell, color);
    if (!silent) {
      SoundUtils.PlaySound(SoundFxManager.instance.TransformToFantik, 1);
    }    
  }

  public override ItemKind GetKind(){
    return ItemKind.Fantik;
  }

  /// <summary>
  /// Explodable only while not armed, not exploding and not killed.
  /// </summary>
  protected override bool CanExplodeInternal() {
    return !bombActivated && !bombStarted && !killed;
  }

  /// <summary>
  /// A line burn makes an immediate radius-1 blast that does not kill the fantik. It also arms a
  /// second, delayed blast that kills it.
  /// </summary>
  protected override IEnumerator BurnPrivate(bool scores, bool lineBurn, int comboId){
    if (lineBurn) {
      StartCoroutine(Bomb(1, false, comboId));
      ActivateBomb(1, true, comboId);
    } else {
      Kill (true, comboId);
    }
    yield break;
  }

  /// <summary>
  /// Does not destroy the candy; it only arms a radius-1 bomb with no delay. A combo id is
  /// generated if none is given. killNeighbours and killJelly are ignored.
  /// </summary>
  public override void Kill(bool killNeighbours, int? comboId = null, bool killJelly = true) {
    if (!bombActivated && !bombStarted) {
      ActivateBomb (1, false, comboId ?? The.gameLogic.GenerateComboId ());
    }
  }

  void ActivateBomb(int radius, bool wait, int comboId) {
    OnCandyKilled(comboId);

    BlockInput ();

    bombRadius = radius;
    bombActivated = true;

    bombWait = wait;
  }

  public override bool CanCombo(CandyObject b, bool checkReady) {
    return (b is FantikCandy || b is LineCandy || base.CanCombo(b, checkReady));
  }

  /// <summary>
  /// Two fantiks swapped together both make radius-2 blasts sharing one combo id. A line candy
  /// hands the work to StartBurnFantik.
  /// </summary>
  protected override bool ActivateOnSwapPrivate(CandyObject b) {
    var comboId = The.gameLogic.GenerateComboId();
  
    var c = b as FantikCandy;
    if (c != null) {
        BigBurn (comboId);
        c.BigBurn (comboId);
        return true;
    }

    var lineCandy = b as LineCandy;
    if (lineCandy != null) {
    lineCandy.StartBurnFantik(this, Cell, comboId);
      return true;
    }

    return false;
  }

  /// <summary>
  /// A radius-2 blast now, then a second radius-2 blast once the bomb is armed and game logic is
  /// ready.
  /// </summary>
  void BigBurn (int comboId) {
    StartCoroutine (Bomb (2, false, comboId));
    ActivateBomb (2, false, comboId);
  }

  /// <summary>
  /// Shows level 2 while armed, exploding or dying. Repeated CheckBomb calls in the same frame do
  /// nothing once bombStarted is set.
  /// </summary>
  void Update(){
    base.Update();

    if (killed || needToKill || bombStarted) {
      SetLevel2();
    } else if (bombActivated) {
      SetLevel2();
    } else {
      SetLevel1();
    }

    if (The.gameLogic.IsReady()) {
      if (!killed) {
        foreach (var c in The.gameLogic.visibleCells) {
          var f = c.candy as FantikCandy;
          if (f != null) {
            f.CheckBomb();
          }
        }
      }
    }
  }

  void CheckBomb() {
    if (!bombStarted) {  
      if (bombActivated) {
        if (!killed) {
          UnblockInput ();
          
          bombStarted = true;
          bombActivated = false;
          StartCoroutine (Bomb (bombRadius, true, The.gameLogic.GenerateComboId ()));
        }
      }
    }
  }

  /// <summary>
  /// Radius 1 covers the 8 cells around the fantik, and radius 2 covers 24. A burnable candy is
  /// pushed and burned if it has CandyPhysics, and burned directly otherwise. Any other cell gets
  /// ClearContent. The lock lasts until the effect calls UnlockThis.
  /// </summary>
  IEnumerator Bomb(int radius, bool kill, int comboId) {
    BringToFrontRenderer();

    LockThis();

    if (bombWait) {
      yield return new WaitForSeconds(0.5f);
    }

    SoundUtils.PlaySound(SoundFxManager.instance.fantikExplodeSound, 1);
    
    GameObject effect;
    if (!kill) {
      effect = Instantiate(GamePrefabs.instance.fantik1Explosion, transform.position, Quaternion.identity);
    } else {
      effect = Instantiate(GamePrefabs.instance.fantik2Explosion, transform.position, Quaternion.identity);
    }

    effect.AddComponent<CandyEffect>().ManualStart(UnlockThis);

    var cell = Cell;
    
    The.gameLogic.AddScoreNoMult(ScoresSetup.fantikCandyKill, gameObject, GetColor(), true);

    for (var dx = -radius; dx <= radius; dx++) {
      for (var dy = -radius; dy <= radius; dy++) {
        if (dx == 0 && dy == 0) {
          continue;
        }

        var target = The.gameLogic.GetCell(cell.column + dx, cell.row + dy);
        if (target == null) {
          continue;
        }

        if (target.candy != null && target.CanBurnCandy()) {
          var physics = target.candy.gameObject.GetComponent<CandyPhysics> ();
          if (physics) {
            physics.ApplayForce (this, comboId);
          } else {
            target.candy.BurnCoroutine (false, true, comboId);
          }
        } else {
            target.ClearContent(comboId);
        }
      }
    }

    // Only the final, armed blast kills the fantik itself and hides childToKill.
    if (kill) {
      CandyKill(false, true, true, comboId);
      if (childToKill!= null) {
        childToKill.SetActive(false);
      }          
    }

    // Cleared so that a later arming can pass CheckBomb again.
    bombStarted = false;
  }

  public override int GetEstimatedScore () {
    return 50;
  }

  public override int GetScore () {
    return ScoresSetup.fantikCandyKill;
  }
}
