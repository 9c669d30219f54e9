/*
 * Replaces the main canvas with the levelcustomize prefab loaded from Resources, first saving the
 * character, jetpack, board and outline choices when all three canPlay flags are set.
 */
using UnityEngine;

public class CustomizeLevelsButton : MonoBehaviour {

	public GameObject MAINCANVASgameObject;

	public void BackButton(){

		// If any of the three flags is false, nothing is saved, the outline color included, but
		// the menu switch still happens the same way.
		if (CustomizeButtons.canPlay && CustomizeButtonsJetpack.canPlay && CustomizeButtonsBoard.canPlay) {

			PlayerPrefs.SetInt ("CurrentCharacter", CustomizeButtons.skinNumber);

			PlayerPrefs.SetInt ("CurrentJetpack", CustomizeButtonsJetpack.skinNumber);

			PlayerPrefs.SetInt ("CurrentBoard", CustomizeButtonsBoard.skinNumber);

			PlayerPrefs.SetInt ("CurrentOutlineColor", CustomizeOutlineColor.skinNumber);


			Destroy (MAINCANVASgameObject);

			GameObject tProduct = Resources.Load ("levelcustomize") as GameObject;

			Instantiate (tProduct, new Vector3 (0, 1.1f, -3.9f), transform.rotation);

		} else {

			Destroy (MAINCANVASgameObject);

			GameObject tProduct = Resources.Load ("levelcustomize") as GameObject;

			Instantiate (tProduct, new Vector3 (0, 1.1f, -3.9f), transform.rotation);

		}
	}
}
