/*
 * Moves a projectile away from x = 0 by 0.05 units each frame. On touching an object tagged enemy,
 * it destroys both that object and itself.
 */
using UnityEngine;

public class bolita : MonoBehaviour {

	void Start () {

	}
	
	void Update () {
		if (transform.position.x < 0) {
			transform.position = new Vector3 ((transform.position.x - 0.05f), transform.position.y, transform.position.z);
		} else {
			transform.position = new Vector3 ((transform.position.x + 0.05f), transform.position.y, transform.position.z);
		}
	}
    void OnCollisionStay2D(Collision2D other)
    {
        if (other.gameObject.tag == "enemy")
        {
            Destroy(other.gameObject);
            Destroy(this.gameObject);
        }
    }
}
