/*
 * Holds camera animation names with separate preview clips and in-game clips in a project asset.
 * Every lookup takes forPreview to pick one array, so the two arrays share positions but are never
 * cross-checked here.
 */
using UnityEngine;
using System.Linq;

[CreateAssetMenu(fileName = "Camera Animation Organizer", menuName = "Camera Animation Organizer")]
public class CameraAnimationOrganizer : ScriptableObject {

    private const string AssetPath = "Assets/Level Editor/Scriptable Objects/CameraAnimationOrganizer.asset";



    // Serialized Fields

    [Tooltip("Names of camera animations")]
    [SerializeField]
    private string[] names;

    [Tooltip("Camera animations to be chosen from, in the order they will be presented")]
    [SerializeField]
    private AnimationClip[] previewAnimations;

    [SerializeField]
    private AnimationClip[] gameAnimations;



    // Getters/Setters

    public string[] GetNames() {
        return names;
    }

    /// <summary>
    /// Returns the position of the clip in the selected array only, or -1 when it is not there.
    /// </summary>
    public int GetIndexOfAnimation(AnimationClip clip, bool forPreview) {
        return forPreview ? previewAnimations.ToList().IndexOf(clip) : gameAnimations.ToList().IndexOf(clip);
    }

    /// <summary>
    /// An index outside the selected array throws instead of returning null.
    /// </summary>
    public AnimationClip GetAnimation(int index, bool forPreview) {
        return forPreview ? previewAnimations[index] : gameAnimations[index];
    }

    public AnimationClip[] GetPreviewAnimations() {
        return previewAnimations;
    }

    public AnimationClip[] GetGameAnimations() {
        return gameAnimations;
    }
}
