/*
 * Base reaction component whose virtual React does nothing until a subclass overrides it.
 */
using UnityEngine;

public class ADefaultReaction : MonoBehaviour, IReaction
{

    public virtual void React()
    {

    }
}
