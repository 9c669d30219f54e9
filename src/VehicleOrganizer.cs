/*
 * Stores named vehicle prefabs as an asset and maps between a vehicle and its index in the list.
 */
using System.Linq;
using UnityEngine;

[CreateAssetMenu(fileName="Vehicle Organizer",menuName="Vehicle Organizer")]
public class VehicleOrganizer : ScriptableObject
{
	private const string AssetPath = "Assets/Level Editor/Scriptable Objects/VehicleOrganizer.asset";

	[Tooltip("Names of backgrounds")]
	[SerializeField]
	private string[] names;

	[Tooltip("Background colors to be chosen from, in the order they will be presented")]
	[SerializeField]
	private GameObject[] vehicles;

//Get names of options
	public string[] GetNames()
	{
		return names;
	}

	//Get vehicles
	public GameObject[] GetVehicles()
	{
		return vehicles;
	}

	public int GetIndexOfVehicle(GameObject vehicle)
	{
		int i = 0;
		for(; i < vehicles.Length; i++)
		{
			// Compares names, not references, so the first entry with the same name wins. If no
			// entry matches, vehicles.Length is returned.
			if(vehicles[i].name == vehicle.name)
			{
				break;
			} 
		}
		return i;
	}

	//Get vehicle
	public GameObject GetVehicle(int index)
	{
		return vehicles[index];
	}
	
}
