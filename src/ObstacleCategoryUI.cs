using UnityEngine;

/// <summary>
/// Sits on a category button of the build palette and names the category it opens.
/// </summary>
public class ObstacleCategoryUI : MonoBehaviour
{
    [Tooltip("Category this button stands for")]
    [SerializeField]
    private ObstacleCategoryKey categoryKey;

    public ObstacleCategoryKey GetCategoryKey()
    {
        return categoryKey;
    }
}
