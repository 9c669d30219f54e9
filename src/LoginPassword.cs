/*
 * Keeps the latest login password entry. The input field is cleared each time the object is
 * enabled and limited to 20 characters, and the stored value is what CheckRegister sends to the
 * server.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoginPassword : MonoBehaviour
{
    private string playerName;
    public InputField mainInputField;

    /// <summary>
    /// Only the visible field is cleared. The stored value keeps its last entry until SetPlayerName
    /// runs again.
    /// </summary>
    private void OnEnable()
    {
        mainInputField.text = string.Empty;
    }

    private void Start()
    {
        mainInputField.characterLimit = 20;
    }

    /// <summary>
    /// Despite its name, this stores the value that GetPassword returns.
    /// </summary>
    public void SetPlayerName(string value)
    {
        playerName = value;
    }

    public string GetPassword()
    {
        return playerName;
    }

}
