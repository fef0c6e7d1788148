/*
 * Counts frames and, after 120, drains the attached Image's fill, destroying the object once the
 * fill is empty.
 */
using UnityEngine;

using UnityEngine.UI;

public class jam : MonoBehaviour {
  
  public int tiempo;
	void Start () {

	}
	
	void Update () {
    tiempo++;
    if (tiempo > 120) {
      GetComponent<Image>().fillAmount = GetComponent<Image>().fillAmount - 6;
    }
    if (GetComponent<Image>().fillAmount <= 0) {
      Destroy (this.gameObject);
    }
	}
}
