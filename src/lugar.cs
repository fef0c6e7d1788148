/*
 * Has only empty Start and Update methods, so it does nothing.
 */
using UnityEngine;

public class lugar : MonoBehaviour {

	void Start () {

	}
	
	void Update () {
	}
}
