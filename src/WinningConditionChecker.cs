/*
 * On each physics step, checks whether every marked object's active state matches its condition.
 * When all of them match, it switches to help modus and shows the end camera. Conditions are
 * collected once at start, inactive objects included.
 */
using UnityEngine;

public class WinningConditionChecker : MonoBehaviour {

	WinningCondition[] conditions;
	public Camera endCam;
	// Use this for initialization
	void Start () {
		conditions = Resources.FindObjectsOfTypeAll<WinningCondition> ();
	}
	
	void FixedUpdate () {
		// With no conditions found, this stays true and the end screen shows at once.
		bool isWinning = true;
		foreach(var cond in conditions) {
			if(cond.thisHastoBeActive != cond.gameObject.activeSelf) {
				isWinning = false;
			}
		}
		if(isWinning) {
			GameSettings.Instance.CurrentModus = GameSettings.Instance.ModusCollection.HelpModus;
			endCam.gameObject.SetActive (true);
		}
	}
}
