using UnityEngine;
using UnityEngine.SceneManagement;

public class menu : MonoBehaviour {

  public AudioClip boton;

	void Start () {
	}
	
	void Update () {
	
	}

  public void CambiarEscena(string escena) {
    AudioSource.PlayClipAtPoint(boton, new Vector3(0, 0, -10));
    // Loads the scene by name; escena must match a scene in the build settings.
    Application.LoadLevel(escena);
  }
  public void Salir() {
    AudioSource.PlayClipAtPoint(boton, new Vector3(0, 0, -10));
    // Quit does nothing in the Editor or in web builds.
    Application.Quit();
  }
}
