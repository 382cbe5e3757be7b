/*
 * Merges this inventory item with the item that owns a linked passive part. React shows a combined
 * item, optionally hides both source items and returns the game to normal mode. Start caches the
 * parent item and the shared inventory, so React needs Start to have run first.
 */
using UnityEngine;

public class CR_CombineToNewActive: MonoBehaviour, IConcreteReaction
{
    public CR_CombineToNewPassive otherCombineToNewPassive;
    
    public InventoryItem combinedItem;

    public TextToSay text;


    private InventoryItem parent;
    /// <summary>
    /// Static, so every instance shares it; the first Start to run copies it from GameSettings.
    /// </summary>
    private static Inventory inventory;

    public bool deleteThisAfterReaction = true;
    public bool deleteOtherAfterReaction = true;
    

    void Start()
    {
        parent = GetComponentInParent<InventoryItem>();
        if(inventory == null)
        {
            inventory = GameSettings.Instance.Inventory;
        }
    }

    /// <summary>
    /// Matches only the object that carries the linked passive component.
    /// </summary>
    public bool CanReactWith(GameObject go)
    {
        var p = go.GetComponent<CR_CombineToNewPassive>();
        return otherCombineToNewPassive == p;
    }

	public GameObject[] getReactableObjects()
	{
        var me = new GameObject[1];
        me[0] = otherCombineToNewPassive.gameObject;
        return me;
	}

    public void React()
    {
        // Stops before any text or hiding when the combined item is already shown, so a repeated
        // combination changes nothing.
        if(inventory.IsInInventory(combinedItem))
        {
            Debug.Log("Item schon im Inventar");
            return;
        }
        if(text != null)
        {
            GameSettings.Instance.TextHandler.Say(text);
        }

        if(deleteOtherAfterReaction)
        {
            inventory.HideItem(otherCombineToNewPassive.GetParent());
        }

        if(deleteThisAfterReaction)
        {
            inventory.HideItem(parent);
        }
        
        
        
        // Runs whatever the delete flags say, so the combined item appears even when both sources
        // stay.
        inventory.ShowItem(combinedItem);
        

        GameSettings.Instance.CurrentModus = GameSettings.Instance.ModusCollection.NormalModus;


    }

    private InventoryItem GetParent()
    {
        return parent;
    }


}
