/*
 * Each frame, logs whether player and goal can see each other: sampled points on the segment
 * between them must lie inside this object's polygon collider, and a raycast along it must hit
 * nothing on the "Blocked" layer.
 */
using UnityEngine;

public class CollisionTest : MonoBehaviour
{
    public Transform player; // Die Position des Spielers
    public Transform goal; // Die Position des Ziels

    private Collider2D walkableArea; // Die Walkable-Area (Collider2D)

    /// <summary>
    /// Start runs before the first Update, so the collider is assigned before Update reads it.
    /// </summary>
    void Start()
    {
        // Finden Sie den Collider2D der Walkable-Area
        walkableArea = GetComponent<PolygonCollider2D>();

    }

    void Update()
    {
        Vector3 playerPos = player.position;
        Vector3 goalPos = goal.position;

        if (LineOfSightInWalkableArea(playerPos, goalPos, walkableArea) && LineOfSightNotBlocked(playerPos, goalPos))
        {
            Debug.Log("Sie können sich sehen");
        }
        else
        {
            Debug.Log("Können sich NICHT sehen");
        }
    }

    public static bool LineOfSightNotBlocked(Vector3 start, Vector3 end)
    {
        Vector2 direction = end - start;
        // The distance equals the segment length, so colliders beyond the goal are ignored; z is
        // dropped when converting to Vector2.
        bool isBlocked = Physics2D.Raycast(start, direction, direction.magnitude, LayerMask.GetMask("Blocked"));
        return !isBlocked;
    }

    public static bool LineOfSightInWalkableArea(Vector3 start, Vector3 end, Collider2D collider)
    {
        Vector2 direction = end - start;
        int stepCount = 100;
        Vector2 stepVector = direction / stepCount;

        // Samples i = 0..99, so start is checked but end is not: from (0,0) to (10,0) the points
        // are 0, 0.1, ... 9.9.
        for (int i = 0; i < stepCount; i++)
        {
            Vector2 checkPoint = new Vector2(start.x + i * stepVector.x, start.y + i * stepVector.y);
            if (!collider.OverlapPoint(checkPoint))
            {
                return false;
            }
        }

        return true;
    }
}
