using System.Collections.Generic;
using UnityEngine;


//Singular Tab for the song selecter in the game
[System.Serializable]
public class AudioCategory
{
    
    /// <summary>
    /// Private, but SerializeField lets Unity save it and show it in the Inspector.
    /// </summary>
    [SerializeField, Tooltip("List of URLs for each song")] 
    List<string> URLs;
}
