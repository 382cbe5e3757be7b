using UnityEngine;

public class ToggleInventory : MonoBehaviour {

	InventoryStarter inventoryStarter;
	// Use this for initialization
	void Start () {
		inventoryStarter = FindObjectOfType<InventoryStarter> ();

	}


	// Update is called once per frame
	void Update () {
		// Toggles the object found at Start; if none was found this line throws.
		if(Input.GetKeyDown(KeyCode.I)) {
			inventoryStarter.gameObject.SetActive(!inventoryStarter.gameObject.activeSelf);
		}
	}
}
