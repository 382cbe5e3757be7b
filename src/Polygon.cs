/*
 * Serializable list of 2D vertices, with a factory for a unit square and a center computed as the
 * plain average of the vertices.
 */
using UnityEngine;

[System.Serializable]
public class Polygon
{
    [SerializeField] Vector2[] points;

    public Polygon() { }

    public static Polygon CreatePolygon()
    {
        Vector2[] points = new Vector2[4];
        points[0] = new Vector2(1, 1);
        points[1] = new Vector2(1, 2);
        points[2] = new Vector2(2, 2);
        points[3] = new Vector2(2, 1);

        Polygon polygon = new Polygon();
        polygon.Points = points;

        return polygon;
    }

    public Vector2[] Points { get => points; set => points = value; }
    public Vector2 Center
    {
        get
        {
            float summX = 0;
            float summY = 0;
            for (int i = 0; i < points.Length; i++)
            {
                summX += points[i].x;
                summY += points[i].y;
            }

            // This is a vertex average, not an area centroid: the CreatePolygon square gives (6/4,
            // 6/4) = (1.5, 1.5), and an empty array gives NaN.
            var x = summX / points.Length;
            var y = summY / points.Length;

            return new Vector2(x, y);
        }
    }
}
