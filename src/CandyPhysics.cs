using System.Collections;
using UnityEngine;

public class CandyPhysics : MonoBehaviour {
  const float distance = 0.2f;
  const float time = 0.35f;


  public Transform candy;

  public void ApplayForce(CandyObject source, int comboId) {
    var pl = GetComponent<CandyObject>();

    if (!pl) {
      return;
    }

    if (!source) {
      pl.BurnCoroutine(false, true, comboId);
      return;
    }

    var direction = new Vector3((-source.Cell.column + pl.Cell.column), (source.Cell.row - pl.Cell.row)) * distance;

    StartCoroutine(Blow(direction, pl, comboId));
  }

  IEnumerator Blow(Vector3 dir, CandyObject c, int comboId) {   
    iTween.MoveBy(candy.gameObject, iTween.Hash("amount", dir, "time", time, "easetype", iTween.EaseType.bounce));
    yield return new WaitForSeconds(0.4f);
    
    if (!c.CanBurn()) {
      c.NormalizePosition(null);
      yield return new WaitForSeconds(time);      
    }

    c.BurnCoroutine(false, true, comboId);
  }
}
