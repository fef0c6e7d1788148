/*
 * Runs a level and holds the score, streak and pause flag that the letters and enemies it spawns
 * read and write through the reference each one is given. Update compares key presses with hits to
 * catch wrong keys. Once score passes 100, it pauses play, steps through a frame-counted ending
 * and then loads the scene named in sig.
 */
using UnityEngine;

using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class crear : MonoBehaviour {

  [Header("Letras")]
	public GameObject[] letras;
	public GameObject[] crear1;
	public GameObject[] crear2;
  [Header("Enemigos")]

  public GameObject[] enemigos;
  public GameObject[] eneIz;
  public GameObject[] eneDe;

  [Header("Otras Weas")]
  public float score;
  public int cadena;
  public bool pause;

  public int buenas;
  public int errores;
  public int errores2;
  public int prontas;
  public int prontas2;

  public AudioClip mal;
  public GameObject fill;

  public float tiempo;
  public GameObject particulas;
  public GameObject demonio;
  public string sig;
  public int temp;
  

  void Start () {

    for (int i = 0; i<crear1.Length; i++) {
      // Each crear1 entry spawns two letters, one at x = -4 and one at x = 4, offset by 3.75 units
      // in height. RoundToInt(Random.value * (n - 1)) gives the first and last prefab half the
      // odds of the others: with 5 prefabs, index 0 gets only [0, 0.5).
      Instantiate (letras[Mathf.RoundToInt(Random.value * (letras.Length - 1))], new Vector3(-4, (i + 3) * 5, 0), transform.rotation).GetComponent<letras>().control = this.gameObject;
      Instantiate (letras[Mathf.RoundToInt(Random.value * (letras.Length - 1))], new Vector3(4, (i + 3.75f) * 5, 0),transform.rotation).GetComponent<letras>().control = this.gameObject;
    }
    tiempo = Random.Range(3.0f, 6.0f);
    InvokeRepeating("CrearEnemigo", 5f, tiempo);
	}
	
	void Update () {

        if (Input.GetKeyDown(KeyCode.Escape)) {
          pause = !pause;
        }

        if (Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.Escape)
            || Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1) || Input.GetMouseButtonDown(2)) {
          // Arrow keys are for shooting, Escape pauses and the mouse clicks, so this cancels the
          // increment below and they are not counted as missed letters.
          prontas2--;
        }

        if (Input.anyKeyDown) {
          prontas++;
          prontas2++;
          // prontas2 is reset to buenas on every hit, so any second press of another key without a
          // hit breaks the streak and plays the miss sound.
          if (prontas2 -1 > buenas) {

            cadena = 0;
            AudioSource.PlayClipAtPoint (mal, new Vector3 (0, 0, -10));
            prontas2 = buenas;

          }
        }

        if (fill) {
          fill.GetComponent<Image>().fillAmount = score/100;
        }

        // After the win, temp counts frames: at 151 the demon appears, and past 400 the next scene
        // loads.
        if (score > 100) {
          if (!pause) {
            pause = !pause;
            particulas.SetActive(true);
          }
          temp++;
          if (temp > 150) {
            demonio.SetActive(true);
            fill.SetActive(false);
            if (temp > 400) {
              SceneManager.LoadScene(sig);
            }
          }
        }
    }

    void OnGUI() {
    	// Counts wrong-key presses plus missed letters: errores 2, prontas 10 and buenas 7 give 5.
    	errores2 = errores + prontas - buenas;
      
    	GUI.Box (new Rect (Screen.width/2-100, 15, 200, 25), "Puntos: " + score);  
    	GUI.Box (new Rect (Screen.width/2-100, 40, 200, 25), "Seguidas: " + cadena);  
    }

    void CrearEnemigo() {
      if (pause) { return; }
      // The int overload returns -5 to 4, and Mathf.Sign(0) is 1, so half the values spawn an
      // enemy at x = 12 facing 180 degrees and the other half at x = -12.
      float lado = Random.Range(-5, 5);
      float giro = Mathf.Sign(lado)*90;

    	Instantiate (enemigos[0], new Vector3(12 * Mathf.Sign(lado), -2.1f, 0), Quaternion.Euler(0, 90+giro, 0)).GetComponent<enemigo>().control = this.gameObject;
    	tiempo = Random.Range(3.0f, 6.0f);
    }
}
