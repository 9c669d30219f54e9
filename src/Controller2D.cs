using UnityEngine;

/// <summary>
/// Moves the player by casting rays from the edges of its BoxCollider2D against collisionMask, so
/// it stops on floors, ceilings and walls instead of passing through them. collisions tells
/// DashPlayer whether it touched a floor or a ceiling during the last Move. With gravity inverted
/// the ceiling is the ground: landing on it reports below, so the jump and landing logic work
/// upside down unchanged.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
public class Controller2D : MonoBehaviour
{
    /// <summary>
    /// Layers the player collides with. The player's own layer must not be in it, because the rays
    /// start inside its collider.
    /// </summary>
    public LayerMask collisionMask;

    /// <summary>
    /// The rays start this far inside the collider, so a player resting on the floor still finds it.
    /// </summary>
    const float skinWidth = .015f;
    /// <summary>
    /// At least 2 each: one ray on each edge's corners.
    /// </summary>
    public int horizontalRayCount = 4;
    public int verticalRayCount = 4;

    float horizontalRaySpacing;
    float verticalRaySpacing;

    bool gravityIsInverted;

    BoxCollider2D boxCollider;
    RaycastOrigins raycastOrigins;

    /// <summary>
    /// A field, not a property, so DashPlayer can force collisions.below for its launches.
    /// </summary>
    public CollisionInfo collisions;

    void Awake()
    {
        boxCollider = GetComponent<BoxCollider2D>();
    }

    /// <summary>
    /// velocity is the displacement for this frame (DashPlayer passes velocity * Time.deltaTime).
    /// It is shortened to the nearest hit on each axis, then applied to the transform.
    /// </summary>
    public void Move(Vector3 velocity)
    {
        UpdateRaycastOrigins();
        collisions.Reset();

        if (velocity.x != 0)
        {
            HorizontalCollisions(ref velocity);
        }
        if (velocity.y != 0)
        {
            VerticalCollisions(ref velocity);
        }

        transform.Translate(velocity);
    }

    public void GravityInverted(bool inverted)
    {
        gravityIsInverted = inverted;
    }

    public void GravityRegular(bool inverted)
    {
        gravityIsInverted = inverted;
    }

    void HorizontalCollisions(ref Vector3 velocity)
    {
        float directionX = velocity.x > 0 ? 1 : -1;
        float rayLength = Mathf.Abs(velocity.x) + skinWidth;

        for (int i = 0; i < horizontalRayCount; i++)
        {
            Vector2 rayOrigin = (directionX == -1) ? raycastOrigins.bottomLeft : raycastOrigins.bottomRight;
            rayOrigin += Vector2.up * (horizontalRaySpacing * i);
            RaycastHit2D hit = NearestSolid(Physics2D.RaycastAll(rayOrigin, Vector2.right * directionX, rayLength, collisionMask));

            if (hit)
            {
                // Each hit shortens the rays after it, so the nearest wall wins.
                velocity.x = (hit.distance - skinWidth) * directionX;
                rayLength = hit.distance;
            }
        }
    }

    void VerticalCollisions(ref Vector3 velocity)
    {
        float directionY = velocity.y > 0 ? 1 : -1;
        float rayLength = Mathf.Abs(velocity.y) + skinWidth;

        for (int i = 0; i < verticalRayCount; i++)
        {
            Vector2 rayOrigin = (directionY == -1) ? raycastOrigins.bottomLeft : raycastOrigins.topLeft;
            // The vertical rays start where the horizontal move has already taken the player.
            rayOrigin += Vector2.right * (verticalRaySpacing * i + velocity.x);
            RaycastHit2D hit = NearestSolid(Physics2D.RaycastAll(rayOrigin, Vector2.up * directionY, rayLength, collisionMask));

            if (hit)
            {
                velocity.y = (hit.distance - skinWidth) * directionY;
                rayLength = hit.distance;

                // below means "on the ground the gravity pulls towards".
                if (gravityIsInverted)
                {
                    collisions.below = directionY == 1;
                    collisions.above = directionY == -1;
                }
                else
                {
                    collisions.below = directionY == -1;
                    collisions.above = directionY == 1;
                }
            }
        }
    }

    /// <summary>
    /// Triggers (spikes, pads, pickups, the end) are passed through, and DashPlayer handles them:
    /// the ray goes on to the first collider behind them.
    /// </summary>
    static RaycastHit2D NearestSolid(RaycastHit2D[] hits)
    {
        foreach (RaycastHit2D hit in hits)
        {
            if (!hit.collider.isTrigger)
            {
                return hit;
            }
        }
        return new RaycastHit2D();
    }

    /// <summary>
    /// Corners of the collider's bounds, pulled in by skinWidth on every side. The spacing is
    /// worked out here too, so a collider resized at run time is followed.
    /// </summary>
    void UpdateRaycastOrigins()
    {
        Bounds bounds = boxCollider.bounds;
        Vector2 min = new Vector2(bounds.min.x + skinWidth, bounds.min.y + skinWidth);
        Vector2 max = new Vector2(bounds.max.x - skinWidth, bounds.max.y - skinWidth);

        raycastOrigins.bottomLeft = new Vector2(min.x, min.y);
        raycastOrigins.bottomRight = new Vector2(max.x, min.y);
        raycastOrigins.topLeft = new Vector2(min.x, max.y);

        horizontalRaySpacing = (max.y - min.y) / (horizontalRayCount - 1);
        verticalRaySpacing = (max.x - min.x) / (verticalRayCount - 1);
    }

    struct RaycastOrigins
    {
        public Vector2 topLeft;
        public Vector2 bottomLeft, bottomRight;
    }

    public struct CollisionInfo
    {
        public bool above, below;

        public void Reset()
        {
            above = below = false;
        }
    }
}
