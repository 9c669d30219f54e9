// Stand-in for the Unity engine: 3D colliders and Physics.Raycast, for the flat quad a MeshCollider stands for (plain working replacement, not the engine).
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;

        public Bounds bounds { get { return WorldBox.Of(transform, new Bounds(Vector3.zero, new Vector3(1f, 1f, 0f))); } }
    }

    // The default quad mesh: 1x1 in the object's local x/y plane, texture (0,0) at its bottom-left corner.
    public class MeshCollider : Collider
    {
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            return Raycast(ray, out hitInfo, float.PositiveInfinity);
        }

        // The nearest quad collider that the ray crosses; textureCoord is where on the quad it crossed.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            float best = maxDistance;
            bool hit = false;
            foreach (GameObject go in Engine.objects)
            {
                if (go.destroyed || !go.activeInHierarchy)
                {
                    continue;
                }
                foreach (Component component in go.components)
                {
                    if (!(component is Collider collider) || collider.destroyed || !collider.enabled)
                    {
                        continue;
                    }
                    Transform t = collider.transform;
                    Vector3 normal = t.rotation * Vector3.forward;
                    float denom = Vector3.Dot(normal, ray.direction);
                    if (Mathf.Abs(denom) < 1e-6f)
                    {
                        continue;
                    }
                    float distance = Vector3.Dot(t.position - ray.origin, normal) / denom;
                    if (distance < 0f || distance > best)
                    {
                        continue;
                    }
                    Vector3 point = ray.GetPoint(distance);
                    Vector3 local = t.InverseTransformPoint(point);
                    if (local.x < -0.5f || local.x > 0.5f || local.y < -0.5f || local.y > 0.5f)
                    {
                        continue;
                    }
                    best = distance;
                    hit = true;
                    hitInfo = new RaycastHit
                    {
                        point = point,
                        normal = -normal,
                        distance = distance,
                        textureCoord = new Vector2(local.x + 0.5f, local.y + 0.5f),
                        collider = collider
                    };
                }
            }
            return hit;
        }
    }
}
