/*
 * Opens something on right click: the locked objects are activated and the objects listed for
 * opening are deactivated. Awake applies the same toggle with startsUnlocked, so when it is false
 * the locked objects start hidden and the others start shown. With triggerOnlyOnce set, the
 * component disables itself after the first open.
 */
using UnityEngine;
using System.Collections.Generic;

public class RC_Unlock : MonoBehaviour, IRightClickable {

	[SerializeField]
	private bool startsUnlocked;
	[SerializeField]
	private List<GameObject> lockedObjects = new List<GameObject>();
	[SerializeField]
	private List<GameObject> deactivatedComponentsOnOpen = new List<GameObject>();
	[SerializeField]
	private bool triggerOnlyOnce = true;


	void Awake() {
		Debug.Log ("Unlock: Setze Status");
		Toggle (startsUnlocked);
	}

	#region IRightClickable implementation
	public void OnMouseClick ()
	{
		Open ();
		DeactivateIfOnlyOnceTriggered ();
	}
	#endregion

	private void Open() {
		Toggle (true);
	}
	private void Toggle(bool isOpen) {
		foreach(var obj in lockedObjects) {
			obj.SetActive(isOpen);
		}
		foreach(var obj in deactivatedComponentsOnOpen) {
			obj.SetActive(!isOpen);
		}
	}

	private void DeactivateIfOnlyOnceTriggered() {
		if(triggerOnlyOnce) {
			enabled = false;
		}
	}
}
