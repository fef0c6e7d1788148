/*
 * Has only empty Start and Update methods, so it does nothing.
 */
using UnityEngine;

public class spir : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	    
	}
}
