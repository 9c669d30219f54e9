// Stand-in for the Unity engine: Camera, an orthographic view whose screen/world mapping is plain arithmetic; it draws nothing (plain working replacement, not the engine).
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;
        public Color backgroundColor { get; set; } = new Color(0.192f, 0.302f, 0.475f, 0f);
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;

        public float aspect { get { return (float)pixelWidth / pixelHeight; } }
        public int pixelWidth { get { return Screen.width > 0 ? Screen.width : 1; } }
        public int pixelHeight { get { return Screen.height > 0 ? Screen.height : 1; } }

        // The first enabled camera on an active object tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Engine.objects)
                {
                    if (go.destroyed || !go.activeInHierarchy || go.tag != "MainCamera")
                    {
                        continue;
                    }
                    Camera camera = go.GetComponent<Camera>();
                    if (camera != null && camera.enabled)
                    {
                        return camera;
                    }
                }
                return null;
            }
        }

        // Screen pixels (origin bottom-left) to world: the orthographic box around the camera; z is the distance in front.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 p = transform.position;
            float halfHeight = orthographicSize;
            float halfWidth = orthographicSize * aspect;
            return new Vector3(
                p.x + (position.x / pixelWidth * 2f - 1f) * halfWidth,
                p.y + (position.y / pixelHeight * 2f - 1f) * halfHeight,
                p.z + position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 p = transform.position;
            float halfHeight = orthographicSize;
            float halfWidth = orthographicSize * aspect;
            return new Vector3(
                ((position.x - p.x) / halfWidth + 1f) / 2f * pixelWidth,
                ((position.y - p.y) / halfHeight + 1f) / 2f * pixelHeight,
                position.z - p.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            return new Vector3(position.x / pixelWidth, position.y / pixelHeight, position.z);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 origin = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            return new Ray(origin, transform.rotation * Vector3.forward);
        }
    }
}
