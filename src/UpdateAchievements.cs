/*
 * Copies locally saved unlock flags to Steam achievements. The one public method reads a series of
 * integer keys from PlayerPrefs. For each key whose stored value is exactly 1, it marks one Steam
 * achievement as achieved and calls StoreStats straight away. The blocks are independent, and the
 * method keeps no state between calls and clears no flags, so every call re-sends each achievement
 * whose flag is still 1. The class defines no Unity message methods, so nothing here runs by
 * itself; some other code or event has to call UpdateAchievementsFunc.
 */
using UnityEngine;
using Steamworks;
/// <summary>
/// Holds no fields: everything it needs is read from PlayerPrefs at call time, so the component
/// carries no inspector settings.
/// </summary>
public class UpdateAchievements : MonoBehaviour {

	/// <summary>
	/// Goes through the key-to-achievement pairs in a fixed written order. That order has no
	/// effect, because no block reads anything another block writes. PlayerPrefs.GetInt returns 0
	/// for a key that was never saved, so a player with no saved flags fails every test and only
	/// reaches the log line at the end. The bool results of both Steam calls are discarded, so a
	/// refused or failed call is neither reported nor retried here.
	/// </summary>
	public void UpdateAchievementsFunc(){ 

		
		// Key numbers and achievement ids do not line up: Unlock1 maps to NEW_ACHIEVEMENT_1_0.
		// Adding an entry therefore means choosing both strings by hand and checking that neither
		// already appears in this list. The test is equality with 1, so any other stored value,
		// such as 2 or -1, leaves the achievement untouched.
		if(PlayerPrefs.GetInt("Unlock1") == 1)
		{
			// SetAchievement changes Steam's local in-memory copy of the achievement; the
			// StoreStats call after it is what sends the change on for storage.
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_0");
			// StoreStats is issued inside each block rather than once at the end. A call in which
			// k flags are 1 therefore makes k store requests: with three flags set, three requests
			// go out in one pass.
			SteamUserStats.StoreStats();
		}
		
		// Unlock100 sits in the first group and maps to NEW_ACHIEVEMENT_1_7, so a key's number
		// says nothing about where its achievement falls.
		if(PlayerPrefs.GetInt("Unlock100") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_7"); 
			SteamUserStats.StoreStats();
		}
		
		// Unlock25 feeds NEW_ACHIEVEMENT_1_4, and Unlock26 and Unlock27 further down feed 1_5 and
		// 1_6. Neighbouring keys still land on neighbouring ids even where the written order of
		// the blocks jumps around.
		if(PlayerPrefs.GetInt("Unlock25") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_4");
			SteamUserStats.StoreStats(); 
		} 
		
		if(PlayerPrefs.GetInt("Unlock3") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_2");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock26") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_5");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock4") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_3");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock27") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_6");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock2") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_1"); 
			SteamUserStats.StoreStats();
		} 
		
		// Unlock74 and Unlock28 are checked in that order but map to 1_9 and 1_8. The written
		// order of the blocks is not the order of the ids, which matters when scanning the list
		// for gaps or duplicates.
		if(PlayerPrefs.GetInt("Unlock74") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_9");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock28") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_8");
			SteamUserStats.StoreStats();
		} 
		
		// From here the first group runs without jumps: Unlock45 through Unlock54 map to 1_10
		// through 1_19, one key per id.
		if(PlayerPrefs.GetInt("Unlock45") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_10");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock46") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_11");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock47") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_12");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock48") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_13");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock49") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_14");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock50") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_15");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock51") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_16");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock52") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_17");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock53") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_18");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock54") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_19");
			SteamUserStats.StoreStats();
		} 
		
		// The single-digit keys resume here: Unlock5 through Unlock8 give 1_20 through 1_23.
		// Unlock63 is slotted in as 1_24, and Unlock9 carries on at 1_25.
		if(PlayerPrefs.GetInt("Unlock5") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_20");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock6") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_21");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock7") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_22");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock8") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_23");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock63") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_24");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock9") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_25");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock10") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_26");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock11") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_27");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock12") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_28");
			SteamUserStats.StoreStats();
		} 
		
		// Keys in the sixties are mixed in among the low keys. Unlock64 becomes 1_29, and Unlock65
		// through Unlock70 turn up every fifth id in the second group as 2_2, 2_7, 2_12, 2_17,
		// 2_22 and 2_27.
		if(PlayerPrefs.GetInt("Unlock64") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_29");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock13") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_30");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock14") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_1_31");
			SteamUserStats.StoreStats();
		} 
		
		// The first number of the id moves from 1 to 2 once the suffix has reached 31, so each of
		// the first three groups uses suffixes 0 to 31. Unlock15 opens the second group at 2_0.
		if(PlayerPrefs.GetInt("Unlock15") == 1)
		{
			
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_0");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock16") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_1");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock65") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_2");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock17") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_3");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock18") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_4");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock19") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_5");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock20") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_6");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock66") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_7");
			SteamUserStats.StoreStats();
		} 
		
		// Unlock21 through Unlock24 map to 2_8 through 2_11. The next keys are Unlock67 and then
		// Unlock29, because keys 25 to 28 were already used in the first group.
		if(PlayerPrefs.GetInt("Unlock21") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_8");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock22") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_9");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock23") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_10");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock24") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_11");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock67") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_12");
			SteamUserStats.StoreStats();
		} 
		
		// Unlock29 through Unlock32 give 2_13 through 2_16. From here to 2_31 the pattern repeats:
		// four low keys in order, then one key from the sixties.
		if(PlayerPrefs.GetInt("Unlock29") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_13");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock30") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_14");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock31") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_15");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock32") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_16");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock68") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_17");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock33") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_18");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock34") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_19");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock35") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_20");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock36") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_21");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock69") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_22");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock37") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_23");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock38") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_24");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock39") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_25");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock40") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_26");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock70") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_27");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock41") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_28");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock42") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_29");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock43") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_30");
			SteamUserStats.StoreStats();
		} 
		
		// Unlock44 closes the second group at 2_31; the next block, Unlock71, opens the third
		// group at 3_0.
		if(PlayerPrefs.GetInt("Unlock44") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_2_31");
			SteamUserStats.StoreStats();
		} 
		
		// As 64 through 70 were in the second group, Unlock71 through Unlock73 are spread through
		// the third group as 3_0, 3_5 and 3_10. Each is followed by a run of four low keys
		// starting at Unlock55.
		if(PlayerPrefs.GetInt("Unlock71") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_0");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock55") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_1");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock56") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_2");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock57") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_3");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock58") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_4");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock72") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_5");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock59") == 1)
		{
			
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_6");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock60") == 1)
		{	
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_7");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock61") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_8");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock62") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_9");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock73") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_10");
			SteamUserStats.StoreStats();
		} 
		
		// After Unlock73 the next key is Unlock79. Unlock79 through Unlock98 then map in order
		// onto 3_11 through 3_30, so in this range the suffix is the key number minus 68: Unlock90
		// gives 3_22.
		if(PlayerPrefs.GetInt("Unlock79") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_11");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock80") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_12");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock81") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_13");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock82") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_14");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock83") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_15");
			SteamUserStats.StoreStats();
		}  
		
		if(PlayerPrefs.GetInt("Unlock84") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_16");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock85") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_17");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock86") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_18");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock87") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_19");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock88") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_20");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock89") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_21");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock90") == 1)
		{
			
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_22");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock91") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_23");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock92") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_24");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock93") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_25");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock94") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_26");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock95") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_27");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock96") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_28");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock97") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_29");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock98") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_30");
			SteamUserStats.StoreStats();
		} 
		
		// Unlock101 ends the third group at 3_31. Unlock102 through Unlock125 then fill 4_0
		// through 4_23, where the suffix is the key number minus 102: Unlock110 gives 4_8.
		if(PlayerPrefs.GetInt("Unlock101") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_3_31");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock102") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_0");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock103") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_1");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock104") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_2");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock105") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_3");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock106") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_4");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock107") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_5");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock108") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_6");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock109") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_7");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock110") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_8");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock111") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_9");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock112") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_10");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock113") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_11");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock114") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_12");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock115") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_13");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock116") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_14");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock117") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_15");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock118") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_16");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock119") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_17");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock120") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_18");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock121") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_19");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock122") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_20");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock123") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_21");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock124") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_22");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock125") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_23");
			SteamUserStats.StoreStats();
		} 
		
		// After Unlock125 the keys jump to the two hundreds. Unlock201 through Unlock205 give 4_24
		// through 4_28, so here the suffix is the key number minus 177.
		if(PlayerPrefs.GetInt("Unlock201") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_24");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock202") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_25");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock203") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_26");
			SteamUserStats.StoreStats();
		} 
		
		if(PlayerPrefs.GetInt("Unlock204") == 1)
		{
		
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_27");
			SteamUserStats.StoreStats();
		} 
		
		// This is the last flag checked. The fourth group stops at 4_28, so it has fewer ids than
		// the three groups before it.
		if(PlayerPrefs.GetInt("Unlock205") == 1)
		{
			SteamUserStats.SetAchievement("NEW_ACHIEVEMENT_4_28");
			SteamUserStats.StoreStats();
		} 
		// Runs once all checks are done, whatever flags were set and whatever the Steam calls
		// returned. Seeing this message in the log shows only that the method reached its end, not
		// that any achievement was unlocked or stored.
		Debug.Log("working");
	}
}
