using UnityEngine;

/// <summary>
/// Marks an object made from CustomLevel's obstacleRangePrefab. It holds no data of its own.
/// </summary>
public class ObstacleRange : MonoBehaviour
{
}
