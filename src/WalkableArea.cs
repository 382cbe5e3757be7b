/*
 * Component holding editor data for a walkable polygon and a list of blocked polygons, plus
 * display settings for drawing and editing them; its only logic is the two color presets.
 */
using System.Collections.Generic;
using UnityEngine;

public class WalkableArea : MonoBehaviour
{
    /// <summary>
    /// Hidden from the inspector but still serialized, so its value persists with the scene.
    /// </summary>
    [HideInInspector] [SerializeField] public bool drawManipulationHandles;

    [SerializeField] public Polygon walkableArea;

    [Header("General Options")]
    public Color textInfoColor = Color.black;

    public Color cursorHelperColor = Color.gray;
    public bool showNewHandle = true;

    /// <summary>
    /// Range only limits the inspector slider; values set from code are not clamped.
    /// </summary>
    [Range(5f, 100f)]
    public float maxDistanceToLine = 30.0f;

    [Range(0.2f, 2f)]
    public float deleteControlSize = 0.6f;

    [Range(0.1f, 2f)]
    public float handleSize = 0.2f;

    [Range(0.1f, 2f)]
    public float newVertexhandleSize = 0.2f;

    [Range(0.2f, 2f)]
    public float snapRange = 0.5f;

    [Header("Colors Walkable")]
    public Colors walkableAreaColors = Colors.WalkableColors();

    [Header("Colors Blocked")]
    public Colors blockedAreaColors = Colors.BlockedColors();

    [SerializeField] public List<Polygon> blockedAreas = new List<Polygon>();

    [System.Serializable]
    public class Colors
    {
        public Color line;
        public Color handles;
        public Color newVertex;
        public Color deleteHelper;

        /// <summary>
        /// With a private constructor, code outside Colors gets instances only from the two presets
        /// below.
        /// </summary>
        private Colors() { }

        public static Colors WalkableColors()
        {
            return new Colors { line = Color.cyan, handles = Color.cyan, newVertex = Color.green, deleteHelper = Color.red };
        }

        public static Colors BlockedColors()
        {
            return new Colors { line = Color.red, handles = Color.red, newVertex = Color.yellow, deleteHelper = Color.yellow };
        }
    }
}
