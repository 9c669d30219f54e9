/*
 * Cleans a Twitch handle as it is typed, limited to 25 characters. On submit it turns the handle
 * into a channel address, saves it under UserTwitch and passes it to PlayerProfile.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Text.RegularExpressions;
using UnityEngine.EventSystems;

public class SetupTwitch : MonoBehaviour
{
    [SerializeField]
    private string playerName;
    public InputField mainInputField;
    public PlayerProfile profile;
    public Text txt;

    private void Start()
    {
        mainInputField.characterLimit = 25;
    }

    public void ProcessPlayerName(string entry)
    {
        // Text that fails the pattern is filtered and written back. Unlike the pattern, the filter
        // keeps whitespace and non-ASCII letters, so "x y#" becomes "x y".
        if (!(Regex.IsMatch(entry, @"^[a-zA-Z0-9_]*$")))
        {
            char[] val = entry.ToCharArray();
            val = System.Array.FindAll<char>(val, (c => (char.IsLetterOrDigit(c) || char.IsWhiteSpace(c) || c == '_')));
            entry = new string(val);
            mainInputField.text = entry;
        }
    }

    public void SetPlayerName()
    {
        // Prefixes non-empty text with the Twitch address. An empty field stores and sends an
        // empty string.
        playerName = !string.IsNullOrEmpty(mainInputField.text) ?
                                  string.Format("https://www.twitch.tv/{0}", mainInputField.text) :
                                  playerName = string.Empty;
        PlayerPrefs.SetString("UserTwitch", playerName);
        profile.UpdateTwitchLink(playerName);
    }

}
