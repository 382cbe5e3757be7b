/*
 * On left click, moves the main camera to the doorway's camera point. Only the position changes,
 * so the rotation stays the same.
 */
using UnityEngine;

public class LC_Doorway : MonoBehaviour, ILeftClickable {

	public Transform cameraPoint;

	#region IClickable implementation

	public void OnMouseClick ()
	{
		Camera.main.transform.position = cameraPoint.position;
	}

	#endregion


}
