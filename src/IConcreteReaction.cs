/*
 * A reaction that can test a GameObject and list the objects it reacts with.
 */
using UnityEngine;

public interface IConcreteReaction : IReaction
{
    bool CanReactWith(GameObject go);

    GameObject[] getReactableObjects();
}
