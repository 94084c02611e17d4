// Stand-in for the Unity engine: cameras, renderers, animators, the immediate GUI and UI text.
// Nothing is drawn; the host prints the GUI labels and the UI texts.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, SolidColor = 2 }

    public class Camera : Behaviour
    {
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public Color backgroundColor;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public string sortingLayerName = "Default";
        public int sortingOrder;
    }

    public class SpriteRenderer : Renderer
    {
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        string state;

        /// <summary>
        /// Play only records the state name and no animation plays, unlike Unity's Animator.
        /// </summary>
        public void Play(string stateName) { state = stateName; }
        public void Play(string stateName, int layer, float normalizedTime) { state = stateName; }
        public void SetFloat(string name, float value) { floats[name] = value; }
    }

    public class Font : Object
    {
    }

    public class Texture2D : Object
    {
    }

    public class GUIStyle
    {
        public int fontSize;
    }

    public class GUISkin
    {
        readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();
        public Font font;

        public GUIStyle GetStyle(string styleName)
        {
            if (!styles.TryGetValue(styleName, out GUIStyle style))
                styles[styleName] = style = new GUIStyle();
            return style;
        }
    }

    public static class GUI
    {
        /// <summary>The labels of this frame's OnGUI calls.</summary>
        public static readonly List<(Rect position, string text)> labels = new List<(Rect, string)>();
        public static GUISkin skin = new GUISkin();
        public static Color color;

        public static void Label(Rect position, string text) { labels.Add((position, text)); }
        /// <summary>
        /// Draws nothing, unlike Unity, so the texture and GUI.color have no visible effect here.
        /// </summary>
        public static void DrawTexture(Rect position, Texture2D image) { }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}
