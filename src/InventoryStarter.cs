/*
 * Hands the scene's two item containers to the shared inventory on Start.
 */
using UnityEngine;

public  class InventoryStarter: MonoBehaviour
{
    public GameObject showedItems;
    public GameObject hiddenItems;

    void Start()
    {
        GameSettings.Instance.Inventory.Init(showedItems, hiddenItems);
    }
}
