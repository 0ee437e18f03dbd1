/*
 * Pushes a candy's visual child away from the source candy that hit it, then burns the candy. With
 * no source, the burn happens at once and there is no push. The push direction is the grid offset
 * from the source, scaled by distance.
 */
using System.Collections;
using UnityEngine;

public class CandyPhysics : MonoBehaviour {
  const float distance = 0.2f;
  const float time = 0.35f;


  public Transform candy;

  public void ApplayForce(CandyObject source, int comboId) {
    var candyObject = GetComponent<CandyObject>();

    if (!candyObject) {
      return;
    }

    if (!source) {
      candyObject.BurnCoroutine(false, true, comboId);
      return;
    }

    // Column offset is candy minus source, and row offset is source minus candy. For example, a
    // source at column 3, row 3 and a candy at column 4, row 2 give (1, 1) × 0.2 = (0.2, 0.2).
    var direction = new Vector3((-source.Cell.column + candyObject.Cell.column), (source.Cell.row - candyObject.Cell.row)) * distance;

    StartCoroutine(Blow(direction, candyObject, comboId));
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
