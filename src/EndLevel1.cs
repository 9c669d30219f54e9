/*
 * Ends level 1 when a player or multiplayer collider enters this trigger. It plays the end
 * animation and records progress in PlayerPrefs, or only a practice flag in practice mode, then
 * spawns the matching completion canvas from Resources.
 */
using UnityEngine;

public class EndLevel1 : MonoBehaviour
{
	private void OnTriggerEnter2D(Collider2D c)
	{
		if (c.tag == "Player" || c.tag == "DashMultiplayer")
		{
			this.endAnim.Play();
			if (!DashPlayer.inPractice)
			{
				PlayerPrefs.SetInt("Level1Percentage", 100);
				PlayerPrefs.SetInt("Level1Complete", 1);
				// The attempt flag is set only while TriesCounter.countLoads is 0 or 1.
				if (TriesCounter.countLoads < 2)
				{
					PlayerPrefs.SetInt("Level1Attempt", 1);
				}
				if (DashPlayer.secretKeyBool)
				{
					PlayerPrefs.SetInt("Level1Secret", 1);
				}
				if (DashPlayer.secretDemonKeyBool)
				{
					PlayerPrefs.SetInt("Level1DemonSecret", 1);
				}
			}
			else
			{
				PlayerPrefs.SetInt("Level1Practice", 1);
			}
			if (!Multiplayer.isMultiplayer)
			{
				GameObject original = Resources.Load("LevelCompleteCanvas") as GameObject;
				// Resources.Load finds the prefab by name at runtime, and "as GameObject" yields
				// null if nothing by that name exists.
				Object.Instantiate<GameObject>(original, new Vector3(0.26f, 1.79f, 0f), base.transform.rotation);
			}
			else
			{
				GameObject original2 = Resources.Load("levelcompletemultiplayercanvas") as GameObject;
				Object.Instantiate<GameObject>(original2, new Vector3(0.26f, 1.79f, 0f), base.transform.rotation);
			}
		}
	}

	public Animation endAnim;
}
