/*
 * Sets the renderer's sprite from colorSprites at the index saved under "CurrentPowerUpImage", on
 * Start and whenever ChangeCharacter is called.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

public class AssignPowerUpImage : MonoBehaviour
{
	public Sprite[] colorSprites;

	public SpriteRenderer rend;

	private void Start()
	{
		ChangeCharacter();
	}

	public void ChangeCharacter()
	{
		rend.sprite = colorSprites[PlayerPrefs.GetInt("CurrentPowerUpImage")];
	}
}
