/*
 * Lets an object with a collider set the shared cursor manager's cursor type, hover text and text
 * offset while the mouse is over it, and reset them when the mouse leaves. The static showChanges
 * flag turns this on or off for every instance at once. InitHelpers must run before ShowHelper: it
 * attaches a hidden copy of a highlight blueprint to each object with showHighlighter set, and
 * ShowHelper then shows or hides those copies.
 */
using UnityEngine;

public class CursorChanger : MonoBehaviour {

	public CursorTypes.Type cursortype;

	[Header("Hovering Text")]
	public NameToShow nameToShow;

	private GameObject highlighter;

	public NameToShow NameToShow {
		get {
			return nameToShow;
		}
	}

	/// <summary>
	/// Shared by all instances, so the ShowChanges setter turns hover feedback off or on
	/// everywhere.
	/// </summary>
	private static bool showChanges = true;
	public static bool ShowChanges {
		set {
			showChanges = value;
		}
	}

	public Vector2 textOffset = new Vector2(40f, 60f);
	public bool showHighlighter = true;


	// Use this for initialization
	void Start () {
		// Set back to true whenever an instance starts, so a false value set earlier does not
		// outlast a newly started instance.
		showChanges = true;
	}

	#region Implementation of mouse events
	void OnMouseOver ()
	{
		if (showChanges) {
			CursorManager cursorManager = GameSettings.Instance.CursorManager;
			// Without a NameToShow, the manager's fallback string is shown.
			cursorManager.HoveringText = (nameToShow == null) ? cursorManager.noNameFoundString : nameToShow.text;
			cursorManager.CursorType = cursortype;
			cursorManager.HoveringOffset = textOffset;
		}
	}
	void OnMouseExit ()
	{
		if (showChanges) {
			CursorManager cursorManager = GameSettings.Instance.CursorManager;
			cursorManager.SetToStandardCursor ();
			cursorManager.HoveringText = string.Empty;
		}
	}
	#endregion
	public static void InitHelpers(GameObject blueprint) {
		// Also finds inactive objects, so objects that are hidden now still get a highlighter.
		CursorChanger[] changer = Resources.FindObjectsOfTypeAll<CursorChanger>();
		for (int i = 0; i < changer.Length; i++) {
			if (changer [i].showHighlighter) {
				GameObject obj = Instantiate<GameObject> (blueprint);
				var pos = changer [i].gameObject.transform.position;
				// Placed 5 units lower in z than the object, e.g. z = 0 gives -5. It is parented
				// to the object so it follows it.
				obj.transform.position = new Vector3(pos.x, pos.y, pos.z - 5);
				obj.transform.parent = changer [i].gameObject.transform;
				obj.SetActive (false);
				changer [i].highlighter = obj;
			}
		}
	}

	public static void ShowHelper(bool isActive) {
		// Unlike InitHelpers, this finds only active objects. Each found object with
		// showHighlighter set must already have received its highlighter from InitHelpers.
		var changer = FindObjectsOfType<CursorChanger>();
		for (int i = 0; i < changer.Length; i++) {
			if (changer [i].showHighlighter) {
				changer [i].highlighter.SetActive (isActive);
			}
		}
	}



}
