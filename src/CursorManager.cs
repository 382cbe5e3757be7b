/*
 * Draws the custom cursor, the held item and the hover text on each GUI pass, choosing what to
 * draw from the current game modus. Init registers it with the modus notifier and hides the system
 * cursor. Each modus change resets the cursor type to standard and clears the hover text. Other
 * code sets the cursor type, item image and hover text between draws. Draw reads the mouse from
 * the current GUI event, so it has to run inside OnGUI.
 */
using UnityEngine;

[CreateAssetMenu(menuName="Cursor/Manager")]
public class CursorManager : ScriptableObject, IModusObserver {

	[SerializeField]
	public DrawerCollection drawerCollection;

	[SerializeField]
	public CursorImageCollection cursorCollection;

	private ModusType normalModus;
	private ModusType holdingModus;
	private ModusType currentModus;


	private CursorTypes.Type cursorType;

	private Texture2D itemImage;
	private Vector2 position;

	[SerializeField]
	public string noNameFoundString = string.Empty;

	public CursorTypes.Type CursorType {
		set{
			cursorType = value;
		}
	}

	public Texture2D ItemImage {
		set{
			itemImage = value;
		}
	}

	public string HoveringText {
		set{
			drawerCollection.textDrawer.Text = value;
		}
	}
	public Vector2 HoveringOffset {
		set{
			drawerCollection.textDrawer.Offset = value;
		}
	}

	public void Init() {
		RegisterOnModusNotifier ();
		Cursor.visible = false;
	}

	void RegisterOnModusNotifier() {
		GameSettings.Instance.ModusNotifier.RegisterObserver (this);
		 // Called once directly so the manager matches the modus that is already set, without
		 // waiting for the next change.
		 OnNotify (GameSettings.Instance.CurrentModus);	
	}

	#region IModusObserver implementation
	public void OnNotify (ModusType currentModus)
	{
		this.currentModus = currentModus;
		SetToStandardCursor ();
		HoveringText = string.Empty;
	}

	#endregion

	public void Draw() {
		// Event.current is only set while an OnGUI call is running, which is why
		// TriggerCursorManager calls Draw from OnGUI.
		position = Event.current.mousePosition;
		normalModus = GameSettings.Instance.ModusCollection.NormalModus;
		holdingModus = GameSettings.Instance.ModusCollection.HoldingModus;
		var talkModus = GameSettings.Instance.ModusCollection.TalkModus;
		// Any modus other than normal, holding or talk falls through to the normal drawing.
		if (currentModus == normalModus) {
			DrawNormalModus();
		}else if(currentModus == holdingModus){
			DrawHoldingModus();
		}else if(currentModus == talkModus) {
			DrawTalkModus();
		}else {
			DrawNormalModus();
		}
	}

	void DrawTalkModus ()
	{
		// In talk modus the standard cursor is always drawn, with no hover text, whatever type a
		// hovered object set.
		SetToStandardCursor ();
		DrawNormalCursor ();

	}

	void DrawNormalModus ()
	{
		DrawNormalCursor ();
		DrawHoveringText ();
	}



	void DrawHoldingModus ()
	{
		// Overrides the type set by hovering, so the holding cursor shows while an item is
		// carried. The item is then drawn at the same mouse position.
		cursorType = CursorTypes.Type.Holding;
		DrawNormalCursor ();
		DrawItem ();
		DrawHoveringText ();
	}

	void DrawNormalCursor ()
	{

		Texture2D image = cursorCollection.GetCursorImage (cursorType);

		// Doorway types go to a separate drawer with its own size and offset settings. All other
		// types use the main drawer.
		if (CursorTypes.isDoorwayType (cursorType)) {
			drawerCollection.doorCursorDrawer.Image = image;
			drawerCollection.doorCursorDrawer.Draw (position);
		} else {
			drawerCollection.mainCursorDrawer.Image = image;
			drawerCollection.mainCursorDrawer.Draw (position);
		}


	}

	void DrawItem ()
	{
		drawerCollection.itemDrawer.Image = itemImage;
		drawerCollection.itemDrawer.Draw (position);
	}

	void DrawHoveringText ()	{
		drawerCollection.textDrawer.Draw(position);
	}

	public void SetToStandardCursor() {
		cursorType = CursorTypes.Type.Standard;
	}
}
