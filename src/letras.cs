/*
 * Drops a letter by velocidad each frame and scores it if its key is typed while it crosses y =
 * -2. If it falls below -4 it counts as a miss. Either way it goes back to the top to fall again,
 * and it stays still while the controller is paused.
 */
using UnityEngine;

public class letras : MonoBehaviour {

	public float velocidad;

	public string ltrMay = "a";
	public string ltrMin = "A";

	public GameObject control;

  public AudioClip bien;
  public AudioClip mal;

  bool ya = false;

	void Start () {

	}
	
	void Update () {
  if(control.GetComponent<crear>().pause) { return; }
			transform.position = new Vector3 (transform.position.x, (transform.position.y - velocidad), 0);
			// The windows widen from exact to ±0.75 around y = -2. The first one that matches
			// scores 3 - space and lifts the letter out of range, so the later calls miss. At y =
			// -2.3 only the 0.5 window matches, for 2.5 points.
			CheckCollision (0);
			CheckCollision (0.25f);
			CheckCollision (0.5f);
			CheckCollision (0.75f);
			CheckCollisionOut ();
	}

	public void CheckCollision(float space) {
		if (transform.position.y <= -2+space && transform.position.y >= -2-space) {
			if (Input.inputString == ltrMin || Input.inputString == ltrMay) {
        AudioSource.PlayClipAtPoint(bien, new Vector3(0, 0, -10));
        if (!ya) {
          control.GetComponent<crear>().score = control.GetComponent<crear>().score + (3-space);
          control.GetComponent<crear>().buenas++;
          // Sets prontas2 equal to buenas so that crear does not count this key press as a wrong
          // key.
          control.GetComponent<crear>().prontas2 = control.GetComponent<crear>().buenas;
    			control.GetComponent<crear>().cadena++;
          ya = true;
        }

				if (transform.position.x >= 0) {
					transform.position = new Vector3 (transform.position.x, (control.GetComponent<crear>().crear1.Length*5), 0);
          ya = false;
				} else {
					transform.position = new Vector3 (transform.position.x, (control.GetComponent<crear>().crear1.Length*5), 0);
          ya = false;
				}
			}
		}
	}

	public void CheckCollisionOut() {
		if (transform.position.y < -4) {
      AudioSource.PlayClipAtPoint(mal, new Vector3(0, 0, -10));
      if (!ya) {
        control.GetComponent<crear>().errores++;
        control.GetComponent<crear>().cadena = 0;
        ya = true;
      }

		if (transform.position.x >= 0) {
			// Respawns at the top, as after a hit.
			transform.position = new Vector3 (transform.position.x, (control.GetComponent<crear>().crear1.Length*5), 0);
      ya = false;
		} else {
			transform.position = new Vector3 (transform.position.x, (control.GetComponent<crear>().crear1.Length*5), 0);
      ya = false;
		}

		}
	}

}
