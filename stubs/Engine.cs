// Stands in for the Unity engine's player loop and the editor's build settings: the scene list,
// and one frame at a time, played from one line of input and shown as one line of text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Engine {
  // The build settings: a scene's index is its place in this list.
  public static List<(string name, Action build)> scenes = new List<(string, Action)>();
  internal static string scene;
  internal static int frame;

  internal static List<GameObject> objects = new List<GameObject>();
  internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
  internal static List<(MonoBehaviour behaviour, string method, int at, int every)> invokes = new List<(MonoBehaviour, string, int, int)>();
  internal static List<string> shown = new List<string>(), sounds = new List<string>();
  internal static int? next;

  public static void Load(int index) {
    objects.Clear();
    behaviours.Clear();
    invokes.Clear();
    next = null;
    scene = scenes[index].name;
    scenes[index].build();
  }

  // Plays one frame with the text typed, the key pressed and the button clicked in it, and returns
  // the scene, the frame's number, the GUI, the sounds and each active object with its position.
  public static string Frame(string typed = "", KeyCode? key = null, Action click = null) {
    frame++;
    Input.inputString = typed;
    Input.key = key;
    Input.click = click != null;
    shown.Clear();
    sounds.Clear();
    var now = behaviours.ToList();
    var running = now.Where(b => b.gameObject.live && b.started);
    foreach (var behaviour in now.Where(b => b.gameObject.live && !b.started)) {
      behaviour.started = true;
      Call(behaviour, "Start");
    }
    click?.Invoke();
    foreach (var behaviour in running) {
      Call(behaviour, "Update");
    }
    for (int i = 0; i < invokes.Count; i++) {
      var (behaviour, method, at, every) = invokes[i];
      if (at <= frame && behaviour.gameObject.live) {
        invokes[i] = (behaviour, method, at + every, every);
        Call(behaviour, method);
      }
    }
    var live = objects.Where(o => o.live).ToList();
    foreach (var a in live) {
      foreach (var b in live) {
        if (a != b && a.live && b.live && Math.Abs(a.transform.position.x - b.transform.position.x) < 1 && Math.Abs(a.transform.position.y - b.transform.position.y) < 1) {
          foreach (var behaviour in a.components.OfType<MonoBehaviour>().ToList()) {
            Call(behaviour, "OnCollisionStay2D", new Collision2D { gameObject = b });
          }
        }
      }
    }
    foreach (var behaviour in running) {
      Call(behaviour, "OnGUI");
    }
    string F(float v) => v.ToString("0.##");
    var things = objects.Where(o => o.live).Select(o => $"{o.name}({F(o.transform.position.x)},{F(o.transform.position.y)})"
      + (o.GetComponent<Image>() is Image image ? " " + F(image.fillAmount) : ""));
    var line = $"{scene} {frame}: " + string.Join(" | ", shown.Concat(sounds.Select(s => $"({s})")).Append(string.Join(" ", things)));
    objects.RemoveAll(o => o.destroyed);
    behaviours.RemoveAll(b => b.gameObject.destroyed);
    invokes.RemoveAll(i => i.behaviour.gameObject.destroyed);
    if (next is int index) {
      Load(index);
    }
    return line;
  }

  // The scripts' lifecycle methods are private, so they are called by name, as Unity does.
  static void Call(MonoBehaviour behaviour, string method, params object[] args) {
    behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
      ?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
  }
}
