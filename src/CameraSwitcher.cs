/*
 * Switches between the intro camera, the language camera and the game view, and sets the shared
 * game modus to match. Either menu camera means help modus, and neither means normal modus. Each
 * switch first turns both menu cameras off, so at most one of them is active afterwards.
 */
using UnityEngine;

public class CameraSwitcher : MonoBehaviour {

	public bool startWithLanguageCam;

	public Camera introCam;
	public Camera languageCam;
		

	void Start () {
		// Both menu cameras start off. With startWithLanguageCam clear, the game view stays
		// visible and the modus is left as it is.
		SetActiveToAllNonGameCams (false);
		if(startWithLanguageCam) {
			languageCam.gameObject.SetActive (true);
			GameSettings.Instance.CurrentModus = GameSettings.Instance.ModusCollection.HelpModus;
		}

	}
	
	public void GoToGame() {
		SetActiveToAllNonGameCams (false);

		GameSettings.Instance.CurrentModus = GameSettings.Instance.ModusCollection.NormalModus;
	}

	public void GoToIntro() {
		SetActiveToAllNonGameCams (false);
		introCam.gameObject.SetActive (true);

		GameSettings.Instance.CurrentModus = GameSettings.Instance.ModusCollection.HelpModus;
	}

	public void GoToLanguageSettings() {
		SetActiveToAllNonGameCams (false);
		languageCam.gameObject.SetActive (true);

		GameSettings.Instance.CurrentModus = GameSettings.Instance.ModusCollection.HelpModus;
	}

	private void SetActiveToAllNonGameCams(bool status) {
		introCam.gameObject.SetActive (status);
		languageCam.gameObject.SetActive (status);
	}

}
