/*
 * Keeps ground names and ground sprites in a project asset so they can be listed and looked up by
 * position.
 */
using UnityEngine;
using System.Linq;

[CreateAssetMenuAttribute(fileName = "Ground Organizer", menuName = "Ground Organizer")]
public class GroundOrganizer : ScriptableObject {

    private const string AssetPath = "Assets/Level Editor/Scriptable Objects/Ground Organizer.asset";



    // Serialized Fields

    [Tooltip("Names of Grounds")]
    [SerializeField]
    private string[] names;

    [Tooltip("Grounds to be chosen from, in the order they will be presented")]
    [SerializeField]
    private Sprite[] grounds;



    // Getters/Setters

    public string[] GetNames() {
        return names;
    }

    public Sprite[] GetGrounds() {
        return grounds;
    }

    /// <summary>
    /// Searches the grounds array despite the name of the method, and returns -1 when the sprite is
    /// missing.
    /// </summary>
    public int GetIndexOfBackground(Sprite ground) {
        return grounds.ToList().IndexOf(ground);
    }
}
