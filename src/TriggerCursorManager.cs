/*
 * Starts the cursor manager once and has it draw on every GUI event.
 */
using UnityEngine;

public class TriggerCursorManager : MonoBehaviour {


	void Start () {
		GameSettings.Instance.CursorManager.Init ();
	}
	

	void OnGUI () {
		GameSettings.Instance.CursorManager.Draw ();
	}
}
