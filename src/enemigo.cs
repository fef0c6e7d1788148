/*
 * Walks an enemy toward x = 0 by velocidad each frame unless the controller is paused. When it
 * reaches the band between -1 and 1, it takes 2 points from the score and is removed.
 */
using UnityEngine;

public class enemigo : MonoBehaviour {

	public GameObject control;

  public float velocidad;

  void Start () {

	}
	
	void Update () {
  if(control.GetComponent<crear>().pause) { return; }
		if (transform.position.x > -1 && transform.position.x < 1) {
			control.GetComponent<crear>().score = control.GetComponent<crear>().score - 2;
			Destroy (this.gameObject);
		}
		if (transform.position.x < 0) {
			transform.position = new Vector3 ((transform.position.x + velocidad), transform.position.y, transform.position.z);
		} else if (transform.position.x > 0) {
			transform.position = new Vector3 ((transform.position.x - velocidad), transform.position.y, transform.position.z);
		}
	}
}
