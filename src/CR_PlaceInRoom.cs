/*
 * Places the parent inventory item into the room when it is used on its clickable object. React
 * optionally deactivates that object, activates the listed objects, hides the item from the
 * inventory and returns to normal mode.
 */
using System.Collections.Generic;
using UnityEngine;

public class CR_PlaceInRoom: MonoBehaviour, IConcreteReaction
{
    public GameObject clickableObject;
    InventoryItem parent;
    /// <summary>
    /// Shared across all instances and set once by the first Start.
    /// </summary>
    static Inventory inventory;
    
    public List<GameObject> objectsToBeActivated = new List<GameObject>();

    [Header("Deactivate after Reaction")]
    public bool deactivateClickableObjectAfterReaction = true;

    void Start()
    {
        parent = GetComponentInParent<InventoryItem>();
        if(inventory == null)
        {
            inventory = GameSettings.Instance.Inventory;
        }
    }

    public bool CanReactWith(GameObject go)
    {
        return clickableObject == go;
    }

	public GameObject[] getReactableObjects()
	{
        var me = new GameObject[1];
        me[0] = clickableObject;
        return me;
	}

    public void React()
    {
        if(deactivateClickableObjectAfterReaction)
        {
            clickableObject.SetActive(false);
        }
        foreach(var oac in objectsToBeActivated)
        {
            oac.SetActive(true);
        }

        // The item is hidden every time, whatever the flag above says.
        inventory.HideItem(parent);
        GameSettings.Instance.CurrentModus = GameSettings.Instance.ModusCollection.NormalModus;
    }
}
