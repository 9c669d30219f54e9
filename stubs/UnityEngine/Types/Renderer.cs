// Stand-in for the Unity engine: Renderer and its kinds (sprite, mesh, trail), which keep their material, sprite and colour and draw nothing (plain working replacement, not the engine).
namespace UnityEngine
{
    public class Renderer : Component
    {
        private Material m_Material;

        public bool enabled { get; set; } = true;

        // The renderer's own material, made on first use.
        public Material material
        {
            get
            {
                if (m_Material == null)
                {
                    m_Material = new Material();
                }
                return m_Material;
            }
            set { m_Material = value; }
        }

        // World box of what is drawn: by default a unit quad on the transform.
        public Bounds bounds { get { return WorldBox.Of(transform, LocalBounds()); } }

        protected virtual Bounds LocalBounds()
        {
            return new Bounds(Vector3.zero, new Vector3(1f, 1f, 0f));
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;

        protected override Bounds LocalBounds()
        {
            return sprite != null ? sprite.bounds : new Bounds(Vector3.zero, Vector3.zero);
        }
    }

    public class TrailRenderer : Renderer
    {
        public void Clear()
        {
        }
    }

    // World-space axis-aligned box of a local box under a transform (position, rotation, lossy scale).
    internal static class WorldBox
    {
        public static Bounds Of(Transform t, Bounds local)
        {
            Vector3 scale = t.lossyScale;
            Quaternion rotation = t.rotation;
            Vector3 center = t.position + rotation * Vector3.Scale(local.center, scale);
            Vector3 e = Vector3.Scale(local.extents, scale);
            Vector3 ax = rotation * new Vector3(e.x, 0f, 0f);
            Vector3 ay = rotation * new Vector3(0f, e.y, 0f);
            Vector3 az = rotation * new Vector3(0f, 0f, e.z);
            Vector3 extents = new Vector3(
                Mathf.Abs(ax.x) + Mathf.Abs(ay.x) + Mathf.Abs(az.x),
                Mathf.Abs(ax.y) + Mathf.Abs(ay.y) + Mathf.Abs(az.y),
                Mathf.Abs(ax.z) + Mathf.Abs(ay.z) + Mathf.Abs(az.z));
            return new Bounds(center, extents * 2f);
        }
    }
}
