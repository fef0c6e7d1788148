// The start: does the host's part. It builds the scenes as the Unity editor would, with the scripts
// as components and their public fields set, then plays one frame for each line of standard input
// and prints what the frame shows.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
  // The current scene's buttons, by name, and what each one's OnClick calls.
  public static Dictionary<string, Action> buttons;

  public static void Main() {
    bool quit = false;
    Application.quitting += () => quit = true;
    Start();
    string line;
    while (!quit && (line = Console.ReadLine()) != null) {
      Console.WriteLine(Play(line));
    }
  }

  public static void Start() {
    Engine.scenes = new List<(string, Action)> { ("menu", Menu), ("tutorial", Tutorial), ("nivel0", Nivel0) };
    Engine.Load(0);
  }

  // A button's name clicks it, a KeyCode's name presses that key, other text is typed, and an
  // empty line is a frame with no key.
  public static string Play(string line) =>
    buttons.TryGetValue(line, out var click) ? Engine.Frame(click: click)
    : Enum.IsDefined(typeof(KeyCode), line) ? Engine.Frame(key: Enum.Parse<KeyCode>(line))
    : Engine.Frame(line);

  static void Menu() {
    var m = new GameObject("menu").AddComponent<menu>();
    m.boton = Clip("boton");
    buttons = new Dictionary<string, Action> { ["Jugar"] = () => m.CambiarEscena("tutorial"), ["Salir"] = m.Salir };
    var splash = new GameObject("jam");
    splash.AddComponent<Image>();
    splash.AddComponent<jam>();
  }

  static void Tutorial() {
    new GameObject("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
    var t = new GameObject("tuto").AddComponent<tuto>();
    buttons = new Dictionary<string, Action> { ["Siguiente"] = t.Siguiente, ["Jugar"] = t.Jugar };
  }

  static void Nivel0() {
    var nivel = new GameObject("nivel").AddComponent<crear>();
    nivel.mal = Clip("mal");
    nivel.letras = "ASDFJKL".Select(letra => {
      var prefab = Prefab(letra.ToString());
      var l = prefab.AddComponent<letras>();
      l.velocidad = 0.05f;
      l.ltrMay = letra.ToString();
      l.ltrMin = letra.ToString().ToLower();
      l.bien = Clip("bien");
      l.mal = nivel.mal;
      return prefab;
    }).ToArray();
    nivel.crear1 = new GameObject[4];
    nivel.enemigos = new[] { Prefab("enemigo") };
    nivel.enemigos[0].tag = "enemy";
    nivel.enemigos[0].AddComponent<enemigo>().velocidad = 0.02f;
    nivel.fill = new GameObject("fill");
    nivel.fill.AddComponent<Image>().fillAmount = 0;
    nivel.particulas = Prefab("particulas");
    nivel.demonio = Prefab("demonio");
    nivel.sig = "menu";

    var mago = new GameObject("mago").AddComponent<mago>();
    mago.transform.position = new Vector3(0, -4.2f, 0);
    mago.bolita = Prefab("bolita");
    mago.bolita.AddComponent<bolita>();
    mago.animacion = new GameObject("animacion");
    mago.animacion.AddComponent<Animator>();
    mago.tex1 = new Texture { name = "barra" };
    mago.tex2 = new Texture { name = "carga" };
    mago.magia = Clip("magia");

    var boton = new GameObject("Menu").AddComponent<CLICKBOTON>();
    buttons = new Dictionary<string, Action> { ["Menu"] = () => boton.CambiarEscena(0) };
  }

  // A prefab is an inactive object of its scene.
  static GameObject Prefab(string name) {
    var prefab = new GameObject(name);
    prefab.SetActive(false);
    return prefab;
  }

  static AudioClip Clip(string name) => new AudioClip { name = name };
}
