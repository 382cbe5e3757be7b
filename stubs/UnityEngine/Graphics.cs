// Stand-in for the Unity engine: immediate-mode GUI that records what was drawn instead of
// drawing it, textures, sprites, sound that prints the clip's name, text assets, UI text and the
// editor's attributes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>One label or image drawn by OnGUI, in GUI space (y from the top).</summary>
    public struct Drawn
    {
        public Rect rect;
        public string text;
        public Texture image;

        public override string ToString() =>
            (image != null ? "image " + (image.name ?? image.width + "x" + image.height) : "label \"" + text + "\"") + " at " + rect.x + "," + rect.y;
    }

    public static class GUI
    {
        public static Color color = Color.white;

        /// <summary>What OnGUI drew in this frame, for the host to show.</summary>
        public static readonly List<Drawn> drawn = new List<Drawn>();

        /// <summary>
        /// Only records the call in drawn and ignores the style, so font size, alignment, wrapping
        /// and colour never reach a Drawn entry, whereas Unity draws the label with them.
        /// </summary>
        public static void Label(Rect position, string text, GUIStyle style) => drawn.Add(new Drawn { rect = position, text = text });
        public static void DrawTexture(Rect position, Texture image) => drawn.Add(new Drawn { rect = position, image = image });
    }

    public enum TextAnchor { UpperCenter }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public TextAnchor alignment;
        public bool wordWrap;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();

        public GUIStyle() { }

        public GUIStyle(GUIStyle other)
        {
            alignment = other.alignment;
            wordWrap = other.wordWrap;
            fontSize = other.fontSize;
            normal.textColor = other.normal.textColor;
        }
    }

    public class Event
    {
        /// <summary>
        /// Gives a fresh Event on every read, holding only the mouse position, while Unity's
        /// Event.current is the event being processed, with its type, button and key.
        /// </summary>
        public static Event current => new Event();
        public Vector2 mousePosition => new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        readonly Color[] pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }

        /// <summary>Rows from the bottom, as in Unity.</summary>
        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            var block = new Color[blockWidth * blockHeight];
            for (int row = 0; row < blockHeight; row++)
                Array.Copy(pixels, (y + row) * width + x, block, row * blockWidth, blockWidth);
            return block;
        }

        public void SetPixels(Color[] colors) => colors.CopyTo(pixels, 0);

        /// <summary>Unity uploads the pixels to the graphics card here; the stand-in has none.</summary>
        public void Apply() { }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect textureRect { get; private set; }
        public Bounds bounds { get; private set; }

        /// <summary>
        /// The pivot is ignored and bounds get only a size, while in Unity the pivot decides where
        /// the sprite's bounds are centred.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            var size = new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0);
            return new Sprite { texture = texture, textureRect = rect, bounds = new Bounds(size), name = texture.name };
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        /// <summary>The sound device: prints the clip's name.</summary>
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("Sound: " + clip.name);
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public abstract class PropertyAttribute : Attribute { }

    public sealed class CreateAssetMenuAttribute : Attribute
    {
        public string menuName;
    }

    public sealed class HeaderAttribute : PropertyAttribute
    {
        public readonly string header;
        public HeaderAttribute(string header) { this.header = header; }
    }

    public sealed class RangeAttribute : PropertyAttribute
    {
        public readonly float min, max;
        public RangeAttribute(float min, float max) { this.min = min; this.max = max; }
    }

    public sealed class TextAreaAttribute : PropertyAttribute { }
    public sealed class SerializeField : Attribute { }
    public sealed class HideInInspector : Attribute { }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}
