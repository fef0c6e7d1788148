// Stands in for the Unity engine, which cannot run here: Unity's names, with only the members that
// the game's scripts and the start call. Nothing is drawn: GUI texts, textures and sounds go on the
// frame's line (Engine.cs), and physics is 1x1 boxes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
  public class Object {
    public string name;
    internal bool destroyed;

    /// <summary>
    /// Destroy here only sets a flag. A destroyed component stays on its object, which Engine
    /// removes only when the object itself is destroyed, where Unity removes the component.
    /// </summary>
    public static void Destroy(Object obj) { obj.destroyed = true; }

    /// <summary>
    /// The clone here is always active and keeps the original's name, where Unity copies the
    /// original's active state and adds "(Clone)" to the name.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
      var copy = new GameObject(original.name) { tag = original.tag };
      copy.transform.position = position;
      copy.transform.rotation = rotation;
      foreach (var component in original.components) {
        copy.Add((Component)component.MemberwiseClone());
      }
      return copy;
    }

    public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;
  }

  public class GameObject : Object {
    public Transform transform = new Transform();
    public string tag = "Untagged";
    internal bool active = true;
    internal List<Component> components = new List<Component>();
    internal bool live => active && !destroyed;

    public GameObject(string name) {
      this.name = name;
      Engine.objects.Add(this);
    }

    public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.live && o.name == name);

    public void SetActive(bool value) { active = value; }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

    internal Component Add(Component component) {
      component.gameObject = this;
      components.Add(component);
      if (component is MonoBehaviour behaviour) {
        behaviour.started = false;
        Engine.behaviours.Add(behaviour);
      }
      return component;
    }
  }

  public class Component : Object {
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
  }

  public class Transform {
    public Vector3 position;
    public Quaternion rotation;
  }

  public class MonoBehaviour : Component {
    internal bool started;

    public void InvokeRepeating(string methodName, float time, float repeatRate) {
      Engine.invokes.Add((this, methodName, Engine.frame + Mathf.RoundToInt(time / Time.deltaTime), Mathf.RoundToInt(repeatRate / Time.deltaTime)));
    }
  }

  public struct Vector3 {
    public float x, y, z;

    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
  }

  public struct Quaternion {
    // Kept as the angles it was made from: nothing turns here.
    public Vector3 eulerAngles;

    public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
  }

  public struct Rect {
    public float x, y, width, height;

    public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
  }

  public static class Mathf {
    public static int RoundToInt(float f) => (int)Math.Round(f);
    public static float Sign(float f) => f >= 0 ? 1 : -1;
  }

  public static class Random {
    static readonly System.Random random = new System.Random();

    public static float value => (float)random.NextDouble();
    public static float Range(float min, float max) => min + value * (max - min);
    public static int Range(int min, int max) => random.Next(min, max);
  }

  public static class Time {
    /// <summary>
    /// This is a fixed 1/60 second, unlike Unity, which gives the last frame's measured time.
    /// </summary>
    public static float deltaTime => 1f / 60;
  }

  public static class Screen {
    public static int width => 800;
    public static int height => 600;
  }

  public class HeaderAttribute : Attribute {
    public HeaderAttribute(string header) { }
  }

  /// <summary>
  /// This has only three keys, unlike Unity's full KeyCode.
  /// </summary>
  public enum KeyCode { Escape, LeftArrow, RightArrow }

  public static class Input {
    internal static KeyCode? key;
    // A button's click is the left mouse button's.
    internal static bool click;

    public static string inputString { get; internal set; } = "";
    public static bool anyKeyDown => key != null || inputString != "" || click;

    public static bool GetKeyDown(KeyCode keyCode) => key == keyCode;
    public static bool GetMouseButtonDown(int button) => click && button == 0;
  }

  public class AudioClip : Object { }

  public class Texture : Object { }

  public class AudioSource : Component {
    public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Engine.sounds.Add(clip.name); }
  }

  public class Animator : Component {
    readonly Dictionary<string, int> integers = new Dictionary<string, int>();

    public void SetInteger(string name, int value) { integers[name] = value; }
  }

  public class Camera : Component {
    /// <summary>
    /// This takes the first live object with a Camera, whatever its tag, where Unity takes the
    /// camera tagged MainCamera.
    /// </summary>
    public static Camera main => Engine.objects.Where(o => o.live).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c is not null);
  }

  public class Collision2D {
    public GameObject gameObject { get; internal set; }
  }

  public class GUIStyle {
    public int fontSize;
  }

  public class GUISkin {
    readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();

    public GUIStyle GetStyle(string styleName) => styles.TryGetValue(styleName, out var style) ? style : styles[styleName] = new GUIStyle();
  }

  public static class GUI {
    public static GUISkin skin = new GUISkin();

    public static void Box(Rect position, string text) { Engine.shown.Add(text); }
    public static void Label(Rect position, string text) { Engine.shown.Add(text); }
    public static void DrawTexture(Rect position, Texture image) { Engine.shown.Add(image.name + " " + position.width); }
  }

  public static class Application {
    public static event Action quitting;

    public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
    public static void Quit() { quitting?.Invoke(); }
  }
}

namespace UnityEngine.UI {
  public class Image : Component {
    float amount = 1;

    public float fillAmount { get => amount; set => amount = Math.Clamp(value, 0, 1); }
  }
}

namespace UnityEngine.SceneManagement {
  public static class SceneManager {
    public static void LoadScene(int sceneBuildIndex) { Engine.next = sceneBuildIndex; }
    public static void LoadScene(string sceneName) { LoadScene(Engine.scenes.FindIndex(s => s.name == sceneName)); }
  }
}
