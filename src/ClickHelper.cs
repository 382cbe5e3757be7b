/*
 * Finds the 2D collider under the mouse: it converts the screen position to world space and
 * raycasts with zero direction.
 */
using UnityEngine;

public static class ClickHelper
{
    public static RaycastHit2D GetRaycast(Camera cam)
    {
        Vector3 worldPos = cam.ScreenToWorldPoint(Input.mousePosition);
        Vector2 touchPos = new Vector2(worldPos.x, worldPos.y);

        return Physics2D.Raycast(touchPos, Vector2.zero);
    }
}
