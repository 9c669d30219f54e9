/*
 * Checks the email typed on the register form. An empty entry is rejected at once with a localized
 * message. A non-empty one is sent to the ServerManager for a uniqueness check, and the answer
 * comes back through FinishPlayerNameSet. The result is stored in the static passedStep and
 * canUseName flags and shown in txt in red or green, and after each local decision
 * CheckRegister.CheckForLogin is asked to update the register button. pendingEmail links each
 * answer to the latest entry, so late replies can't overwrite newer input.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class RegisterEmail : MonoBehaviour
{
    public GameObject checkRegisterGO;
    private string playerEmail;
    /// <summary>
    /// The latest entry sent for checking. Answers for any other value are dropped.
    /// </summary>
    private string pendingEmail;
    public Color thisColor = Color.red;
    public InputField mainInputField;
    /// <summary>
    /// Static and shared with CheckRegister, which reads it in CheckForLogin and clears it when the
    /// register page opens.
    /// </summary>
    public static bool passedStep = false;
    private List<string> badwords;
    public Text txt;
    public static bool canUseName = false;

    private void OnEnable()
    {
    }
    
    private void Start()
    {
    }

    /// <summary>
    /// Takes each change of the email entry. Empty or null input fails at once without a server
    /// call. It clears pendingEmail so that a reply still on its way for an earlier value is
    /// ignored, and it sets passedStep to false.
    /// </summary>
    public void SetPlayerName(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            pendingEmail = null;
            canUseName = false;
            // The message is picked by the stored "English" value, 0 to 9. Any other value leaves
            // the old text in place, although it still turns red.
            if (PlayerPrefs.GetInt("English") == 0)
            {
                txt.text = "Enter a email";
            }
            else if (PlayerPrefs.GetInt("English") == 1)
            {
                txt.text = "Ingrese un correo electrónico";
            }
            else if (PlayerPrefs.GetInt("English") == 2)
            {
                txt.text = "Entrez un email";
            }
            else if (PlayerPrefs.GetInt("English") == 3)
            {
                txt.text = "Inserisci una e-mail";
            }
            else if (PlayerPrefs.GetInt("English") == 4)
            {
                txt.text = "Insira um email";
            }
            else if (PlayerPrefs.GetInt("English") == 5)
            {
                txt.text = "Shkruani një e-mail";
            }
            else if (PlayerPrefs.GetInt("English") == 6)
            {
                txt.text = "Ingrese un correo electrónico";
            }
            else if (PlayerPrefs.GetInt("English") == 7)
            {
                txt.text = "Введите по электронной почте";
            }
            else if (PlayerPrefs.GetInt("English") == 8)
            {
                txt.text = "이메일 입력";
            }
            else  if (PlayerPrefs.GetInt("English") == 9)
            {
                txt.text = "输入电子邮件";
            }
            txt.color = Color.red;
            passedStep = false;
            checkRegisterGO.GetComponent<CheckRegister>().CheckForLogin();
            return;
        }

        pendingEmail = value;
        // The check runs asynchronously. Each keystroke can start a new request, and only the
        // answer for the newest value counts.
        ManagerBehaviour<ServerManager>.Instance.StartCheckingFieldUniqueness("Email", value, "Username", FinishPlayerNameSet);
        
    }

    private void FinishPlayerNameSet(string value, bool success, bool isUnique)
    {
        if (value != pendingEmail)
        {
            return;
        }
        // success covers only whether the server could be reached; isUnique is the actual result.
        if (success)
        {
            if (!isUnique)
            {
                canUseName = false;
                if (PlayerPrefs.GetInt("English") == 0)
                {
                    txt.text = "Email already used!";
                }
                else if (PlayerPrefs.GetInt("English") == 1)
                {
                    txt.text = "¡Correo electronico ya fue usado!";
                }
                else if (PlayerPrefs.GetInt("English") == 2)
                {
                    txt.text = "Email déjà utilisé!";
                }
                else if (PlayerPrefs.GetInt("English") == 3)
                {
                    txt.text = "Email già usato!";
                }
                else if (PlayerPrefs.GetInt("English") == 4)
                {
                    txt.text = "Email já utilizado!";
                }
                else if (PlayerPrefs.GetInt("English") == 5)
                {
                    txt.text = "Email përdorur tashmë!";
                }
                else if (PlayerPrefs.GetInt("English") == 6)
                {
                    txt.text = "¡Correo electronico ya fue usado!";
                }
                else if (PlayerPrefs.GetInt("English") == 7)
                {
                    txt.text = "Адрес электронной почты уже используется!";
                }
                else if (PlayerPrefs.GetInt("English") == 8)
                {
                    txt.text = "이미 사용 된 이메일!";
                }
                else  if (PlayerPrefs.GetInt("English") == 9)
                {
                    txt.text = "输入电子邮件";
                }
                txt.color = Color.red;
                passedStep = false;
            }
            else
            {
                // This is the only place where playerEmail is set, so GetEmail returns the last
                // email that was confirmed unique, not the last one typed.
                txt.text = string.Empty;
                txt.color = Color.green;
                canUseName = true;
                playerEmail = value;
                passedStep = true;
            }
            // Runs after both a unique and a taken result, so the register button always follows
            // the new passedStep value.
            checkRegisterGO.GetComponent<CheckRegister>().CheckForLogin();
        }
        else
        {
            // When the server can't be reached, passedStep and canUseName are left unchanged. The
            // dialog's action closes the profile through the PlayerProfile on the CheckRegister
            // object.
            ManagerBehaviour<DialogManager>.Instance.SetDecisionFlag(false);
            ManagerBehaviour<DialogManager>.Instance.SetNotification(StatusMessages.NoServerConnectionFunc());
            ManagerBehaviour<DialogManager>.Instance.SetDialogActions(null, null, checkRegisterGO.GetComponent<PlayerProfile>().CloseProfile);
            SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
        }
    }

    public string GetEmail()
    {
        return playerEmail;
    }

    /// <summary>
    /// Clears only the field and its message. playerEmail and the static flags keep their values,
    /// and CheckRegister clears passedStep on its own.
    /// </summary>
    public void ResetData()
    {
        mainInputField.text = string.Empty;
        txt.text = string.Empty;
    }
}
