/*
 * Pairs song names with audio clips by array position and resolves a song name to its clip.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

[CreateAssetMenuAttribute(fileName = "Music Organizer", menuName = "Music Organizer")]
public class MusicOrganizer : ScriptableObject {

    private const string AssetPath = "Assets/Level Editor/Scriptable Objects/MusicOrganizer.asset";



    // Serialized Fields

    [Tooltip("Audio clips to be chosen from, in the order they will be presented")]
    [SerializeField]
    private string[] clipNames;

    [Tooltip("Audio clips to be chosen from, in the order they will be presented")]
    [SerializeField]
    private AudioClip[] audioClips;



    // Getters/Setters

    public string[] GetClipNames() {
        return clipNames;
    }

    public AudioClip[] GetMusic() {
        return audioClips;
    }

    /// <summary>
    /// Finds the first position of the name in clipNames and returns the clip at that same
    /// position, or null when the name is absent. The bound is checked only against clipNames, so
    /// audioClips must be at least as long.
    /// </summary>
    public AudioClip GetSong(string name) {
        List<string> names = clipNames.ToList();
        int index = names.IndexOf(name);
        return (index >= 0 && index < names.Count) ? audioClips[index] : null;
    }
}
