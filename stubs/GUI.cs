// Stand-in for Unity's immediate-mode GUI (UnityEngine.GUI, GUIUtility, GUISkin, GUIText, GUITexture):
// every control drawn in OnGUI is recorded with its rect and text, and a button answers the host's click.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GUISkin : Object { }

    /// <summary>A control drawn in a frame: its kind (Button, Label...), rect and text.</summary>
    public class GUIControl
    {
        public string kind, text;
        public Rect rect;
        public Texture texture;
        public override string ToString() => kind + " [" + text + "]" + (texture != null ? " <" + texture.name + ">" : "");
    }

    public static class GUI
    {
        public static GUISkin skin;
        public static Color color = Color.white, contentColor = Color.white;
        /// <summary>The controls drawn in the last whole frame, in order.</summary>
        public static IReadOnlyList<GUIControl> lastFrame = new List<GUIControl>();
        static List<GUIControl> drawing = new List<GUIControl>();
        static Vector2? click, nextClick;
        static string typed;
        /// <summary>The host types this text: the next TextField drawn returns it.</summary>
        public static void Type(string text) => typed = text;

        /// <summary>The host clicks at a point of the screen (GUI coordinates) in the next frame.</summary>
        public static void ClickAt(Vector2 point) => nextClick = point;
        /// <summary>The host clicks the button drawn with this text in the last frame, on a part of
        /// it that no button drawn before covers, as a player would; false if there is none.</summary>
        public static bool Click(string text)
        {
            var c = lastFrame.FirstOrDefault(x => x.kind == "Button" && x.text == text);
            return c != null && Click(c);
        }
        public static bool Click(GUIControl c)
        {
            var before = lastFrame.TakeWhile(x => x != c).Where(x => x.kind == "Button").ToList();
            for (int i = 0; i < 25; i++)
            {
                var p = new Vector2(c.rect.x + c.rect.width * (0.5f + (i % 5 - 2) * 0.2f), c.rect.y + c.rect.height * (0.5f + (i / 5 - 2) * 0.2f));
                if (before.Any(x => x.rect.Contains(p))) continue;
                ClickAt(p);
                return true;
            }
            return false;
        }

        internal static void BeginFrame() { drawing = new List<GUIControl>(); click = nextClick; nextClick = null; }
        internal static void EndFrame() { lastFrame = drawing; click = null; }
        internal static void Reset() { lastFrame = drawing = new List<GUIControl>(); click = nextClick = null; typed = null; skin = null; color = contentColor = Color.white; }

        static void Record(string kind, Rect rect, string text, Texture texture = null) =>
            drawing.Add(new GUIControl { kind = kind, rect = rect, text = text, texture = texture });

        static bool Clicked(Rect rect)
        {
            if (click == null || !rect.Contains(click.Value)) return false;
            click = null;
            return true;
        }

        public static bool Button(Rect rect, string text) { Record("Button", rect, text); return Clicked(rect); }
        public static bool Button(Rect rect, Texture image) { Record("Button", rect, image?.name, image); return Clicked(rect); }
        public static void Label(Rect rect, string text) => Record("Label", rect, text);
        public static void Label(Rect rect, Texture image) => Record("Label", rect, image?.name, image);
        public static void Box(Rect rect, string text) => Record("Box", rect, text);
        public static void Box(Rect rect, Texture image) => Record("Box", rect, image?.name, image);
        public static void DrawTexture(Rect rect, Texture image) => Record("Texture", rect, image?.name, image);
        public static string TextField(Rect rect, string text) { text = typed ?? text; typed = null; Record("TextField", rect, text); return text; }
        public static float HorizontalSlider(Rect rect, float value, float left, float right)
        {
            Record("Slider", rect, value.ToString("0.##"));
            if (!(click is Vector2 p) || !rect.Contains(p)) return value;
            click = null;
            return left + (right - left) * Mathf.Clamp01((p.x - rect.x) / rect.width);
        }
    }

    public static class GUIUtility
    {
        public static void RotateAroundPivot(float angle, Vector2 pivot) { }
    }

    public class GUIElement : Behaviour { }

    public class GUIText : GUIElement
    {
        public string text = "";
        public Color color = Color.white;
        public Material material;
    }

    public class GUITexture : GUIElement
    {
        public Texture texture;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset;
    }
}
