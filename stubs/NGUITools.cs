// Stand-in for NGUI's NGUITools: only FindInParents, the component on the object or on its nearest parent that has one.
using UnityEngine;

public static class NGUITools {
  public static T FindInParents<T>(GameObject go) where T : Component {
    for (var t = go.transform; t != null; t = t.parent) {
      var c = t.gameObject.GetComponent<T>();
      if (c != null) return c;
    }
    return null;
  }
}
