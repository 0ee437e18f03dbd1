// Stand-in for the iTween plug-in: only the calls that the project makes; MoveBy moves the object by "amount" at once.
using System.Collections;
using UnityEngine;

public static class iTween {
  public enum EaseType { bounce }

  public static Hashtable Hash(params object[] args) {
    var hash = new Hashtable();
    for (var i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
    return hash;
  }

  public static void MoveBy(GameObject target, Hashtable args) {
    target.transform.localPosition += (Vector3)args["amount"];
  }
}
