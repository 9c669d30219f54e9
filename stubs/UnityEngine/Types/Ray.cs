// Stand-in for the Unity engine: Ray and RaycastHit, the 3D ray types (plain working replacement, not the engine).
namespace UnityEngine
{
    public struct Ray
    {
        private Vector3 m_Origin;
        private Vector3 m_Direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            m_Origin = origin;
            m_Direction = direction.normalized;
        }

        public Vector3 origin { get { return m_Origin; } set { m_Origin = value; } }
        public Vector3 direction { get { return m_Direction; } set { m_Direction = value.normalized; } }

        public Vector3 GetPoint(float distance)
        {
            return m_Origin + m_Direction * distance;
        }

        public override string ToString() { return "Origin: " + m_Origin + ", Dir: " + m_Direction; }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Vector2 textureCoord { get; set; }
        public Collider collider { get; set; }
        /// <summary>
        /// Gives the collider's transform even when a rigidbody is attached; Unity gives the
        /// rigidbody's transform in that case.
        /// </summary>
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }
}
