/*
 * Contract for objects that respond to a mouse click.
 */
using UnityEngine;

public interface IClickable
{
    void OnMouseClick();
}
