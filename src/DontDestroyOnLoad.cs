/*
 * Keeps the first object carrying this component alive across scene loads and destroys any later
 * one. Reloading a scene therefore leaves a single instance.
 */
using UnityEngine;

public class DontDestroyOnLoad : MonoBehaviour {

	private static GameObject firstGameObject;

	// Use this for initialization
	void Start () {
		Debug.Log ("FirstGameObject of Manager is: " + firstGameObject);

		DontDestroyOnLoad (gameObject);
		if(firstGameObject != null && firstGameObject != gameObject)
			Destroy (this.gameObject);
		else 
			firstGameObject = gameObject;
	}


	

}
