/*
 * Keeps a designer-edited list of background animation names and clips in a project asset. Other
 * code can read both arrays, find the position of a clip, or fetch a clip by its position.
 */
using UnityEngine;
using System.Linq;

[CreateAssetMenu(fileName = "BG Animation Organizer", menuName = "BG Animation Organizer")]
public class BGAnimationOrganizer : ScriptableObject {

    private const string AssetPath = "Assets/Level Editor/Scriptable Objects/BGAnimationOrganizer.asset";



    // Serialized Fields

    [Tooltip("Names of background animations")]
    [SerializeField]
    private string[] names;

    [Tooltip("Background animations to be chosen from, in the order they will be presented")]
    [SerializeField]
    private AnimationClip[] animations;



    // Getters/Setters

    public string[] GetNames() {
        return names;
    }

    /// <summary>
    /// Copies the array into a new list on each call and returns -1 when the clip is absent.
    /// </summary>
    public int GetIndexOfAnimation(AnimationClip clip) {
        return animations.ToList().IndexOf(clip);
    }

    public AnimationClip GetAnimation(int index) {
        return animations[index];
    }

    public AnimationClip[] GetAnimations() {
        return animations;
    }
}
