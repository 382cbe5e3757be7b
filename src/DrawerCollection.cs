/*
 * Groups the drawers the cursor manager uses: image drawers for the cursor, the held item and
 * doorway arrows, plus one text drawer.
 */
using UnityEngine;

[CreateAssetMenu(menuName="Drawer/Collection")]
public class DrawerCollection : ScriptableObject {

	public ImageDrawer mainCursorDrawer;
	public ImageDrawer itemDrawer;
	public ImageDrawer doorCursorDrawer;

	public TextDrawer textDrawer;

	
}
