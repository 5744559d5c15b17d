// Stand-in for the Unity engine: the screen, the cursor, GUI labels and UI text, printed as a player would see them.
using System;

namespace UnityEngine
{
    public record struct Rect(float x, float y, float width, float height);

    public static class Screen
    {
        public static int width = 1280, height = 720;

        public static bool lockCursor { set { Console.WriteLine(value ? "cursor locked" : "cursor unlocked"); } }
    }

    public static class Cursor
    {
        public static bool visible { set { Console.WriteLine(value ? "cursor shown" : "cursor hidden"); } }
    }

    public static class GUI
    {
        internal static string shown, drawn;

        /// <summary>
        /// Ignores position and prints only text unlike last frame's, where Unity draws the label
        /// in that rectangle every call.
        /// </summary>
        public static void Label(Rect position, string text) {
            if (text != shown)
            {
                Console.WriteLine("label: " + text);
            }
            drawn = text;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        string content = "";

        public string text {
            get { return content; }
            set {
                if (value != content && gameObject.activeSelf)
                {
                    Console.WriteLine(gameObject.name + " text: " + value);
                }
                content = value;
            }
        }
    }
}
