/*
 * Validates a chosen username in three stages: a non-empty check, a local profanity pattern, and
 * an asynchronous uniqueness query through ServerManager. Local failures update the message and
 * the static flags at once and call CheckRegister.CheckForLogin. A clean name is kept as
 * pendingName, and the decision waits for FinishPlayerNameSet. That callback ignores replies for
 * any name other than the latest pending one. It then either records the outcome and notifies
 * CheckRegister, or, when the request failed, opens a dialog scene on top of the current one.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Security;
using UnityEngine.SceneManagement;
using System.Text.RegularExpressions;

public class RegisterUsername : MonoBehaviour
{
    [SerializeField]
    public GameObject CheckRegisterGO;


    public Color thisColor = Color.red;

    private string playerName;
    /// <summary>
    /// The name awaiting a server reply. It is null while no query is wanted, so any reply that
    /// arrives then is discarded.
    /// </summary>
    private string pendingName;
    public InputField mainInputField;
    private List<string> badwords;

    public Text txt;
    public static bool canUseName;


    void OnEnable()
    {
    }

    void Start()
    {
        // Caps input at 20 characters. The server check below sees at most that many.
        mainInputField.characterLimit = 20;
    }


    /// <summary>
    /// Lowercases first, so matching ignores case. The pattern is unanchored, so a listed term
    /// inside a longer word also matches. Null input would throw at ToLower, and SetPlayerName
    /// rules that out by checking for empty first.
    /// </summary>
    public bool HasBadWords(string inputWords)
    {

        string lower = inputWords.ToLower();
        var regex = new System.Text.RegularExpressions.Regex(@"(bitch|cum|cunt|fuck|cock|genitals|jizz|masturbate|motherfucker|negro|neonazi|nigga|nigger|nipple|orgasm|penis|porn|porno|pornography|queef|rape|raping|rapist|pussy|tits|fag|robtop|belrovo)");

        return regex.IsMatch(lower);
    }

    public void SetPlayerName(string value)
    {
        if (String.IsNullOrEmpty(value))
        {
            // Clearing the pending name makes any reply still in flight for an earlier value be
            // ignored.
            pendingName = null;
            canUseName = false;
            txt.color = Color.red;
            // Language index 0 to 9 picks the text. Any other index leaves the previous message
            // showing, although the colour is already red.
            if (PlayerPrefs.GetInt("English") == 0) { txt.text = "Enter a name"; }
            else if (PlayerPrefs.GetInt("English") == 1) { txt.text = "Ingresa un nombre"; }
            else if (PlayerPrefs.GetInt("English") == 2) { txt.text = "Entrez un nom"; }
            else if (PlayerPrefs.GetInt("English") == 3) { txt.text = "Inserire un nome"; }
            else if (PlayerPrefs.GetInt("English") == 4) { txt.text = "Insira um nome"; }
            else if (PlayerPrefs.GetInt("English") == 5) { txt.text = "Futni një emër"; }
            else if (PlayerPrefs.GetInt("English") == 6) { txt.text = "Ingresa un nombre"; }
            else if (PlayerPrefs.GetInt("English") == 7) { txt.text = "Введите имя"; }
            else if (PlayerPrefs.GetInt("English") == 8) { txt.text = "이름 입력"; }
            else if (PlayerPrefs.GetInt("English") == 9) { txt.text = "输入名称"; }

            passedStep = false;
            CheckRegisterGO.GetComponent<CheckRegister>().CheckForLogin();
        }
        else
        {

            bool hasBadWords = HasBadWords(value);

            if (hasBadWords)
            {
                pendingName = null;
                canUseName = false;
                // Unlike the other messages, this one is the same for every language index.
                txt.text = "Name is unacceptable! (Remove all bad words)";
                txt.color = Color.red;

                passedStep = false;
                CheckRegisterGO.GetComponent<CheckRegister>().CheckForLogin();
            }
            else
            {

                // While the query runs, canUseName, passedStep, playerName and the message keep
                // their previous values.
                pendingName = value;
                // The callback's three arguments are passed on in order as the checked name,
                // whether the request succeeded, and whether the name is unique.
                ManagerBehaviour<ServerManager>.Instance.StartCheckingFieldUniqueness(
                    "Username",
                    value,
                    "Username",
                    (x, y, z) => FinishPlayerNameSet(x, y, z));
            }
        }
    }

    private void FinishPlayerNameSet(string value, bool success, bool isUnique)
    {
        // Example: typing "ab" and then "abc" starts two queries. The reply for "ab" returns here
        // because pendingName is already "abc".
        if (value != pendingName)
        {
            return;
        }
        if (success)
        {
            if (!isUnique)
            {
                canUseName = false;
                if (PlayerPrefs.GetInt("English") == 0) { txt.text = "Name is taken!"; }
                else if (PlayerPrefs.GetInt("English") == 1) { txt.text = "¡El nombre está tomado!"; }
                else if (PlayerPrefs.GetInt("English") == 2) { txt.text = "Le nom est pris!"; }
                else if (PlayerPrefs.GetInt("English") == 3) { txt.text = "Il nome è preso!"; }
                else if (PlayerPrefs.GetInt("English") == 4) { txt.text = "O nome é tirado!"; }
                else if (PlayerPrefs.GetInt("English") == 5) { txt.text = "Futni një emër"; }
                else if (PlayerPrefs.GetInt("English") == 6) { txt.text = "¡El nombre está tomado!"; }
                else if (PlayerPrefs.GetInt("English") == 7) { txt.text = "Название взято!"; }
                else if (PlayerPrefs.GetInt("English") == 8) { txt.text = "이름이 찍혔다!"; }
                else if (PlayerPrefs.GetInt("English") == 9) { txt.text = "名字被采取！"; }
                txt.color = Color.red;

                passedStep = false;
            }
            else
            {
                if (PlayerPrefs.GetInt("English") == 0) { txt.text = "Name accepted!"; }
                else if (PlayerPrefs.GetInt("English") == 1) { txt.text = "Nombre aceptado!"; }
                else if (PlayerPrefs.GetInt("English") == 2) { txt.text = "Nom accepté!"; }
                else if (PlayerPrefs.GetInt("English") == 3) { txt.text = "Nome accettato!"; }
                else if (PlayerPrefs.GetInt("English") == 4) { txt.text = "Nome aceito!"; }
                else if (PlayerPrefs.GetInt("English") == 5) { txt.text = "Emri pranuar!"; }
                else if (PlayerPrefs.GetInt("English") == 6) { txt.text = "Nombre aceptado!"; }
                else if (PlayerPrefs.GetInt("English") == 7) { txt.text = "Имя принято!"; }
                else if (PlayerPrefs.GetInt("English") == 8) { txt.text = "이름이 수락되었습니다!"; }
                else if (PlayerPrefs.GetInt("English") == 9) { txt.text = "名称接受！"; }
                txt.color = thisColor;
                canUseName = true;
                playerName = value;

                passedStep = true;
            }

            // Sent for both a taken and a unique name, but not when the request itself failed.
            CheckRegisterGO.GetComponent<CheckRegister>().CheckForLogin();
        }
        else
        {
            // On a failed request the flags and message stay as they were. The dialog gets null
            // for its first two actions and CloseProfile from the PlayerProfile on CheckRegisterGO
            // as the third.
            ManagerBehaviour<DialogManager>.Instance.SetDecisionFlag(false);
            ManagerBehaviour<DialogManager>.Instance.SetNotification(StatusMessages.NoServerConnectionFunc());

            ManagerBehaviour<DialogManager>.Instance.SetDialogActions(
                null,
                null,
                CheckRegisterGO.GetComponent<PlayerProfile>().CloseProfile);

            // Loaded additively, so the current scene stays loaded under the dialog.
            SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
        }
    }


    /// <summary>
    /// Static and shared. It is set only by local failures and by replies that match the current
    /// pending name.
    /// </summary>
    public static bool passedStep = false;
    /// <summary>
    /// Returns the last name the server reported as unique. It is null before that and is not
    /// cleared by later rejections.
    /// </summary>
    public string GetUsername()
    {
        return playerName;
    }

    /// <summary>
    /// Only the visible field and message are cleared. pendingName is kept, so a reply already in
    /// flight can still set the flags and message afterwards.
    /// </summary>
    public void ResetData()
    {
        mainInputField.text = string.Empty;
        txt.text = string.Empty;
    }
}
