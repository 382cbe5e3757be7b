/*
 * Reaction that says its text when the item is used on any object in otherObjects. Through
 * IHasText it also hands that text to other code.
 */
using System.Collections.Generic;
using UnityEngine;

public class CR_Text: MonoBehaviour, IConcreteReaction, IHasText
{
    [SortableList]
    public List<GameObject> otherObjects;
    public TextToSay text;

    public bool CanReactWith(GameObject go)
    {
        foreach(var other in otherObjects)
        {
            if(other == go)
            {
                return true;
            }
        }
        return false;
    }

	public GameObject[] getReactableObjects()
	{
        // Returns a new array, so callers can't change the list through it.
        return otherObjects.ToArray();
	}

    public void React()
    {
        GameSettings.Instance.TextHandler.Say(text);
    }

    public TextToSay GetTextToSay()
    {
        return text;
    }
}
