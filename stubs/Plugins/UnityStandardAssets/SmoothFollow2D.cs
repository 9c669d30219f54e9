// Stand-in for Unity Standard Assets: SmoothFollow2D, the camera script that follows a target in x and y (plain working replacement).
using UnityEngine;

public class SmoothFollow2D : MonoBehaviour
{
    public Transform target;
    public float smoothTime = 0.3f;

    private Vector2 velocity;

    private void Update()
    {
        if (target == null)
        {
            return;
        }
        Vector3 p = transform.position;
        p.x = Mathf.SmoothDamp(p.x, target.position.x, ref velocity.x, smoothTime);
        p.y = Mathf.SmoothDamp(p.y, target.position.y, ref velocity.y, smoothTime);
        transform.position = p;
    }
}
