/*
 * Default reaction that only logs a message and changes nothing.
 */
using UnityEngine;

public class DR_Nothing: ADefaultReaction
{
    public override void React()
    {
        Debug.Log(this + ": Ich tue nichts");
    }
}
