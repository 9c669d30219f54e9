// Stand-in for the Grid Framework add-on: the Parallelepiped renderer's range in grid cells (keeps its range, draws nothing).
using UnityEngine;

namespace GridFramework.Renderers.Rectangular
{
    public class Parallelepiped : MonoBehaviour
    {
        [SerializeField]
        private Vector3 _from = Vector3.zero;
        [SerializeField]
        private Vector3 _to = Vector3.one;

        public Vector3 From
        {
            get { return _from; }
            set { _from = value; }
        }

        public Vector3 To
        {
            get { return _to; }
            set { _to = value; }
        }
    }
}
