/*
 * Cleans a YouTube handle as it is typed, limited to 24 characters, and allows hyphens, unlike the
 * other Setup classes. On submit it builds an address from linkType and the handle, saves it under
 * UserYoutube and passes it to PlayerProfile.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Text.RegularExpressions;
using UnityEngine.EventSystems;

public class SetupYouTube : MonoBehaviour
{
    [SerializeField]
    private string playerName;
    public InputField mainInputField;
    public PlayerProfile profile;
    public Text txt;

    private string linkType = "user";

    private void Start()
    {
        mainInputField.characterLimit = 24;
    }

    public void ProcessPlayerName(string entry)
    {
        // Filtering keeps letters, digits, whitespace, underscore and hyphen, so "my ch@n" becomes
        // "my chn".
        if (!(Regex.IsMatch(entry, @"^[a-zA-Z0-9_-]*$")))
        {
            char[] val = entry.ToCharArray();
            val = System.Array.FindAll<char>(val, (c => (char.IsLetterOrDigit(c) || char.IsWhiteSpace(c) || c == '_' || c == '-')));
            entry = new string(val);
            mainInputField.text = entry;
        }
    }

    /// <summary>
    /// Only choice 0 selects "user". Any other index, including 1 or a negative value, selects
    /// "channel".
    /// </summary>
    public void SetLinkType(int choice)
    {
        linkType = (choice == 0) ? "user" : "channel";
    }

    public void SetPlayerName()
    {

        // linkType holds the choice for index 0 until SetLinkType runs.
        // An empty field saves an empty string.
        playerName = !string.IsNullOrEmpty(mainInputField.text) ?
                                  string.Format("https://www.youtube.com/{0}/{1}", linkType, mainInputField.text) :
                                  playerName = string.Empty;
        // For example, linkType "channel" with text "abc" saves the YouTube address ending in
        // "channel/abc".
        PlayerPrefs.SetString("UserYoutube", playerName);
        profile.UpdateYoutubeLink(playerName);
    }

}
