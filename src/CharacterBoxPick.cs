/*
 * Runs a prize box that hands out the next locked character unlock. CharacterBox is reached from
 * the public UnityAdsFuncCharacters entry or from the controller's X button in Update. It picks a
 * target number from the Unlock45–54 and Unlock111–115 preference keys, plays the box animation
 * and slot-machine sound, and starts CharacterBoxEnum. The coroutine waits three seconds, spawns
 * the matching prefab from Resources/Unlocks under the main canvas (Unlock00 when everything is
 * already unlocked), then waits 2.35 seconds more and restores the button. The lennyClicked flag,
 * set at the coroutine's start and cleared at its end, blocks a second pick while one is running.
 */
using UnityEngine;
using System.Collections;

public class CharacterBoxPick : MonoBehaviour
{
	public GameObject A;
	public GameObject B;
	public GameObject X;
	public GameObject Y;
    /// <summary>
    /// True from the first line of CharacterBoxEnum until its last; while it is set CharacterBox
    /// does nothing, so a second press during the 5.35 second sequence is ignored.
    /// </summary>
    private bool lennyClicked;
	public GameObject UnityAdsButtonChar;
	public GameObject MAINCANVASgameObject;
	public GameObject LennyBoxGO;
	/// <summary>
	/// Static, so it is one value shared by every instance; CharacterBox sets it to 1–15 for a
	/// still-locked key or 16 when all fifteen are unlocked, and it keeps its last value between
	/// picks.
	/// </summary>
	public static int randomInt;
    public Animation lennyAnim;


    void Start()
	{
		// Controller button hints are shown only when Unity reports at least one joystick name at
		// scene start; nothing here hides or shows them again later.
		if (Input.GetJoystickNames ().Length > 0) {
			A.SetActive (true);
			B.SetActive (true);
			X.SetActive (true);
			Y.SetActive (true);
		}
        // The box is hidden only when all fifteen keys read exactly 1; a missing key reads 0
        // through GetInt's default and keeps the box visible. This runs once per scene load, so an
        // unlock earned during the scene does not hide the box until Start runs again.
        if (PlayerPrefs.GetInt("Unlock45") == 1 && PlayerPrefs.GetInt("Unlock46") == 1 && PlayerPrefs.GetInt("Unlock47") == 1 && PlayerPrefs.GetInt("Unlock48") == 1 && PlayerPrefs.GetInt("Unlock49") == 1 && PlayerPrefs.GetInt("Unlock50") == 1 && PlayerPrefs.GetInt("Unlock51") == 1 && PlayerPrefs.GetInt("Unlock52") == 1 && PlayerPrefs.GetInt("Unlock53") == 1 && PlayerPrefs.GetInt("Unlock54") == 1 && PlayerPrefs.GetInt("Unlock111") == 1 && PlayerPrefs.GetInt("Unlock112") == 1 && PlayerPrefs.GetInt("Unlock113") == 1 && PlayerPrefs.GetInt("Unlock114") == 1 && PlayerPrefs.GetInt("Unlock115") == 1)
        {
			LennyBoxGO.SetActive (false);
		}
	}

    /// <summary>
    /// Public entry that only runs CharacterBox, so the same lennyClicked guard applies to it.
    /// </summary>
    public void UnityAdsFuncCharacters()
    {
        CharacterBox();
    }

    //Controller_BUTTONS
    void Update()
	{
		// The X button is polled only while a joystick name is reported, and CharacterBox's own
		// guard drops repeated presses during a running pick.
		if (Input.GetJoystickNames ().Length > 0) {
			if (Input.GetButtonDown ("XButton")) {
				CharacterBox ();
			}
		}
	}

    //CharacterBoxGO_CODE
    public void CharacterBox()
	{
        // The whole pick is skipped while a previous sequence is still running; nothing is queued.
        if (!lennyClicked)
        {
            // Not random despite the field name: each locked key overwrites randomInt, so the last
            // locked key in this order wins. The order is 45–49, 53, 54, 50, 51, 52, 111–115; with
            // only Unlock45 and Unlock50 locked, 45 sets 1 and 50 later sets 6, giving 6. A key
            // holding a value other than 0 or 1 fires no branch.
            if (PlayerPrefs.GetInt("Unlock45") == 0)
            {
                randomInt = 1;
            }
            if (PlayerPrefs.GetInt("Unlock46") == 0)
            {
                randomInt = 2;
            }
            if (PlayerPrefs.GetInt("Unlock47") == 0)
            {
                randomInt = 3;
            }
            if (PlayerPrefs.GetInt("Unlock48") == 0)
            {
                randomInt = 4;
            }
            if (PlayerPrefs.GetInt("Unlock49") == 0)
            {
                randomInt = 5;
            }
            if (PlayerPrefs.GetInt("Unlock53") == 0)
            {
                randomInt = 9;
            }
            if (PlayerPrefs.GetInt("Unlock54") == 0)
            {
                randomInt = 10;
            }
            if (PlayerPrefs.GetInt("Unlock50") == 0)
            {
                randomInt = 6;
            }
            if (PlayerPrefs.GetInt("Unlock51") == 0)
            {
                randomInt = 7;
            }
            if (PlayerPrefs.GetInt("Unlock52") == 0)
            {
                randomInt = 8;
            }
            if (PlayerPrefs.GetInt("Unlock111") == 0)
            {
                randomInt = 11;
            }
            if (PlayerPrefs.GetInt("Unlock112") == 0)
            {
                randomInt = 12;
            }
            if (PlayerPrefs.GetInt("Unlock113") == 0)
            {
                randomInt = 13;
            }
            if (PlayerPrefs.GetInt("Unlock114") == 0)
            {
                randomInt = 14;
            }
            if (PlayerPrefs.GetInt("Unlock115") == 0)
            {
                randomInt = 15;
            }
            // Overrides every choice above when all keys read 1, selecting result 16. If no key
            // reads 0 but some read neither 0 nor 1, no branch fires and randomInt keeps the value
            // from the previous pick.
            if (PlayerPrefs.GetInt("Unlock45") == 1 && PlayerPrefs.GetInt("Unlock46") == 1 && PlayerPrefs.GetInt("Unlock47") == 1 && PlayerPrefs.GetInt("Unlock48") == 1 && PlayerPrefs.GetInt("Unlock49") == 1 && PlayerPrefs.GetInt("Unlock50") == 1 && PlayerPrefs.GetInt("Unlock51") == 1 && PlayerPrefs.GetInt("Unlock52") == 1 && PlayerPrefs.GetInt("Unlock53") == 1 && PlayerPrefs.GetInt("Unlock54") == 1 && PlayerPrefs.GetInt("Unlock111") == 1 && PlayerPrefs.GetInt("Unlock112") == 1 && PlayerPrefs.GetInt("Unlock113") == 1 && PlayerPrefs.GetInt("Unlock114") == 1 && PlayerPrefs.GetInt("Unlock115") == 1)
            {
                randomInt = 16;
            }
            Debug.Log(randomInt);

            // The animation, hiding of the button and slot sound start at once; the result only
            // appears after the coroutine's three-second wait.
            lennyAnim.Play();
            UnityAdsButtonChar.SetActive(false);
            MAINCANVASgameObject.GetComponent<PlaySounds>().SlotMachineSound();
            // StartCoroutine runs CharacterBoxEnum up to its first yield before returning, so
            // lennyClicked is already true when this method ends.
            StartCoroutine(CharacterBoxEnum());
        }
      
	}

    //CoroutineSlotMachine_Function
    IEnumerator CharacterBoxEnum()
	{
        // Set before the first yield so the guard in CharacterBox holds immediately.
        lennyClicked = true;

        yield return new WaitForSeconds(3f);

        // Each branch checks its key again after the wait, so a key that became unlocked during
        // those three seconds spawns nothing. The prefab is created at the origin with this
        // object's rotation, then parented with worldPositionStays false, so those values become
        // its local position and rotation under the canvas. No key is written here.
        if (randomInt == 1 && PlayerPrefs.GetInt("Unlock45") == 0)
        {
            MAINCANVASgameObject.GetComponent<PlaySounds>().NewHighscoreSound();
            GameObject resource1 = Resources.Load ("Unlocks/Unlock45") as GameObject;
			GameObject comboText1 = Instantiate (resource1, new Vector3 (0, 0, 0), transform.rotation);
			comboText1.transform.SetParent (MAINCANVASgameObject.transform, false);
		}
		if (randomInt == 2 && PlayerPrefs.GetInt("Unlock46") == 0)
        {
            MAINCANVASgameObject.GetComponent<PlaySounds>().NewHighscoreSound();
            GameObject resource2 = Resources.Load ("Unlocks/Unlock46") as GameObject;
			GameObject comboText2 = Instantiate (resource2, new Vector3 (0, 0, 0), transform.rotation);
			comboText2.transform.SetParent (MAINCANVASgameObject.transform, false);
		}
		if (randomInt == 3 && PlayerPrefs.GetInt("Unlock47") == 0)
        {
            MAINCANVASgameObject.GetComponent<PlaySounds>().NewHighscoreSound();
            GameObject resource3 = Resources.Load ("Unlocks/Unlock47") as GameObject;
			GameObject comboText3 = Instantiate (resource3, new Vector3 (0, 0, 0), transform.rotation);
			comboText3.transform.SetParent (MAINCANVASgameObject.transform, false);
		}
		if (randomInt == 4 && PlayerPrefs.GetInt("Unlock48") == 0)
        {
            MAINCANVASgameObject.GetComponent<PlaySounds>().NewHighscoreSound();
            GameObject resource4 = Resources.Load ("Unlocks/Unlock48") as GameObject;
			GameObject comboText4 = Instantiate (resource4, new Vector3 (0, 0, 0), transform.rotation);
			comboText4.transform.SetParent (MAINCANVASgameObject.transform, false);
		}
		if (randomInt == 5 && PlayerPrefs.GetInt("Unlock49") == 0)
        {
            MAINCANVASgameObject.GetComponent<PlaySounds>().NewHighscoreSound();
            GameObject resource5 = Resources.Load ("Unlocks/Unlock49") as GameObject;
			GameObject comboText5 = Instantiate (resource5, new Vector3 (0, 0, 0), transform.rotation);
			comboText5.transform.SetParent (MAINCANVASgameObject.transform, false);
		}
		if (randomInt == 6 && PlayerPrefs.GetInt("Unlock50") == 0)
        {
            MAINCANVASgameObject.GetComponent<PlaySounds>().NewHighscoreSound();
            GameObject resource6 = Resources.Load ("Unlocks/Unlock50") as GameObject;
			GameObject comboText6 = Instantiate (resource6, new Vector3 (0, 0, 0), transform.rotation);
			comboText6.transform.SetParent (MAINCANVASgameObject.transform, false);
		}
		if (randomInt == 7 && PlayerPrefs.GetInt("Unlock51") == 0)
        {
            MAINCANVASgameObject.GetComponent<PlaySounds>().NewHighscoreSound();
            GameObject resource7 = Resources.Load ("Unlocks/Unlock51") as GameObject;
			GameObject comboText7 = Instantiate (resource7, new Vector3 (0, 0, 0), transform.rotation);
			comboText7.transform.SetParent (MAINCANVASgameObject.transform, false);
		}
		if (randomInt == 8 && PlayerPrefs.GetInt("Unlock52") == 0)
        {
            MAINCANVASgameObject.GetComponent<PlaySounds>().NewHighscoreSound();
            GameObject resource8 = Resources.Load ("Unlocks/Unlock52") as GameObject;
			GameObject comboText8 = Instantiate (resource8, new Vector3 (0, 0, 0), transform.rotation);
			comboText8.transform.SetParent (MAINCANVASgameObject.transform, false);
		}
		if (randomInt == 9 && PlayerPrefs.GetInt("Unlock53") == 0)
        {
            MAINCANVASgameObject.GetComponent<PlaySounds>().NewHighscoreSound();
            GameObject resource9 = Resources.Load ("Unlocks/Unlock53") as GameObject;
			GameObject comboText9 = Instantiate (resource9, new Vector3 (0, 0, 0), transform.rotation);
			comboText9.transform.SetParent (MAINCANVASgameObject.transform, false);
		}
		if (randomInt == 10 && PlayerPrefs.GetInt("Unlock54") == 0)
        {
            MAINCANVASgameObject.GetComponent<PlaySounds>().NewHighscoreSound();
            GameObject resource10 = Resources.Load ("Unlocks/Unlock54") as GameObject;
			GameObject comboText10 = Instantiate (resource10, new Vector3 (0, 0, 0), transform.rotation);
			comboText10.transform.SetParent (MAINCANVASgameObject.transform, false);
		}
        if (randomInt == 11 && PlayerPrefs.GetInt("Unlock111") == 0)
        {
            MAINCANVASgameObject.GetComponent<PlaySounds>().NewHighscoreSound();
            GameObject resource11 = Resources.Load("Unlocks/Unlock111") as GameObject;
            GameObject comboText11 = Instantiate(resource11, new Vector3(0, 0, 0), transform.rotation);
            comboText11.transform.SetParent(MAINCANVASgameObject.transform, false);
        }
        if (randomInt == 12 && PlayerPrefs.GetInt("Unlock112") == 0)
        {
            MAINCANVASgameObject.GetComponent<PlaySounds>().NewHighscoreSound();
            GameObject resource12 = Resources.Load("Unlocks/Unlock112") as GameObject;
            GameObject comboText12 = Instantiate(resource12, new Vector3(0, 0, 0), transform.rotation);
            comboText12.transform.SetParent(MAINCANVASgameObject.transform, false);
        }
        if (randomInt == 13 && PlayerPrefs.GetInt("Unlock113") == 0)
        {
            MAINCANVASgameObject.GetComponent<PlaySounds>().NewHighscoreSound();
            GameObject resource13 = Resources.Load("Unlocks/Unlock113") as GameObject;
            GameObject comboText13 = Instantiate(resource13, new Vector3(0, 0, 0), transform.rotation);
            comboText13.transform.SetParent(MAINCANVASgameObject.transform, false);
        }
        if (randomInt == 14 && PlayerPrefs.GetInt("Unlock114") == 0)
        {
            MAINCANVASgameObject.GetComponent<PlaySounds>().NewHighscoreSound();
            GameObject resource14 = Resources.Load("Unlocks/Unlock114") as GameObject;
            GameObject comboText14 = Instantiate(resource14, new Vector3(0, 0, 0), transform.rotation);
            comboText14.transform.SetParent(MAINCANVASgameObject.transform, false);
        }
        if (randomInt == 15 && PlayerPrefs.GetInt("Unlock115") == 0)
        {
            MAINCANVASgameObject.GetComponent<PlaySounds>().NewHighscoreSound();
            GameObject resource15 = Resources.Load("Unlocks/Unlock115") as GameObject;
            GameObject comboText15 = Instantiate(resource15, new Vector3(0, 0, 0), transform.rotation);
            comboText15.transform.SetParent(MAINCANVASgameObject.transform, false);
        }
        // Result 16 has no key check and uses the Unlock00 prefab with the not-unlocked sound
        // instead of the highscore sound.
        if (randomInt == 16)
        {
            MAINCANVASgameObject.GetComponent<PlaySounds>().NotUnlockedSound();
            GameObject resource16 = Resources.Load("Unlocks/Unlock00") as GameObject;
            GameObject comboText16 = Instantiate(resource16, new Vector3(0, 0, 0), transform.rotation);
            comboText16.transform.SetParent(MAINCANVASgameObject.transform, false);
        }
		// The button returns and the guard clears only after this further wait, 5.35 seconds after
		// the pick.
		yield return new WaitForSeconds(2.35f);
        UnityAdsButtonChar.SetActive(true);
        lennyClicked = false;
    }
}
