/*
 * Ends the application when Quit is called and logs the call. In the editor only the log shows.
 */
using UnityEngine;

public class QuitGame : MonoBehaviour {
	public void Quit() {
		Application.Quit ();
		Debug.Log ("Quit Game");
	}
}
