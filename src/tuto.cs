/*
 * Pages through a tutorial by moving the main camera 50 units right on each Siguiente call and
 * shows a caption for the pages at x = 0, 50, 100 and 150. It loads nivel0 once the camera passes
 * 150, or at once when Jugar is called.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class tuto : MonoBehaviour {
  

	void Start () {
	
	}
	
	void Update () {
	    // This is true once x is above 150, which is the Siguiente press that moves the camera
	    // from 150 to 200.
	    if (Camera.main.transform.position.x + 50 > 200) {
	      SceneManager.LoadScene("nivel0");
	    }
	}

  public void Siguiente() {
    Camera.main.transform.position = new Vector3(Camera.main.transform.position.x + 50, Camera.main.transform.position.y, Camera.main.transform.position.z);
    return;
  }
  public void Jugar() {
    SceneManager.LoadScene ("nivel0");
    return;
  }

  void OnGUI() {
    GUIStyle txtstyle = GUI.skin.GetStyle ("label");
    // Sets the font size on the skin's own label style, which every GUI.Label below then uses.
    txtstyle.fontSize = 20;
    if (Camera.main.transform.position.x == 0) {
      GUI.Label (new Rect (Screen.width/2+110, Screen.height/2-108, 130, 180), "Dibuja el simbolo para invocar al demonio");
    }
    if (Camera.main.transform.position.x == 50) {
      GUI.Label (new Rect (Screen.width/2, Screen.height/2-147, 260, 180), "Presiona las teclas de las letras que ves en pantalla cuando la letra este en cuadro");
    }
    if (Camera.main.transform.position.x == 100) {
      GUI.Label (new Rect (Screen.width/2, Screen.height/2-176.5f, 260, 180), "Presiona las flechas izquierda y derecha para defenderte de los enemigos");
    }
    if (Camera.main.transform.position.x == 150) {
      GUI.Label (new Rect (Screen.width/2-47.6f, Screen.height/2-182.5f, 130, 180), "Solo puedes disparar cuando esta barra esta llena");
    }
  }
}
