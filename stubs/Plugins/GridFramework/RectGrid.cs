// Stand-in for the Grid Framework add-on: RectGrid, a rectangular grid with its origin at its transform (plain working replacement).
using UnityEngine;

namespace GridFramework.Grids
{
    /// <summary>
    /// Conversions use only the transform's position and rotation plus Spacing; the transform's
    /// scale is never applied.
    /// </summary>
    public class RectGrid : MonoBehaviour
    {
        public enum CoordinateSystem
        {
            Center
        }

        [SerializeField]
        private Vector3 _spacing = Vector3.one;

        public Vector3 Spacing
        {
            get { return _spacing; }
            set { _spacing = value; }
        }

        public Vector3 WorldToGrid(Vector3 worldPoint)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (worldPoint - transform.position);
            return new Vector3(local.x / _spacing.x, local.y / _spacing.y, local.z / _spacing.z);
        }

        public Vector3 GridToWorld(Vector3 gridPoint)
        {
            Vector3 local = new Vector3(gridPoint.x * _spacing.x, gridPoint.y * _spacing.y, gridPoint.z * _spacing.z);
            return transform.position + transform.rotation * local;
        }
    }
}
