// Stand-in for Unity's engine: only the members that the project calls, plus Time.Frame(), one frame of the engine's loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
  public class Object {
    public string name;
    internal bool destroyed;

    public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

    /// <summary>
    /// Only makes a new object with the original's name at the given position; Unity clones all
    /// components and children and also applies the rotation.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
      var copy = new GameObject(original.name);
      copy.transform.localPosition = position;
      return copy;
    }

    /// <summary>
    /// Marks the object dead at once; Unity waits until the end of the frame, and it also destroys
    /// the children.
    /// </summary>
    public static void Destroy(Object o) {
      o.destroyed = true;
      (o as GameObject)?.components.ForEach(c => c.destroyed = true);
    }
  }

  public class GameObject : Object {
    internal readonly List<Component> components = new List<Component>();
    public readonly Transform transform;
    internal bool activeSelf = true;

    public GameObject(string name) {
      this.name = name;
      transform = new Transform();
      transform.gameObject = this;
    }

    /// <summary>
    /// Sends Awake only if the object is active now, and never sends Start; Unity runs Awake on
    /// first activation and Start before the first Update.
    /// </summary>
    public T AddComponent<T>() where T : Component, new() {
      var c = new T { gameObject = this };
      components.Add(c);
      if (c is MonoBehaviour b) {
        MonoBehaviour.live.Add(b);
        if (activeSelf) b.Send("Awake", "OnEnable");
      }
      return c;
    }

    public T GetComponent<T>() where T : class { return components.OfType<T>().FirstOrDefault() ?? transform as T; }

    public void SetActive(bool value) {
      var changing = value != activeSelf;
      activeSelf = value;
      if (changing) components.OfType<MonoBehaviour>().ToList().ForEach(b => b.Send(value ? "OnEnable" : "OnDisable"));
    }
  }

  public class Component : Object {
    public GameObject gameObject;
    public Transform transform { get { return gameObject.transform; } }
    public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
  }

  public class Transform : Component {
    public Vector3 localPosition, eulerAngles;
    readonly List<Transform> children = new List<Transform>();
    Transform parentTransform;

    public Transform parent {
      get { return parentTransform; }
      set { parentTransform = value; value.children.Add(this); }
    }

    public Vector3 position { get { return parent == null ? localPosition : parent.position + localPosition; } }

    public Transform Find(string childName) { return children.FirstOrDefault(c => c.gameObject.name == childName); }
  }

  public class MonoBehaviour : Component {
    internal static readonly List<MonoBehaviour> live = new List<MonoBehaviour>();
    readonly Dictionary<IEnumerator, float> routines = new Dictionary<IEnumerator, float>();

    internal void Send(params string[] messages) {
      foreach (var message in messages) {
        var t = GetType();
        MethodInfo m;
        while ((m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes)) == null && t != typeof(MonoBehaviour)) t = t.BaseType;
        m?.Invoke(this, null);
      }
    }

    // Runs to the first yield at once; resumes after null next frame, after WaitForSeconds when its time has passed.
    public void StartCoroutine(IEnumerator routine) { Resume(routine); }

    void Resume(IEnumerator routine) {
      routines[routine] = float.MaxValue;
      if (!routine.MoveNext()) routines.Remove(routine);
      else if (routines.ContainsKey(routine)) routines[routine] = Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
    }

    public void StopAllCoroutines() { routines.Clear(); }

    /// <summary>
    /// Coroutines keep going while the object is inactive; Unity stops them when the object is
    /// deactivated.
    /// </summary>
    internal void Frame() {
      if (gameObject.activeSelf) Send("Update");
      foreach (var r in routines.ToArray()) {
        if (this && routines.ContainsKey(r.Key) && r.Value < Time.time - 1e-4f) Resume(r.Key);
      }
    }
  }

  public static class Time {
    public const float deltaTime = 0.02f;
    public static float time;

    public static void Frame() {
      time += deltaTime;
      MonoBehaviour.live.RemoveAll(b => !b);
      foreach (var b in MonoBehaviour.live.ToArray()) if (b) b.Frame();
    }
  }

  public class WaitForSeconds {
    public readonly float seconds;
    public WaitForSeconds(float seconds) { this.seconds = seconds; }
  }

  public struct Vector3 {
    public float x, y, z;
    public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
    public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
  }

  public struct Quaternion { public static Quaternion identity; }

  public struct Color {
    public float r, g, b;
    public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; }
  }

  public class ParticleSystem : Component {
    public Color startColor;
    public void Emit(int count) { }
  }

  public class SpriteRenderer : Component {
    public string sortingLayerName;
    public int sortingOrder;
  }

  public class AudioClip : Object { }

  public class AudioSource : Component {
    public static readonly List<string> played = new List<string>();
    public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { played.Add(clip.name); }
  }

  public static class Debug {
    public static void LogError(object message, Object context = null) { Console.Error.WriteLine(message); }
  }
}

namespace UnityEngine.SceneManagement {
  public static class SceneManager {
    /// <summary>
    /// Destroys the object of every live behaviour at once; Unity finishes loading in the next
    /// frame.
    /// </summary>
    public static void LoadScene(string sceneName) { MonoBehaviour.live.ForEach(b => Object.Destroy(b.gameObject)); }
  }
}

namespace UnityEngine.Events {
  public delegate void UnityAction();

  public class UnityEvent {
    UnityAction listeners;
    public void AddListener(UnityAction call) { listeners += call; }
    public void Invoke() { listeners?.Invoke(); }
  }
}

namespace UnityEngine.EventSystems {
  public class PointerEventData { }
  public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
  public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}
