// Stand-in for the Unity engine: the Matrix4x4 value type (plain working replacement, not the engine).
namespace UnityEngine
{
    public struct Matrix4x4
    {
        public float m00, m01, m02, m03;
        public float m10, m11, m12, m13;
        public float m20, m21, m22, m23;
        public float m30, m31, m32, m33;

        // Translation, rotation and scale: M * p = pos + rot * (scale * p).
        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
        {
            Vector3 cx = q * new Vector3(s.x, 0f, 0f);
            Vector3 cy = q * new Vector3(0f, s.y, 0f);
            Vector3 cz = q * new Vector3(0f, 0f, s.z);
            Matrix4x4 m = new Matrix4x4();
            m.m00 = cx.x; m.m01 = cy.x; m.m02 = cz.x; m.m03 = pos.x;
            m.m10 = cx.y; m.m11 = cy.y; m.m12 = cz.y; m.m13 = pos.y;
            m.m20 = cx.z; m.m21 = cy.z; m.m22 = cz.z; m.m23 = pos.z;
            m.m33 = 1f;
            return m;
        }

        public Vector3 MultiplyPoint3x4(Vector3 p)
        {
            return new Vector3(
                m00 * p.x + m01 * p.y + m02 * p.z + m03,
                m10 * p.x + m11 * p.y + m12 * p.z + m13,
                m20 * p.x + m21 * p.y + m22 * p.z + m23);
        }
    }
}
