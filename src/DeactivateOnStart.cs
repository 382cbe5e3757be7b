/*
 * Deactivates each listed object once, when this component starts. Objects activated again later
 * stay active.
 */
using UnityEngine;
using System.Collections.Generic;

public class DeactivateOnStart : MonoBehaviour {

	public List<GameObject> objectsToBeDeactivated = new List<GameObject>();

	// Use this for initialization
	void Start () {
		Debug.Log ("DeactivateOnStart");
		foreach (var obj in objectsToBeDeactivated) {
			obj.SetActive(false);
		}
	}
}
