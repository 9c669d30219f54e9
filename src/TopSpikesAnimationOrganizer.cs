/*
 * Keeps named top spike animation clips in two arrays, one for previews and one for the game.
 * Callers choose which array to use with the forPreview flag.
 */
using System.Linq;
using UnityEngine;

[CreateAssetMenu(fileName="Top Spikes Animation Organizer",menuName="Top Spikes Animation Organizer")]
public class TopSpikesAnimationOrganizer : ScriptableObject
{
	private const string AssetPath = "Assets/Level Editor/Scriptable Objects/TopSpikesAnimationOrganizer.asset";

	[Tooltip("Names of camera animations")]
	[SerializeField]
	private string[] names;

	[Tooltip("Top spikes animations to be chosen from, in the order they will be presented")]
	[SerializeField]
	private AnimationClip[] previewAnimations;

	[SerializeField]
	private AnimationClip[] gameAnimations;

	//Get names of options
	public string[] GetNames()
	{
		return names;
	}

	public int GetIndexOfAnimation(AnimationClip clip, bool forPreview)
	{
		// Copies the chosen array into a list in order to use IndexOf. IndexOf compares clips by
		// reference and gives -1 when the clip is absent.
		return forPreview ? previewAnimations.ToList().IndexOf(clip) : gameAnimations.ToList().IndexOf(clip);
	}

	//Get top spikes animation
	public AnimationClip GetAnimation(int index, bool forPreview)
	{
		// The same index refers to two separate arrays, so it has to be within the length of the
		// array that forPreview selects.
		return forPreview ? previewAnimations[index] : gameAnimations[index];
	}

	public AnimationClip[] GetPreviewAnimations()
	{
		return previewAnimations;
	}

	public AnimationClip[] GetGameAnimations()
	{
		return gameAnimations;
	}
	
}
