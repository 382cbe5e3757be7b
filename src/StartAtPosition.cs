/*
 * Moves this object to the start point's position when it starts, if a start point is set.
 */
using UnityEngine;

public class StartAtPosition : MonoBehaviour {


	public Transform startPoint;

	// Use this for initialization
	void Start () {
		if(startPoint != null) {
			transform.position = startPoint.position;
		}
	}
}
