/*
 * On left click, shows the linked item through the shared inventory if one is set, then hides the
 * clicked object in either case.
 */
using UnityEngine;

public class LC_Collectable : MonoBehaviour, ILeftClickable {

	public InventoryItem inventoryItem;

	#region IClickable implementation

	public void OnMouseClick ()
	{
		if(inventoryItem != null) {
			GameSettings.Instance.Inventory.ShowItem(inventoryItem);
		}
		gameObject.SetActive (false);
	}

	#endregion



}
