/*
 * Stores named background animation clips as an asset and converts between a clip and its index.
 */
using System.Linq;
using UnityEngine;

[CreateAssetMenu(fileName="White BG Animation Organizer",menuName="White BG Animation Organizer")]
public class WhiteBGAnimOrganizer : ScriptableObject
{
	private const string AssetPath = "Assets/Level Editor/Scriptable Objects/WhiteBGAnimOrganizer.asset";

	[Tooltip("Names of background animations")]
	[SerializeField]
	private string[] names;

	[Tooltip("Background animations to be chosen from, in the order they will be presented")]
	[SerializeField]
	private AnimationClip[] animations;

	//Get names of options
	public string[] GetNames()
	{
		return names;
	}

	public int GetIndexOfAnimation(AnimationClip clip)
	{
		// IndexOf compares clips by reference and returns -1 when the clip is not in the array,
		// and GetAnimation would throw on that index.
		return animations.ToList().IndexOf(clip);
	}

	//Get background animation
	public AnimationClip GetAnimation(int index)
	{
		return animations[index];
	}

	public AnimationClip[] GetAnimations()
	{
		return animations;
	}
	
}
