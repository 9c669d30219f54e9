/*
 * Holds obstacle categories in a project asset and converts between an obstacle prefab and its
 * position inside a category. The category enum value is used directly as the array index, so the
 * enum order must match the array order.
 */
using UnityEngine;
using System.Collections.Generic;

[CreateAssetMenuAttribute(fileName = "Obstacle Categorizer", menuName = "Obstacle Categorizer")]
public class ObstacleCategorizer : ScriptableObject {

    private const string AssetPath = "Assets/Level Editor/Scriptable Objects/ObstacleCategorizer.asset";



    // Serialized Fields

    [Tooltip("List of obstacle categories")]
    [SerializeField]
    private ObstacleCategory[] obstacleCategories;



    // Getters/Setters

    public ObstacleCategory[] GetObstacleCategories() {
        return obstacleCategories;
    }

    /// <summary>
    /// Searches linearly by prefab name and returns the first match. With no match the loop runs
    /// out and returns choices.Length, for example 3 for three choices, which is not a valid index.
    /// </summary>
    public int GetPrefabIndex(ObstacleCategoryKey category, string prefabName) {
        ObstacleChoice[] choices = obstacleCategories[(int)category].GetObstacleChoices();
        int index = 0;
        for (; index < choices.Length; index++) {
            if (choices[index].GetObstacle().name == prefabName) {
                break;
            }
        }
        return index;
    }

    public Obstacle GetSpecificPrefab(ObstacleCategoryKey category, int prefabIndex) {
        return obstacleCategories[(int)category].GetObstacleChoices()[prefabIndex].GetObstacle();
    }
}
