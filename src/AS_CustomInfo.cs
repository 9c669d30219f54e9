using System.Collections.Generic;
using UnityEngine;
using System;

/// <summary>
/// AS_CustomInfo ("Arcade Sprint Custom Info") is a Serializable Class that is used to SAVE/LOAD data on the user's local client. 
/// </summary>
[System.Serializable]
public class AS_CustomInfo {

    // Level Unlocks
    public List<int> unlockables = new List<int>();

    // ALL character Selections the user has made
    public int petChoice,
    flagChoice,
    characterChoice,
    boardChoice,
    jetpackChoice,
    carChoice,
    spaceshipChoice,
    outlineColorChoice;

    // Collection that stores a player's current Completion Percentages POST LEVEL COMPLETION
    public List<int> levelPercentages = new List<int>();

    // Collection that stores the player's BEST WAVE SURVIVAL WAVE
    public List<int> bestWaves = new List<int>();

    // Collection that STORES all levels the player has set as a "LOVED LEVEL"
    public List<int> lovedLevels = new List<int>();
    /// <summary>
    /// A list of pairs rather than a dictionary, so nothing stops two entries sharing an int key;
    /// readers must choose which entry wins.
    /// </summary>
    public List<KeyValuePair<int, int[]>> serverLevelUnlocks = new List<KeyValuePair<int, int[]>>();

    /// <summary>
    /// Same key rule as serverLevelUnlocks: duplicate keys are allowed.
    /// </summary>
    public List<KeyValuePair<int, int>> serverLevelPercentages = new List<KeyValuePair<int, int>>();
}
