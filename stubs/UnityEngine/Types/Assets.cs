// Stand-in for the Unity engine: Material, Shader, Font and AnimationClip, assets that keep their values and draw nothing (plain working replacement, not the engine).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Shader : Object
    {
        public Shader()
        {
        }
    }

    public class Material : Object
    {
        private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        private readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

        public Material()
        {
            colors["_Color"] = Color.white;
        }

        public Shader shader { get; set; }

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

        public void SetColor(string name, Color value)
        {
            colors[name] = value;
        }

        public Color GetColor(string name)
        {
            Color value;
            return colors.TryGetValue(name, out value) ? value : new Color(0f, 0f, 0f, 0f);
        }

        public void SetTexture(string name, Texture value)
        {
            textures[name] = value;
        }

        public Texture GetTexture(string name)
        {
            Texture value;
            return textures.TryGetValue(name, out value) ? value : null;
        }
    }

    public class Font : Object
    {
        public Font()
        {
        }
    }

    public class AnimationClip : Object
    {
        // Seconds that a Play of this clip lasts on the simulated clock.
        public float length { get; set; } = 1f;
    }
}
