/*
 * Stores named spike row design pairs as an asset. It gives them out by index and maps a pair back
 * to its index.
 */
using System.Linq;
using UnityEngine;

[CreateAssetMenu(fileName="Spikes Color Organizer",menuName="Spikes Color Organizer")]
public class SpikesColorOrganizer : ScriptableObject
{
	private const string AssetPath = "Assets/Level Editor/Scriptable Objects/SpikesColorOrganizer.asset";

	[Tooltip("Names of backgrounds")]
	[SerializeField]
	private string[] names;

	[Tooltip("Background colors to be chosen from, in the order they will be presented")]
	[SerializeField]
	private SpikeRowDesignPairs[] designPairs;

//Get names of options
	public string[] GetNames()
	{
		return names;
	}

	//Get spike row design pairs
	public SpikeRowDesignPairs[] GetDesigns()
	{
		return designPairs;
	}

	/// <summary>
	/// Matches on the name of the top spike row design, so the first pair with that name wins. When
	/// no pair matches, the loop runs to the end and designPairs.Length is returned.
	/// </summary>
	public int GetIndexOfDesignPair(SpikeRowDesignPairs designPair)
	{
		int i = 0;
		for(; i < designPairs.Length; i++)
		{
			if(designPairs[i].GetTopSpikeRowDesign().name == designPair.GetTopSpikeRowDesign().name)
			{
				break;
			} 
		}
		return i;
	}

	//Get spike row design pair
	public SpikeRowDesignPairs GetDesign(int index)
	{
		return designPairs[index];
	}
	
}
