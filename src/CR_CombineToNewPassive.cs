/*
 * Passive side of a combine reaction: it finds an active combine component on another object that
 * accepts this one, stores it, and hands React to it.
 */
using UnityEngine;

public class CR_CombineToNewPassive : MonoBehaviour, IConcreteReaction
{
	private InventoryItem parent;

	private CR_CombineToNewActive activeObject;

	private void Start()
	{
		parent = GetComponentInParent<InventoryItem>();
	}

	public bool CanReactWith(GameObject go)
	{
		CR_CombineToNewActive[] components = go.GetComponents<CR_CombineToNewActive>();
		if (components == null || components.Length == 0)
		{
			return false;
		}
		bool result = false;
		// If several components accept this object, the last one checked is the one kept.
		foreach (CR_CombineToNewActive combineToNewActive in components)
		{
			if (combineToNewActive.CanReactWith(gameObject))
			{
				activeObject = combineToNewActive;
				result = true;
			}
		}
		return result;
	}

	public GameObject[] getReactableObjects()
	{
		return new GameObject[0];
	}

	public void React()
	{
		// Needs an earlier CanReactWith that returned true, since only that sets activeObject.
		activeObject.React();
	}

	public InventoryItem GetParent()
	{
		return parent;
	}
}
