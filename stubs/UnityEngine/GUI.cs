// Stand-in for the Unity engine, not the engine itself: the immediate-mode GUI calls of the game's
// scripts. Nothing is drawn: each pass keeps a line for each call, for the host to show.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextAnchor { UpperLeft, MiddleCenter }

    public class GUIStyle
    {
        public TextAnchor alignment;
    }

    public class GUISkin : Object
    {
        readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();
        public GUIStyle label = new GUIStyle();

        public GUIStyle GetStyle(string styleName) => styles.TryGetValue(styleName, out var s) ? s : styles[styleName] = new GUIStyle();
    }

    public static class GUI
    {
        static GUISkin current;

        /// <summary>What the last pass drew, a line a call.</summary>
        public static readonly List<string> drawn = new List<string>();

        /// <summary>The button of the next pass, counted from 0, that the host presses; -1 for none.</summary>
        public static int press = -1;

        internal static int buttons;

        /// <summary>A default skin while none is set.</summary>
        public static GUISkin skin { get => current ??= new GUISkin(); set => current = value; }

        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
        {
            drawn.Add($"scroll view at {scrollPosition}, content {viewRect.width}x{viewRect.height}");
            return scrollPosition;
        }

        public static void EndScrollView() => drawn.Add("end of scroll view");

        public static bool Button(Rect position, string text) => Pressed($"button {buttons} \"{text}\"");

        public static bool Button(Rect position, Texture image) => Pressed($"button {buttons} image {image?.name ?? "(none)"}");

        static bool Pressed(string line)
        {
            drawn.Add(line);
            return buttons++ == press;
        }

        public static void Label(Rect position, string text) => drawn.Add($"label \"{text}\"");

        public static void Label(Rect position, string text, GUIStyle style) => Label(position, text);

        public static void DrawTexture(Rect position, Texture image) => drawn.Add($"texture {image?.name ?? "(none)"} {position.width}x{position.height}");
    }
}
