using UnityEngine;

/// <summary>
/// One category of the build palette. The categorizer indexes its categories by
/// ObstacleCategoryKey, and prefab IDs are indices into this category's choices.
/// </summary>
[CreateAssetMenuAttribute(fileName = "Obstacle Category", menuName = "Obstacle Category")]
public class ObstacleCategory : ScriptableObject {

    // Serialized Fields

    [Tooltip("Obstacles that can be chosen in this category")]
    [SerializeField]
    private ObstacleChoice[] obstacleChoices;



    // Getters/Setters

    public ObstacleChoice[] GetObstacleChoices() {
        return obstacleChoices;
    }
}
