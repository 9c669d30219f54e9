/*
 * Holds a named list of particle colors and their preview sprites as an asset, which menus read
 * through getters.
 */
using UnityEngine;

[CreateAssetMenu(fileName="Particle Color Organizer",menuName="Particle Color Organizer")]
public class ParticleColorOrganizer : ScriptableObject
{
	private const string AssetPath = "Assets/Level Editor/Scriptable Objects/ParticleColorOrganizer.asset";

	[Tooltip("Names of camera animations")]
	[SerializeField]
	private string[] names;

	[Tooltip("Previews of particle colors")]
	[SerializeField]
	private Sprite[] colorPreviews;

	[Tooltip("Particle colors to be chosen from, in the order they will be presented")]
	[SerializeField]
	private Color[] colors;

	//Get names of options
	public string[] GetNames()
	{
		return names;
	}

	//Get preview sprites of particle colors
	public Sprite[] GetColorPreviews()
	{
		return colorPreviews;
	}

	//Get particle color
	public Color GetColor(int index)
	{
		// Indexes colors directly, so an index outside 0 to colors.Length - 1 throws.
		return colors[index];
	}

	public Color[] GetColors()
	{
		// Returns the serialized array itself, so a caller that changes its elements changes the
		// asset's data.
		return colors;
	}

}
