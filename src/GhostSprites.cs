using UnityEngine;

/// <summary>
/// After-image trail on the player. DashPlayer only switches it on and off (enabled) for the short
/// ghost effect around a power-up.
/// </summary>
public class GhostSprites : MonoBehaviour
{
}
