// Stand-in for the Unity engine: the orthographic camera, the screen, polygon colliders, 2D
// raycasts and layers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        /// <summary>The enabled camera on an active object tagged "MainCamera".</summary>
        public static Camera main => Object.live.OfType<Camera>().FirstOrDefault(c => c.isActiveAndEnabled && c.gameObject.tag == "MainCamera");

        float PixelsPerUnit => Screen.height / 2f / orthographicSize;

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            var c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) / PixelsPerUnit, c.y + (p.y - Screen.height / 2f) / PixelsPerUnit, c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var c = transform.position;
            return new Vector3((p.x - c.x) * PixelsPerUnit + Screen.width / 2f, (p.y - c.y) * PixelsPerUnit + Screen.height / 2f, p.z - c.z);
        }
    }

    public static class Screen
    {
        public static int width { get; } = 1920;
        public static int height { get; } = 1080;
    }

    public abstract class Collider2D : Behaviour
    {
        internal abstract Vector2[] WorldPoints();

        public bool OverlapPoint(Vector2 point)
        {
            var p = WorldPoints();
            bool inside = false;
            for (int i = 0, j = p.Length - 1; i < p.Length; j = i++)
                if ((p[i].y > point.y) != (p[j].y > point.y) && point.x < (p[j].x - p[i].x) * (point.y - p[i].y) / (p[j].y - p[i].y) + p[i].x)
                    inside = !inside;
            return inside;
        }
    }

    public class PolygonCollider2D : Collider2D
    {
        /// <summary>In local space: scaled and moved by the transform.</summary>
        public Vector2[] points = new Vector2[0];

        internal override Vector2[] WorldPoints()
        {
            var at = transform.position;
            var scale = transform.localScale;
            return points.Select(p => new Vector2(at.x + p.x * scale.x, at.y + p.y * scale.y)).ToArray();
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;

        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }

    public static class Physics2D
    {
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) => Raycast(origin, direction, float.PositiveInfinity, ~0);

        /// <summary>
        /// A zero direction finds the collider containing the point, the nearest to the camera first;
        /// otherwise the first collider that the segment touches. Only enabled colliders on active objects.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            var colliders = Object.live.OfType<Collider2D>().Where(c => c.isActiveAndEnabled && (layerMask & 1 << c.gameObject.layer) != 0);
            if (direction == Vector2.zero)
                return new RaycastHit2D { collider = colliders.Where(c => c.OverlapPoint(origin)).OrderBy(c => c.transform.position.z).FirstOrDefault() };
            var unit = direction / direction.magnitude;
            Collider2D first = null;
            float firstDistance = 0;
            foreach (var c in colliders)
            {
                var d = c.OverlapPoint(origin) ? 0 : Entry(c.WorldPoints(), origin, unit);
                if (d <= distance && (first == null || d < firstDistance)) { first = c; firstDistance = d; }
            }
            return new RaycastHit2D { collider = first };
        }

        /// <summary>How far along the ray it first crosses an edge of the polygon; infinity when it never does.</summary>
        static float Entry(Vector2[] p, Vector2 origin, Vector2 unit)
        {
            float nearest = float.PositiveInfinity;
            for (int i = 0, j = p.Length - 1; i < p.Length; j = i++)
            {
                Vector2 edge = p[i] - p[j], w = p[j] - origin;
                float den = unit.x * edge.y - unit.y * edge.x;
                if (den == 0) continue;
                float t = (w.x * edge.y - w.y * edge.x) / den, u = (w.x * unit.y - w.y * unit.x) / den;
                if (t >= 0 && u >= 0 && u <= 1) nearest = Math.Min(nearest, t);
            }
            return nearest;
        }
    }

    public static class LayerMask
    {
        /// <summary>Unity's built-in layers; a new name gets the next free layer from 8.</summary>
        static readonly List<string> layers = new List<string> { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null };

        public static int NameToLayer(string layerName)
        {
            if (!layers.Contains(layerName)) layers.Add(layerName);
            return layers.IndexOf(layerName);
        }

        public static int GetMask(params string[] layerNames) => layerNames.Aggregate(0, (mask, layer) => mask | 1 << NameToLayer(layer));
    }
}
