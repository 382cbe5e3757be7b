/*
 * On left click, activates the first list, deactivates the second, and hides itself when
 * deactivateSelf is set. Deactivation runs after activation, so an object that is in both lists
 * ends up inactive.
 */
using UnityEngine;
using System.Collections.Generic;

public class LC_Toggler : MonoBehaviour, ILeftClickable
{
	#region IClickable implementation
	[SerializeField]
	private bool deactivateSelf;
	[SerializeField]
	private List<GameObject> objectsToBeActivated = new List<GameObject>();
	[SerializeField]
	private List<GameObject> objectsToBeDeactivated = new List<GameObject>();

	public void OnMouseClick ()
	{
		foreach (var obj in objectsToBeActivated) {
			obj.SetActive (true);
		}
		foreach (var obj in objectsToBeDeactivated) {
			obj.SetActive (false);
		}
		if (deactivateSelf) {
			gameObject.SetActive (false);
		}
	}
	#endregion
}
