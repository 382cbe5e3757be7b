/*
 * Inventory asset that tracks items by their parent transform. An item counts as in the inventory
 * while it sits under showedItems, and it is hidden by moving it under hiddenItems. Init sets both
 * containers; until then ShowItem and HideItem do nothing and IsInInventory returns false.
 */
using UnityEngine;
[CreateAssetMenu(menuName = "Inventory")]
public class  Inventory: ScriptableObject
{
    public GameObject showedItems;
    public GameObject hiddenItems;

    public void Init(GameObject showed, GameObject hidden)
    {
        showedItems = showed;
        hiddenItems = hidden;
    }

    public void ShowItem(InventoryItem item)
    {
        if(showedItems)
        {
            item.gameObject.transform.SetParent(showedItems.transform);
        }
    }

    public void HideItem(InventoryItem item)
    {
        if(hiddenItems)
        {
            item.gameObject.transform.SetParent(hiddenItems.transform);
        }
    }

    public bool IsInInventory(InventoryItem item)
    {
        if(showedItems)
        {
            // GetComponentsInChildren searches nested children too, but by default it skips
            // inactive ones.
            var items = showedItems.GetComponentsInChildren<InventoryItem>();
            foreach( var it in items)
            {
                if(it == item)
                {
                    return true;
                }
            }
        }

        return false;
    }

}
