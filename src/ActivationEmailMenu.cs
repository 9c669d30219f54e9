/*
 * Hides the resend button while the email field is being edited. When editing ends with a
 * non-empty address, the button shows again, and ResendActivationEmail hands that address to
 * registerChecker.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActivationEmailMenu : MonoBehaviour {

    public InputField emailInputField;
    public Button resendButton;

    public CheckRegister registerChecker;

    private string email;

    public void OnEmailModification(string value) {

        resendButton.gameObject.SetActive(false);

    }

    public void OnEmailModificationEnd(string value) {

        email = value;

        resendButton.gameObject.SetActive(!string.IsNullOrEmpty(email));

    }

    public void ResendActivationEmail() {

        registerChecker.ResendActivationEmail(email);

    }

}
