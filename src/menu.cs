using UnityEngine;
using UnityEngine.SceneManagement;

public class menu : MonoBehaviour {

  public AudioClip boton;

	void Start () {
	}
	
	void Update () {
	
	}

  public void CambiarEscena(string i) {
    AudioSource.PlayClipAtPoint(boton, new Vector3(0, 0, -10));
    // Loads the scene by name; i must match a scene in the build settings.
    Application.LoadLevel(i);
  }
  public void Salir() {
    AudioSource.PlayClipAtPoint(boton, new Vector3(0, 0, -10));
    // Quit does nothing in the Editor or in web builds.
    Application.Quit();
  }
}
