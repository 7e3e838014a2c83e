// Stand-in for UnityEngine's WWW, GUI, GUISkin, GUIStyle, Gizmos, the script attributes and the small enums (Unity 4.x API), written from the game's callers. Nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }

    // A download handle; the game only releases it.
    public sealed class WWW : IDisposable
    {
        bool m_disposed;

        internal WWW() { }

        public void Dispose() => m_disposed = true;
    }

    public class GUIStyle
    {
        public TextAnchor alignment { get; set; }
        public int fontSize { get; set; }
        public bool richText { get; set; }
    }

    // One style per name, made on first request.
    public class GUISkin : Object
    {
        readonly Dictionary<string, GUIStyle> m_styles = new Dictionary<string, GUIStyle>();

        internal GUISkin() { }

        public GUIStyle GetStyle(string styleName)
        {
            if (!m_styles.TryGetValue(styleName, out var style)) m_styles[styleName] = style = new GUIStyle();
            return style;
        }
    }

    public static class GUI
    {
        public static GUISkin skin { get; set; } = new GUISkin { name = "GameSkin" };

        // Immediate-mode drawing: there is no screen to draw on.
        public static void Label(Rect position, string text, GUIStyle style) { }
    }

    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;

        // Editor drawing: there is no editor view to draw in.
        public static void DrawCube(Vector3 center, Vector3 size) { }
        public static void DrawLine(Vector3 from, Vector3 to) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    // AddComponent adds the required type first when the object lacks it.
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type m_type;

        public RequireComponent(Type requiredComponent) { m_type = requiredComponent; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ContextMenu : Attribute
    {
        public ContextMenu(string itemName) { }
    }
}
