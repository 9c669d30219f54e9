/*
 * Keeps a designer-edited list of background names and sprites in a project asset. Callers receive
 * the arrays themselves or find the position of a sprite in them.
 */
using UnityEngine;
using System.Linq;

[CreateAssetMenuAttribute(fileName = "BG Color Organizer", menuName = "BG Color Organizer")]
public class BGColorOrganizer : ScriptableObject {

    private const string AssetPath = "Assets/Level Editor/Scriptable Objects/BGColorOrganizer.asset";



    // Serialized Fields

    [Tooltip("Names of backgrounds")]
    [SerializeField]
    private string[] names;

    [Tooltip("Background colors to be chosen from, in the order they will be presented")]
    [SerializeField]
    private Sprite[] backgrounds;
    


    // Getters/Setters

    public string[] GetNames() {
        return names;
    }

    public Sprite[] GetBackgrounds() {
        return backgrounds;
    }

    /// <summary>
    /// Returns the first matching position, or -1 when the sprite is not in the array.
    /// </summary>
    public int GetIndexOfBackground(Sprite background) {
        return backgrounds.ToList().IndexOf(background);
    }
}
