/*
 * Awards the character chosen by CharacterBoxPick.randomInt, read once at Start. Each value from 1
 * to 15 maps to one unlock key, one display name and one Steam achievement. On a first pick the
 * code raises CharactersUnlocked by one, sets the key to 1, shows the name in txt2 and sets and
 * stores the achievement. A repeat pick of 1 to 10 shows a placeholder face, a repeat of 11 to 15
 * leaves txt2 unchanged, and any other value does nothing.
 */
using Steamworks;
using UnityEngine;
using UnityEngine.UI;

public class SlotMachineUnlocks : MonoBehaviour
{
	private void Start()
	{
		// randomInt holds one value, so at most one numbered pair of branches can match. Example:
		// with randomInt 1 and Unlock45 at 0, a counter of 12 becomes 13 and Unlock45 becomes 1,
		// and a later pick of 1 reaches only the else branch.
		if (CharacterBoxPick.randomInt == 1 && PlayerPrefs.GetInt("Unlock45") == 0)
		{
			// This is a read-add-write on the shared counter, and an unset counter reads as 0, so
			// the first unlock stores 1. The key set next is what stops a second increment for the
			// same character.
			PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
			PlayerPrefs.SetInt("Unlock45", 1);
			this.txt2.text = "NeonRunner";
			// SetAchievement marks the achievement in the Steam client, and StoreStats uploads the
			// change, so each branch makes both calls in that order.
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_10");
			SteamUserStats.StoreStats();
		}
		else if (CharacterBoxPick.randomInt == 1)
		{
			this.txt2.text = "( ͡° ͜ʖ ͡° )";
		}
		if (CharacterBoxPick.randomInt == 2 && PlayerPrefs.GetInt("Unlock46") == 0)
		{
			PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
			this.txt2.text = "PixelDrifter";
			PlayerPrefs.SetInt("Unlock46", 1);
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_11");
			SteamUserStats.StoreStats();
		}
		else if (CharacterBoxPick.randomInt == 2)
		{
			this.txt2.text = "( ͡° ͜ʖ ͡° )";
		}
		if (CharacterBoxPick.randomInt == 3 && PlayerPrefs.GetInt("Unlock47") == 0)
		{
			PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
			PlayerPrefs.SetInt("Unlock47", 1);
			this.txt2.text = "CubeNomad";
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_12");
			SteamUserStats.StoreStats();
		}
		else if (CharacterBoxPick.randomInt == 3)
		{
			this.txt2.text = "( ͡° ͜ʖ ͡° )";
		}
		if (CharacterBoxPick.randomInt == 4 && PlayerPrefs.GetInt("Unlock48") == 0)
		{
			PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
			PlayerPrefs.SetInt("Unlock48", 1);
			this.txt2.text = "EchoPilot";
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_13");
			SteamUserStats.StoreStats();
		}
		else if (CharacterBoxPick.randomInt == 4)
		{
			this.txt2.text = "( ͡° ͜ʖ ͡° )";
		}
		if (CharacterBoxPick.randomInt == 5 && PlayerPrefs.GetInt("Unlock49") == 0)
		{
			PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
			PlayerPrefs.SetInt("Unlock49", 1);
			this.txt2.text = "StarHopper";
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_14");
			SteamUserStats.StoreStats();
		}
		else if (CharacterBoxPick.randomInt == 5)
		{
			this.txt2.text = "( ͡° ͜ʖ ͡° )";
		}
		if (CharacterBoxPick.randomInt == 6 && PlayerPrefs.GetInt("Unlock50") == 0)
		{
			PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
			PlayerPrefs.SetInt("Unlock50", 1);
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_15");
			SteamUserStats.StoreStats();
			this.txt2.text = "GlowComet";
		}
		else if (CharacterBoxPick.randomInt == 6)
		{
			this.txt2.text = "( ͡° ͜ʖ ͡° )";
		}
		if (CharacterBoxPick.randomInt == 7 && PlayerPrefs.GetInt("Unlock51") == 0)
		{
			PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
			PlayerPrefs.SetInt("Unlock51", 1);
			this.txt2.text = "VoidSkater";
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_16");
			SteamUserStats.StoreStats();
		}
		else if (CharacterBoxPick.randomInt == 7)
		{
			this.txt2.text = "( ͡° ͜ʖ ͡° )";
		}
		if (CharacterBoxPick.randomInt == 8 && PlayerPrefs.GetInt("Unlock52") == 0)
		{
			PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
			PlayerPrefs.SetInt("Unlock52", 1);
			this.txt2.text = "BlazeOrbit";
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_17");
			SteamUserStats.StoreStats();
		}
		else if (CharacterBoxPick.randomInt == 8)
		{
			this.txt2.text = "( ͡° ͜ʖ ͡° )";
		}
		if (CharacterBoxPick.randomInt == 9 && PlayerPrefs.GetInt("Unlock53") == 0)
		{
			PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
			PlayerPrefs.SetInt("Unlock53", 1);
			this.txt2.text = "FrostGlider";
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_18");
			SteamUserStats.StoreStats();
		}
		else if (CharacterBoxPick.randomInt == 9)
		{
			this.txt2.text = "( ͡° ͜ʖ ͡° )";
		}
		if (CharacterBoxPick.randomInt == 10 && PlayerPrefs.GetInt("Unlock54") == 0)
		{
			PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
			PlayerPrefs.SetInt("Unlock54", 1);
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_19");
			SteamUserStats.StoreStats();
			this.txt2.text = "LunaPulse";
		}
		else if (CharacterBoxPick.randomInt == 10)
		{
			this.txt2.text = "( ͡° ͜ʖ ͡° )";
		}
		// For 11 to 15 there is no else branch, so a duplicate pick keeps txt2's earlier text. The
		// key and achievement names do not follow on from the ones above, so a new character needs
		// its exact key written out.
		if (CharacterBoxPick.randomInt == 11 && PlayerPrefs.GetInt("Unlock111") == 0)
		{
			PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
			PlayerPrefs.SetInt("Unlock111", 1);
			this.txt2.text = "ZenithDash";
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_9");
			SteamUserStats.StoreStats();
		}
		if (CharacterBoxPick.randomInt == 12 && PlayerPrefs.GetInt("Unlock112") == 0)
		{
			PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
			PlayerPrefs.SetInt("Unlock112", 1);
			this.txt2.text = "QuartzWing";
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_10");
			SteamUserStats.StoreStats();
		}
		if (CharacterBoxPick.randomInt == 13 && PlayerPrefs.GetInt("Unlock113") == 0)
		{
			PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
			PlayerPrefs.SetInt("Unlock113", 1);
			this.txt2.text = "NovaBeat";
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_11");
			SteamUserStats.StoreStats();
		}
		if (CharacterBoxPick.randomInt == 14 && PlayerPrefs.GetInt("Unlock114") == 0)
		{
			PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
			PlayerPrefs.SetInt("Unlock114", 1);
			this.txt2.text = "AstroLeap";
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_12");
			SteamUserStats.StoreStats();
		}
		if (CharacterBoxPick.randomInt == 15 && PlayerPrefs.GetInt("Unlock115") == 0)
		{
			PlayerPrefs.SetInt("CharactersUnlocked", PlayerPrefs.GetInt("CharactersUnlocked") + 1);
			PlayerPrefs.SetInt("Unlock115", 1);
			this.txt2.text = "CrimsonArc";
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_13");
			SteamUserStats.StoreStats();
		}
	}

	public Text txt2;
}
