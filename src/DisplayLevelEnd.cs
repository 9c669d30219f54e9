/*
 * Types a level-specific credit line onto a UI Text one letter at a time, but only in
 * single-player with the "orientation" preference equal to 1. Start picks the line from the static
 * LevelNScript flags, keeps it in story, clears the Text and starts PlayText, which appends one
 * character every tenth of a second.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class DisplayLevelEnd : MonoBehaviour {

    public Text txt;
    /// <summary>
    /// Full line to type out, filled once in Start before PlayText reads it.
    /// </summary>
    string story;

    void Start()
    {
        // In any other mode or orientation nothing here runs, so the Text keeps its scene content
        // and font size.
        if (!Multiplayer.isMultiplayer && PlayerPrefs.GetInt("orientation") == 1)
        {
            txt.fontSize = 40;
            // The checks are independent ifs, so if several flags are true the highest-numbered
            // one wins by overwriting the rest; if none is true, the Text's existing content
            // becomes the story.
            if (Level1Script.Level1Bool == true)
            {
                txt.text = "Stereo Madness 2 by ForeverBound";
            }
            if (Level2Script.Level2Bool == true)
            {
                txt.text = "Neon Lights by Thomas VX";
            }
            if (Level3Script.Level3Bool == true)
            {
                txt.text = "Level Up by Thomas VX";
            }
            if (Level4Script.Level4Bool == true)
            {
                txt.text = "Neglected Perfection by T-Mass";
            }
            if (Level5Script.Level5Bool == true)
            {
                txt.text = "Xenogenesis by TheFatRat (Tasty Release)";
            }
            if (Level6Script.Level6Bool == true)
            {
                txt.text = "Time Lapse by TheFatRat";
            }
            if (Level7Script.Level7Bool == true)
            {
                txt.text = "Problematic by NightKilla (Rukkus)";
            }
            if (Level8Script.Level8Bool == true)
            {
                txt.text = "Double Jump by F-777";
            }
            if (Level9Script.Level9Bool == true)
            {
                txt.text = "Windows by K-391";
            }
            if (Level10Script.Level10Bool == true)
            {
                txt.text = "Nine Circles by NightKilla (Rukkus)";
            }
            if (Level11Script.Level11Bool == true)
            {
                txt.text = "Viper by F-777";
            }
            if (Level12Script.Level12Bool == true)
            {
                txt.text = "Haunted by Shurk";
            }
            if (Level13Script.Level13Bool == true)
            {
                txt.text = "Pursuit by Boom Kitty";
            }
            if (Level14Script.Level14Bool == true)
            {
                txt.text = "Genesis by Mafia Pineapple";
            }
            if (Level15Script.Level15Bool == true)
            {
                txt.text = "Ludicrous Speed by F-777";
            }
            if (Level16Script.Level16Bool == true)
            {
                txt.text = "Unarmed by Dex Arson";
            }
            if (Level17Script.Level17Bool == true)
            {
                txt.text = "Absolution by Shurk (Tasty Release)";
            }
            if (Level18Script.Level18Bool == true)
            {
                txt.text = "Jawbreaker by NightKilla (Rukkus)";
            }
            if (Level19Script.Level19Bool == true)
            {
                txt.text = "Bass Knight by Boom Kitty";
            }
            if (Level20Script.Level20Bool == true)
            {
                txt.text = "Momentum by MYKOOL";
            }
            // Copying before clearing matters because PlayText rebuilds txt.text from empty.
            story = txt.text;
            txt.text = string.Empty;
            // Started by its method name string, so this string must match PlayText exactly.
            StartCoroutine("PlayText");
        }
    }

	IEnumerator PlayText ()
    {
        foreach (char c in story)
        {
            txt.text += c;
            // WaitForSeconds uses scaled time; at 0.1 s per character a 24-character line takes
            // about 2.4 s.
            yield return new WaitForSeconds(0.1f);
        }
	}

}
