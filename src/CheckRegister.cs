/*
 * Drives the account screens: it switches the register, login, terms, activation, logout and
 * profile panels on and off, and sends register, login and activation-resend requests to the
 * ServerManager with a callback for each. Each callback reads the server's reply as a result code,
 * fills in the DialogManager (decision flag, message and actions), and then loads the DialogBox
 * scene additively. The dialog action it registers decides which panel comes back when the dialog
 * closes. Registration readiness is held in the static passedStep flags of the three register
 * field components, and CheckForLogin reads them to show or hide ShowLoginGO.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CheckRegister : MonoBehaviour
{
    public GameObject SetupSocialMediasGO;
    public Text UsernameTextMainMenu;
    public GameObject AccountGO, ShowLoginGO, RegisterLoginScreen, TermsOfUse, RegisterScreen, LoginScreen, LogoutScreen, ProfileScreen;
    public RegisterUsername usernameRegister;
    public RegisterPassword passwordRegister;
    public RegisterEmail emailRegister;
    public LoginUsername loginUsername;
    public LoginPassword loginPassword;
    public ActivationEmailMenu activationEmailMenu;
    public PlayerProfile playerProfile;
    public Text txt;

    private bool canLogin = false;
    
    private bool emailConfirmed = false;

    /// <summary>
    /// Clears the status texts of the three register fields and shows the register panel. It stores
    /// "AcceptTermsOfUse" as 1 so that OpenRegisterPage skips the terms from then on.
    /// </summary>
    public void AcceptTerms()
    {
        TermsOfUse.SetActive(false);
        usernameRegister.txt.text = emailRegister.txt.text = passwordRegister.txt.text = string.Empty;
        RegisterScreen.SetActive(true);
        PlayerPrefs.SetInt("AcceptTermsOfUse", 1);
    }

    public void OpenTermsOfUse()
    {
        Application.OpenURL("http://www.gamestudio.example/terms-of-use.html");
    }

    public void OpenPrivacyPolicy()
    {
        Application.OpenURL("http://www.gamestudio.example/dashy-square-privacy-policy.html");
    }

    public void SetupSocialMedias()
    {
        ProfileScreen.SetActive(false);
        SetupSocialMediasGO.SetActive(true);
    }

    public void BackFromSocialMediasPage()
    {
        ProfileScreen.SetActive(true);
        SetupSocialMediasGO.SetActive(false);
    }

    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh install the terms panel opens
    /// in place of the register form. Once the terms are accepted, the fields and the static
    /// passedStep flags are reset, so nothing left from an earlier attempt can enable ShowLoginGO.
    /// </summary>
    public void OpenRegisterPage()
    {
        activationEmailMenu.gameObject.SetActive(false);
        RegisterLoginScreen.SetActive(false);

        if (PlayerPrefs.GetInt("AcceptTermsOfUse") == 0)
        {
            TermsOfUse.SetActive(true);
            return;
        }

        usernameRegister.ResetData();
        passwordRegister.ResetData();
        emailRegister.ResetData();
        DeactivateRegisterButton();
        // These flags are static and shared by every instance. Clearing all three here keeps
        // CheckForLogin false until each field passes its check again.
        RegisterEmail.passedStep = RegisterPassword.passedStep = RegisterUsername.passedStep = false;
        RegisterScreen.SetActive(true);
    }

    public void OpenLoginPage()
    {
        activationEmailMenu.gameObject.SetActive(false);
        RegisterLoginScreen.SetActive(false); 
        LoginScreen.SetActive(true);
    }

    public void LogoutPage()
    {
        activationEmailMenu.gameObject.SetActive(false);
        ProfileScreen.SetActive(false);
        LogoutScreen.SetActive(true);
    }

    public void DontLogout()
    {
        LogoutScreen.SetActive(false);
        ProfileScreen.SetActive(true);
    }

    /// <summary>
    /// Hides the account panel, clears the main-menu name, sets "AccountState" to 0 and deletes the
    /// stored account id and username.
    /// </summary>
    public void Logout()
    {
        LogoutScreen.SetActive(false);
        AccountGO.SetActive(false);
        UsernameTextMainMenu.text = string.Empty;
        
        PlayerPrefs.SetInt("AccountState", 0);
        PlayerPrefs.DeleteKey("CurrentAccountID");
        PlayerPrefs.DeleteKey("CurrentAccountUsername");
    }

    public void DeactivateRegisterButton()
    {
        ShowLoginGO.SetActive(false);
    }

    /// <summary>
    /// Shows ShowLoginGO only when all three static passedStep flags are true. For example, with
    /// username and password passed but email not yet checked, the object stays hidden. The field
    /// components call this after each check and ProcessRegistrationFailure calls it too, so it is
    /// the single place that decides the button's visibility.
    /// </summary>
    public void CheckForLogin()
    {
        ShowLoginGO.SetActive(RegisterUsername.passedStep && RegisterPassword.passedStep && RegisterEmail.passedStep == true);
    }

    /// <summary>
    /// Hides the form, shows the spinner and hides the close button so the request can't be started
    /// twice. The reply comes back through ProcessRegistrationAttempt.
    /// </summary>
    public void AttemptToRegister()
    {
        RegisterScreen.SetActive(false);
        playerProfile.loadingSpinner.SetActive(true);
        playerProfile.xButton.SetActive(false);
        ManagerBehaviour<ServerManager>.Instance.AttemptToRegister(
            usernameRegister.GetUsername(),
            passwordRegister.GetPassword(),
            emailRegister.GetEmail(),
            ProcessRegistrationAttempt);
    }

    /// <summary>
    /// Result codes: 0 registers and leads on to the login panel; 1 is no server connection; 2 is a
    /// bad email; any other number, and any text that isn't a number, shows the database-error
    /// message, and these all return to the register form. "CanMergeLevelData" is set to 1 whatever
    /// the result. The decision flag is false, so only the third action is given.
    /// </summary>
    public void ProcessRegistrationAttempt(string result)
    {
        PlayerPrefs.SetInt("CanMergeLevelData", 1);
        ManagerBehaviour<DialogManager>.Instance.SetDecisionFlag(false);    
        if (int.TryParse(result, out int resultInNumberFormat))
        {
            if (resultInNumberFormat == 0)
            {
                ManagerBehaviour<DialogManager>.Instance.SetNotification(StatusMessages.SuccessfulRegistrationFunc());
                ManagerBehaviour<DialogManager>.Instance.SetDialogActions(null,null, TakeUserToLogin);
            }
            else if (resultInNumberFormat == 1)
            {
                ManagerBehaviour<DialogManager>.Instance.SetNotification(StatusMessages.NoServerConnectionFunc());
                ManagerBehaviour<DialogManager>.Instance.SetDialogActions(null, null, ProcessRegistrationFailure);
            }
            else if (resultInNumberFormat == 2)
            {
                ManagerBehaviour<DialogManager>.Instance.SetNotification(StatusMessages.BadEmailFunc());
                ManagerBehaviour<DialogManager>.Instance.SetDialogActions(null, null, ProcessRegistrationFailure);
            }
            else
            {
                ManagerBehaviour<DialogManager>.Instance.SetNotification(StatusMessages.MySQLErrorFunc());
                ManagerBehaviour<DialogManager>.Instance.SetDialogActions(null, null, ProcessRegistrationFailure);
            }
        }
        else
        {
            // When the reply isn't numeric, the raw reply text is also passed to SetNotification
            // after the stock error message.
            ManagerBehaviour<DialogManager>.Instance.SetNotification(StatusMessages.MySQLErrorFunc());
            ManagerBehaviour<DialogManager>.Instance.SetNotification(result);
            ManagerBehaviour<DialogManager>.Instance.SetDialogActions(null, null, ProcessRegistrationFailure);
        }

        // The dialog settings above must be in place before this load, because the DialogBox scene
        // is opened last on every path.
        SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
    }

    /// <summary>
    /// Hides the spinner, brings back the close button, works out the button state again from the
    /// current passedStep flags and reopens the register form with its entries intact.
    /// </summary>
    private void ProcessRegistrationFailure()
    {
        playerProfile.loadingSpinner.SetActive(false);
        playerProfile.xButton.SetActive(true);
        CheckForLogin();
        RegisterScreen.SetActive(true);
    }

    /// <summary>
    /// Runs as the dialog action after a successful registration. It moves the user from the
    /// register panel to the login panel.
    /// </summary>
    public void TakeUserToLogin()
    {
        playerProfile.loadingSpinner.SetActive(false);
        playerProfile.xButton.SetActive(true);
        activationEmailMenu.gameObject.SetActive(false);
        RegisterScreen.SetActive(false);
        LoginScreen.SetActive(true);
    }

    /// <summary>
    /// The username and password come from the values last stored by the login field components,
    /// not straight from their input fields.
    /// </summary>
    public void AttemptToLogin()
    {
        LoginScreen.SetActive(false);
        playerProfile.loadingSpinner.SetActive(true);
        ManagerBehaviour<ServerManager>.Instance.AttemptToLogin(
            loginUsername.GetUsername(), 
            loginPassword.GetPassword(), 
            CheckUserPassEmailConfirm);
    }

    /// <summary>
    /// Codes: 1 is no connection; 2 is an account that needs activation; 3 is wrong credentials;
    /// any other nonzero number or text that isn't a number is a database error. Only 0 gets
    /// through to profile setup. For example, "2" parses to id 2 and opens a yes/no dialog.
    /// </summary>
    public void CheckUserPassEmailConfirm(string result)
    {
        bool parseSucessful = int.TryParse(result, out int id);

        //Did it parse? true
        if (parseSucessful)
        {
            if (id == 1)
            {   
                ManagerBehaviour<DialogManager>.Instance.SetDecisionFlag(false);
                ManagerBehaviour<DialogManager>.Instance.SetNotification(StatusMessages.NoServerConnectionFunc());
                ManagerBehaviour<DialogManager>.Instance.SetDialogActions(null, null, ProcessLoginFailure);
                SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
                return;
            }
            
            if (id == 2)
            {
                // The only login outcome with a decision flag of true. The first two actions are
                // set, the resend menu and a return to login, and the third is left null.
                ManagerBehaviour<DialogManager>.Instance.SetDecisionFlag(true);
                ManagerBehaviour<DialogManager>.Instance.SetNotification(StatusMessages.ActivationRequiredFunc());
                ManagerBehaviour<DialogManager>.Instance.SetDialogActions(DisplayActivationEmailMenu, ProcessLoginFailure, null);
                SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
                return;
            }

            if (id == 3)
            {
                ManagerBehaviour<DialogManager>.Instance.SetDecisionFlag(false);
                ManagerBehaviour<DialogManager>.Instance.SetNotification(StatusMessages.IncorrectCredentialsFunc());
                ManagerBehaviour<DialogManager>.Instance.SetDialogActions(null, null, ProcessLoginFailure);
                SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
                return;
            }

            if (id != 0)
            {
                ManagerBehaviour<DialogManager>.Instance.SetDecisionFlag(false);
                ManagerBehaviour<DialogManager>.Instance.SetNotification(StatusMessages.MySQLErrorFunc());
                ManagerBehaviour<DialogManager>.Instance.SetDialogActions(null, null, ProcessLoginFailure);
                SceneManager.LoadScene("DialogBox",  LoadSceneMode.Additive);
                return;
            }

            // Success path: the PlayerProfile on this same GameObject is fetched with GetComponent
            // here, not the playerProfile field, and no dialog is shown.
            gameObject.GetComponent<PlayerProfile>().InitializeProfile(); //If we pass everything, then InitalizeProfile.
        }
        else
        {
            ManagerBehaviour<DialogManager>.Instance.SetDecisionFlag(false);
            ManagerBehaviour<DialogManager>.Instance.SetNotification(StatusMessages.MySQLErrorFunc());
            ManagerBehaviour<DialogManager>.Instance.SetDialogActions(null, null, ProcessLoginFailure);
            SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
        }
    }
    
    private void ProcessLoginFailure()
    {
        playerProfile.loadingSpinner.SetActive(false);
        playerProfile.xButton.SetActive(true);
        LoginScreen.SetActive(true);
    }

    /// <summary>
    /// Resets the activation menu, empties the email box and hides its resend button, then swaps it
    /// in for the login panel.
    /// </summary>
    private void DisplayActivationEmailMenu()
    {
        playerProfile.loadingSpinner.SetActive(false);
        playerProfile.xButton.SetActive(true);
        activationEmailMenu.emailInputField.text = string.Empty;
        activationEmailMenu.resendButton.gameObject.SetActive(false);
        LoginScreen.SetActive(false);
        activationEmailMenu.gameObject.SetActive(true);
    }

    /// <summary>
    /// Takes the username from the login component, so it depends on a login attempt having been
    /// made first. The reply goes to ProcessEmailResend.
    /// </summary>
    public void ResendActivationEmail(string email)
    {
        activationEmailMenu.gameObject.SetActive(false);
        playerProfile.loadingSpinner.SetActive(true);
        playerProfile.xButton.SetActive(false);
        string username = loginUsername.GetUsername();
        ManagerBehaviour<ServerManager>.Instance.RetryActivation(username, email, ProcessEmailResend);
    }

    /// <summary>
    /// Compares the reply as a string, so only "0" and "1" exactly match a case; any other text
    /// gets the error message. Every outcome uses CloseActivationScreen as its action.
    /// </summary>
    private void ProcessEmailResend(string result)
    {
        ManagerBehaviour<DialogManager>.Instance.SetDecisionFlag(false);
        ManagerBehaviour<DialogManager>.Instance.SetDialogActions(null, null, CloseActivationScreen);
        switch (result)
        {
            case "0":
                ManagerBehaviour<DialogManager>.Instance.SetNotification(StatusMessages.ActivationEmailResentFunc());
                break;   
            case "1":
                ManagerBehaviour<DialogManager>.Instance.SetNotification(StatusMessages.NoServerConnectionFunc());
                break;
            default:
                ManagerBehaviour<DialogManager>.Instance.SetNotification(StatusMessages.MySQLErrorFunc());
                break;
            
        }
        
        SceneManager.LoadScene("DialogBox", LoadSceneMode.Additive);
    }

    /// <summary>
    /// Hides the spinner, restores the close button and reopens the login panel, whatever the
    /// resend result was.
    /// </summary>
    private void CloseActivationScreen()
    {
        playerProfile.loadingSpinner.SetActive(false);
        playerProfile.xButton.SetActive(true);
        LoginScreen.SetActive(true);
    }
}
