/*
 * Marker component that tags an object as an inventory item.
 */
using UnityEngine;
[System.Serializable]
public class InventoryItem : MonoBehaviour
{
    
}
