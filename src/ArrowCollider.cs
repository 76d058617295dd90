/*
 * Hides its own object when any trigger collider enters it.
 */
using UnityEngine;

public class ArrowCollider : MonoBehaviour {

	void OnTriggerEnter (Collider other) {
		gameObject.SetActive(false);
	}
}
