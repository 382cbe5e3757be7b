/*
 * Handles clicks in normal play. Each frame it checks which mouse button went down, raycasts from
 * the camera, and calls every left- or right-clickable component on the hit object, then resets
 * the cursor and hover text. It also sets up the highlight helpers on the first frame and shows
 * them while Space is held.
 */
using UnityEngine;

public class NormalClickHandler : MonoBehaviour
{
	private enum MouseButton {
		NONE,
		LEFT,
		RIGHT
	}

	public GameObject highlightBlueprint;

	private Camera cam;
	private RaycastHit2D hit;

	/// <summary>
	/// Reset to NONE every frame, so a click is handled only in the frame its button goes down.
	/// </summary>
	private MouseButton button = MouseButton.NONE;

	private IClickable[] clickables;

	private bool finishedHighlighter = false;

	void OnDestroy ()
	{
		Debug.Log ("Destroy NormalClickHandler");
	}

	void Start() {
		cam = Camera.main;
	}
	
	void Update() {

		// Fetched again when missing, so a later main camera is picked up.
		if (cam == null) {
			cam = Camera.main;
		}
		ShowHelper ();
		GetCurrentMouseButton ();
		if (button != MouseButton.NONE) {
			TryToHitCollider ();
		}
	}

	void ShowHelper ()
	{
		// Without a blueprint, both the highlighter setup and the Space key handling are skipped.
		if (highlightBlueprint == null) {
			return;
		}
		if (!finishedHighlighter) {
			CursorChanger.InitHelpers (highlightBlueprint);
			finishedHighlighter = true;
		}
		// Shown in every frame while Space is held, and hidden once when it is released.
		if (Input.GetKey (KeyCode.Space)) {
			CursorChanger.ShowHelper (true);	
		} else if (Input.GetKeyUp (KeyCode.Space)) {
			CursorChanger.ShowHelper (false);

		}
	}

	void GetCurrentMouseButton ()
	{
		button = MouseButton.NONE;
		// If both buttons go down in the same frame, left wins.
		if(Input.GetMouseButtonDown(0)) {
			button = MouseButton.LEFT;
		} else if(Input.GetMouseButtonDown(1)) {
			button = MouseButton.RIGHT;
		} 
	}

	void TryToHitCollider ()
	{
		hit = ClickHelper.GetRaycast(cam);
		if(hit.collider != null) {
			OnHit();
		}
	}

	void OnHit ()
	{
		if (HasClickableComponent ()) {
			DoAction ();
		}
	}

	bool HasClickableComponent ()
	{
		GameObject clickedObj = hit.collider.gameObject;

		// Only the components for the pressed button are gathered, so one object can answer left
		// and right clicks differently.
		switch (button) {
		case MouseButton.LEFT:
			clickables = clickedObj.GetComponents<ILeftClickable>();
			break;
		case MouseButton.RIGHT:
			clickables = clickedObj.GetComponents<IRightClickable>();
			break;
		}
		return (clickables != null);
	}

	void DoAction ()
	{
		for (int i = 0; i < clickables.Length; i++) {
			clickables [i].OnMouseClick ();
		} 

		// Runs after the actions, so hover state left by the clicked object is cleared even if
		// that object is now hidden.
		GameSettings.Instance.CursorManager.SetToStandardCursor ();
		GameSettings.Instance.CursorManager.HoveringText = string.Empty;
	}
}
