/*
 * Each time the object is enabled, it shows the name stored under "PlayersName".
 */
using UnityEngine;
using UnityEngine.UI;

public class DisplayName : MonoBehaviour
{
    public Text txt;
    
    private void OnEnable()
    {
        txt.text = string.Empty + PlayerPrefs.GetString("PlayersName");
    }    
}
