/*
 * Reloads, by name, the scene that was active at start, when F9 is pressed or Restart is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class RestartGame : MonoBehaviour {
	private Scene scene;

	void Start() {
		scene = SceneManager.GetActiveScene ();
	}

	void Update() {
		if(Input.GetKeyDown(KeyCode.F9)) {
			Restart ();

		}


	}

	public void Restart() {
		SceneManager.LoadScene (scene.name);
	}
}
