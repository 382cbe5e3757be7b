/*
 * Reaction for using an item on one room object. It says an optional text, deactivates and
 * activates the listed objects, then returns to normal mode.
 */
using System.Collections.Generic;
using UnityEngine;

public class CR_UseWithRoomObject: MonoBehaviour, IConcreteReaction
{
    public TextToSay textToSay;
    public GameObject clickableObject;
    public List<GameObject> objectToBeActivated = new List<GameObject>();
    public List<GameObject> objectsToBeDeactivated = new List<GameObject>();

    public bool CanReactWith(GameObject go)
    {
        return clickableObject == go;
    }
    public GameObject[] getReactableObjects()
    {
        return new GameObject[]{clickableObject};
    }

    public void React()
    {
        if(textToSay != null)
        {
            GameSettings.Instance.TextHandler.Say(textToSay);
        }

        // Deactivation runs first, so an object in both lists ends up active.
        foreach(var od in objectsToBeDeactivated)
        {
            od.SetActive(false);
        }

        // Entries are not null-checked, so an empty slot in either list stops the loop.
        foreach(var oa in objectToBeActivated)
        {
            oa.SetActive(true);
        }

        GameSettings.Instance.CurrentModus = GameSettings.Instance.ModusCollection.NormalModus;
    }
}
