/*
 * Chocolate obstacles spread one candy per EatNeighnour call and die with score, sound and
 * particles. ManualStart adds each chocolate to the static Instances list, and KillSilent removes
 * it. EatNeighnour scans that list to choose an eater and a victim. Eat locks game logic until the
 * new chocolate's flying movement reaches its cell, and TargetReached unlocks it.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Chocolate : Obstacle{
  public static List<Chocolate> Instances = new List<Chocolate>();

  /// <summary>
  /// A new list is built on every read.
  /// </summary>
  public List<CandyObject> EatableNeighbours {
    get {
      return GetEatableNeighbours();
    }
  }

  public void ManualStart(Cell cell){
    Instances.Add(this);
    base.ManualStart(cell);

    SoundUtils.PlaySound(SoundFxManager.instance.ChocolateSpawn, 1);
  }

  /// <summary>
  /// Returns without acting when no spreadable chocolate has an eatable neighbour. NormalCandy
  /// victims take priority: if any chocolate has one, other victim types are dropped. The choice is
  /// made in two random steps: first a chocolate, then one of its victims.
  /// </summary>
  public static void EatNeighnour() {
    if (Instances.Count == 0) {
      return;
    }
    
    var victimList = new List<VictimInfo>();
    var victims = new List<CandyObject>();
    
    foreach (var chocolate in Instances) {
      if (chocolate.CanSpread()) {
        victims = chocolate.EatableNeighbours;
        if (victims.Count > 0) {
          victimList.Add(new VictimInfo {Chocolate = chocolate, Victims = victims});
        }
      }
    }
    
    if (victimList.Count == 0) {
      return;
    }

    var normalVictimList = new List<VictimInfo>();
    foreach (var victimInfo in victimList) {
      victims = new List<CandyObject>();
      foreach (var victim in victimInfo.Victims) {
        // This is an exact type comparison, so a subclass of NormalCandy is not treated as normal.
        if (victim.GetType() == typeof(NormalCandy)) {
          victims.Add(victim);
        }
      }
      if (victims.Count > 0) {
        normalVictimList.Add(new VictimInfo {Chocolate = victimInfo.Chocolate, Victims = victims});  
      }
    }

    if (normalVictimList.Count > 0) {
      victimList = normalVictimList;
    }
    
    var victimIndex = The.gameLogic.RandomRange(0, victimList.Count);
    var chosenInfo = victimList[victimIndex];
        
    var chosenChocolate = chosenInfo.Chocolate;
    victimIndex = The.gameLogic.RandomRange(0, chosenInfo.Victims.Count);
    var candyObject = chosenInfo.Victims[victimIndex];
    chosenChocolate.Eat(candyObject);
  }

  class VictimInfo {
    public Chocolate Chocolate;
    public List<CandyObject> Victims = new List<CandyObject>();
  }

  /// <summary>
  /// Tints and emits 30 spawn particles, using a child named spawn_particles if one exists. Colors
  /// 2 and 3 both map to (1, 1, 0). Any index outside 1–6 gives white.
  /// </summary>
  public void SpawnColor(int color) {

    var spawnParticles = transform.Find("spawn_particles");
    if (spawnParticles != null) {
      var particleSystem = spawnParticles.GetComponent<ParticleSystem>();
      Color c;
      switch (color) {
        case 1:
          c = new Color(0, 1, 0);
          break;
        case 2:
          c = new Color(1, 1, 0.0f);
          break;
        case 3:
          c = new Color(1, 1, 0.0f);
          break;
        case 4:
          c = new Color(1, 0, 1);
          break;
        case 5:
          c = new Color(1, 0.5f, 0);
          break;
        case 6:
          c = new Color(0, 0, 1);
          break;
        default:
          c = new Color(1, 1, 1);
          break;
      }
      particleSystem.startColor = c;
      particleSystem.Emit(30);
    }
  }

  /// <summary>
  /// Creates a chocolate in the victim's cell with the victim's color. It starts at the eater's
  /// local position and flies into the cell. The game lock taken here is released in TargetReached
  /// when the flight ends.
  /// </summary>
  public void Eat(CandyObject victim) {
    The.gameLogic.Lock();
    var cell = victim.Cell;
    var color = (int) victim.GetColor();
    var candyObject = cell.AddChocolate(color);
    candyObject.transform.localPosition = transform.localPosition;

    candyObject.SetCell(cell, TargetReached, CandyObject.MovementKind.Fly);
    victim.KillWithoutAnimation();
    victim.Kill(false, null, false);
  }

  void TargetReached() {
    The.gameLogic.Unlock();
  }

  /// <summary>
  /// Scores and effect run first. The object stays locked through delayBeforeDestory and is killed
  /// afterward.
  /// </summary>
  protected override System.Collections.IEnumerator BurnPrivate(bool scores, bool lineBurn, int comboId){
    Lock();
    AddScores();
    KillEffect();
    yield return new WaitForSeconds(delayBeforeDestory);
    Unlock();
    Kill(false, comboId);
  }

  protected virtual void AddScores() {
    The.gameLogic.AddScoreNoMult(ScoresSetup.chocolateKill, gameObject, ColorKind.None);
  }

  public override ItemKind GetKind(){
    return ItemKind.Chocolate;
  }

  /// <summary>
  /// Leaving Instances here stops EatNeighnour from picking a dead chocolate.
  /// </summary>
  public override void KillSilent(bool stopCoroutines, bool effect){
    Instances.Remove(this);
    The.gameLogic.anyChocolateKilled = true;
    base.KillSilent(stopCoroutines, effect);
  }

  protected override void KillEffect() {
    if (!killEffectPlayed) {
      SoundUtils.PlaySound(SoundFxManager.instance.ChocolateDestoryed, 1);
    }
    
    if (GamePrefabs.instance.chocolateParticles) {
      Instantiate(GamePrefabs.instance.chocolateParticles, transform.position, Quaternion.identity);      
    }
    
    base.KillEffect();
  }

  /// <summary>
  /// Checks the four Neighbours4 offsets. CanEat rejects null results.
  /// </summary>
  List<CandyObject> GetEatableNeighbours() {
    var res = new List<CandyObject>();
    foreach (var xy in GameLogic.Neighbours4){
      var n = Cell.GetNeighbour(xy.x, xy.y);
      if (CanEat(n)){
        res.Add(n);
      }
    }
    return res;
  }

  /// <summary>
  /// A neighbour's death burns this chocolate, with scoring, unless its cell is caged.
  /// </summary>
  public override void OnNeighbourKilled(int comboId) {
    if (!Cell.cage) {
      BurnCoroutine( true, false, comboId);
    }
  }

  /// <summary>
  /// Under Unity's overloaded equality, a destroyed component compares equal to null. That case
  /// logs an error and returns false. Spreading needs a visible cell without a cage.
  /// </summary>
  public bool CanSpread(){
    if (this == null){
      Debug.LogError("Already terminated this");
      return false;
    }
    if (gameObject == null){
      Debug.LogError("Already terminated gameObject");
      return false;
    }
    if (Cell == null){
      Debug.LogError("No cell found!", gameObject);
      return false;
    }

    return !Cell.cage && Cell.IsVisible();
  }

  /// <summary>
  /// ChocolateGenerator is a Chocolate, so it is never eatable either.
  /// </summary>
  public static bool CanEat (CandyObject n) {
    return n != null && n.CanMove() && !(n is Chocolate) && !(n is HarvestCandy);
  }

  public override bool CanMoveUser() {
    return false;
  }

  /// <summary>
  /// Lower rows score higher: row 0 gives 1000, and row 5 gives 950.
  /// </summary>
  public override int GetEstimatedScore () {
    return 1000 - Cell.row * 10;
  }

  /// <summary>
  /// Always passes killJelly as false, whatever the caller gives.
  /// </summary>
  public override void Kill(bool killNeighbours, int? comboId = null, bool killJelly = true) {
    base.Kill(killNeighbours, comboId, false);
  }
}
