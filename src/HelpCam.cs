/*
 * Toggles a help camera with F1 or with Toggle, and hides it at start. Showing it switches to help
 * modus, and hiding it switches back to normal modus.
 */
using UnityEngine;

public class HelpCam : MonoBehaviour {

	public Camera helpCam;

	void Start () {
		if(helpCam != null) {
			helpCam.gameObject.SetActive(false);
		}

	}
	
	void Update () {
		if(Input.GetKeyDown(KeyCode.F1)) {
			Toggle ();
		}
	}

	public void Toggle() {
		if(helpCam != null) {
			// The state is read before the camera changes, so the new modus and the new active
			// state both come from the same check.
			if(!helpCam.isActiveAndEnabled) {
				GameSettings.Instance.CurrentModus = GameSettings.Instance.ModusCollection.HelpModus;
			}else{
				GameSettings.Instance.CurrentModus = GameSettings.Instance.ModusCollection.NormalModus;
			}
			helpCam.gameObject.SetActive(!helpCam.isActiveAndEnabled);
		}
	}
}
