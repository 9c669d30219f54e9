// Stand-in for the Unity engine: GUI, Gizmos and LayerMask; the drawing calls keep their values and draw nothing (plain working replacement, not the engine).
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUI
    {
        public static Color color { get; set; } = Color.white;

        public static void DrawTexture(Rect position, Texture image)
        {
        }
    }

    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;

        public static void DrawWireCube(Vector3 center, Vector3 size)
        {
        }
    }

    public struct LayerMask
    {
        // The engine's built-in layers and the user layers the game's code names.
        private static readonly Dictionary<string, int> layers = new Dictionary<string, int>
        {
            { "Default", 0 },
            { "TransparentFX", 1 },
            { "Ignore Raycast", 2 },
            { "Water", 4 },
            { "UI", 5 },
            { "Obstacle", 8 }
        };

        private int m_Mask;

        public int value { get { return m_Mask; } set { m_Mask = value; } }

        public static implicit operator int(LayerMask mask) { return mask.m_Mask; }
        public static implicit operator LayerMask(int intVal) { LayerMask mask; mask.m_Mask = intVal; return mask; }

        public static int NameToLayer(string layerName)
        {
            int layer;
            return layerName != null && layers.TryGetValue(layerName, out layer) ? layer : -1;
        }
    }
}
