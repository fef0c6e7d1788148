/*
 * Fires a projectile left or right on the arrow keys, limited by a frame counter, and draws that
 * counter as a bar.
 */
using UnityEngine;

public class mago : MonoBehaviour {

  public GameObject bolita;
  public GameObject animacion;

  public Texture tex1;
  public Texture tex2;

  private int cooldown = 1;
  
  public AudioClip magia;

  void Start () {
    cooldown = (int)(cooldown * Time.deltaTime);
  }
	
	void Update () {
    // The counter rises by one each frame up to at most 31. Firing needs 30, so after a shot
    // resets it to 1, the next shot waits 29 frames.
    if (cooldown <= 30) {
      cooldown++;
      animacion.GetComponent<Animator>().SetInteger("atk", 0);
    }

    if(Input.GetKeyDown(KeyCode.LeftArrow) && cooldown >= 30) {
  		animacion.GetComponent<Animator>().SetInteger("atk", -1);
      AudioSource.PlayClipAtPoint(magia, new Vector3(0, 0, -10));
      Instantiate (bolita, transform.position+new Vector3(-2.95f, 2.1f, 0), transform.rotation);
      cooldown = 1;
  	}

  	if (Input.GetKeyDown(KeyCode.RightArrow) && cooldown >= 30) {
  		animacion.GetComponent<Animator>().SetInteger("atk", 1);
      AudioSource.PlayClipAtPoint(magia, new Vector3(0, 0, -10));
      Instantiate (bolita, transform.position+new Vector3(2.95f, 2.1f, 0), Quaternion.Euler(0, 180, 0));
      cooldown = 1;
  	}
	}

  void OnGUI() {
    GUI.DrawTexture(new Rect(Screen.width/2-25, Screen.height/2-25, 50, 10), tex1);
    // Uses integer math: a counter of 15 gives a 25-pixel fill over the 50-pixel background.
    GUI.DrawTexture(new Rect(Screen.width/2-25, Screen.height/2-25, 50*cooldown/30, 10), tex2);
  }
}
