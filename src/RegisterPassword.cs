/*
 * Checks a password and its confirmation as the user edits two input fields. It shows a message in
 * the saved language and records the result in static flags that every instance shares.
 * SetPlayerName checks the main value's length and whether it equals the confirmation field, then
 * always asks CheckRegister to re-evaluate. ConfirmPlayerName checks the confirmation against the
 * main field. On a match it hands the value back to SetPlayerName on the main field's
 * RegisterPassword, so that path ends in the same full check. The accepted password is read
 * through GetPassword.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Security;

public class RegisterPassword : MonoBehaviour
{
    /// <summary>
    /// Colour for the success message only; every failure branch sets red.
    /// </summary>
    public Color thisColor = Color.red;
    public GameObject checkRegisterGO;
    private string playerPassword;
    public InputField mainInputField;
    public InputField confirmationInputField;
    private List<string> badwords;

    public Text txt;
    public static bool canUseName;
    /// <summary>
    /// Only the lower bound is checked in code. maxLength takes effect only as the main field's
    /// character limit set in Start.
    /// </summary>
    public int minLength = 8;
    public int maxLength = 20;


    void OnEnable()
    {
    }

    void Start()
    {
        mainInputField.characterLimit = maxLength;
    }

    public void SetPlayerName(string value)
    {
        // Length alone decides this branch. With minLength 8, a 7-character value fails here,
        // while an 8-character one goes on to the match check. With the defaults the English
        // message reads "Password must be 8 to 20 characters".
        if ((string.IsNullOrEmpty(value)) || (value.Length < minLength))
        {
            canUseName = false;
            // The saved language index picks the message, and a missing key reads as 0, which is
            // English. Indexes 0 to 9 are handled. Any other value leaves the previous text in
            // place, although the colour below still turns red.
            if (PlayerPrefs.GetInt("English") == 0) { txt.text = string.Format("Password must be {0} to {1} characters", minLength, maxLength); }
            else if (PlayerPrefs.GetInt("English") == 1) { txt.text = string.Format("Contraseña demasiado corta {0} to {1}", minLength, maxLength); }
            else if (PlayerPrefs.GetInt("English") == 2) { txt.text = string.Format("Mot de passe trop court {0} to {1}", minLength, maxLength); }
            else if (PlayerPrefs.GetInt("English") == 3) { txt.text = string.Format("Password troppo corta {0} to {1}", minLength, maxLength); }
            else if (PlayerPrefs.GetInt("English") == 4) { txt.text = string.Format("Senha muito curta {0} to {1}", minLength, maxLength); }
            else if (PlayerPrefs.GetInt("English") == 5) { txt.text = string.Format("Fjalëkalimi shumë të shkurtër {0} to {1}", minLength, maxLength); }
            else if (PlayerPrefs.GetInt("English") == 6) { txt.text = string.Format("Contraseña demasiado corta {0} to {1} characters", minLength, maxLength); }
            else if (PlayerPrefs.GetInt("English") == 7) { txt.text = string.Format("Пароль слишком короткий {0} to {1}", minLength, maxLength); }
            else if (PlayerPrefs.GetInt("English") == 8) { txt.text = string.Format("비밀번호가 너무 짧습니다 {0} to {1}", minLength, maxLength); }
            else if (PlayerPrefs.GetInt("English") == 9) { txt.text = string.Format("密码太短 {0} to {1}", minLength, maxLength); }
            txt.color = Color.red;


            // passedStep is static, so a failure here overrides a success recorded by any other
            // RegisterPassword instance.
            passedStep = false;
        } // exits and discards invalid input
        else if (value != confirmationInputField.text)
        {
            // Reached when the value is long enough but differs from the confirmation field. This
            // includes a confirmation that is still empty, so a valid first entry shows a mismatch
            // until the confirmation is typed.
            canUseName = false;
            if (PlayerPrefs.GetInt("English") == 0) { txt.text = "Passwords don't match!"; }
            else if (PlayerPrefs.GetInt("English") == 1) { txt.text = "Las contraseñas no coinciden!"; }
            else if (PlayerPrefs.GetInt("English") == 2) { txt.text = "Les mots de passe ne correspondent pas!"; }
            else if (PlayerPrefs.GetInt("English") == 3) { txt.text = "Le password non corrispondono!"; }
            else if (PlayerPrefs.GetInt("English") == 4) { txt.text = "Senhas não correspondem!"; }
            else if (PlayerPrefs.GetInt("English") == 5) { txt.text = "Fjalëkalimet nuk përputhen!"; }
            else if (PlayerPrefs.GetInt("English") == 6) { txt.text = "Las contraseñas no coinciden!"; }
            else if (PlayerPrefs.GetInt("English") == 7) { txt.text = "Пароли не совпадают!"; }
            else if (PlayerPrefs.GetInt("English") == 8) { txt.text = "암호가 일치하지 않습니다!"; }
            else if (PlayerPrefs.GetInt("English") == 9) { txt.text = "密码不匹配！"; }
            txt.color = Color.red;

            passedStep = false;
        } // exits and discards invalid input
        else
        {
            txt.color = thisColor;
            if (PlayerPrefs.GetInt("English") == 0) { txt.text = "Passwords match!"; }
            else if (PlayerPrefs.GetInt("English") == 1) { txt.text = "¡Las contraseñas coinciden!"; }
            else if (PlayerPrefs.GetInt("English") == 2) { txt.text = "Les mots de passe correspondent!"; }
            else if (PlayerPrefs.GetInt("English") == 3) { txt.text = "La parola d'ordine coincide!"; }
            else if (PlayerPrefs.GetInt("English") == 4) { txt.text = "Palavras-chave correspondem!"; }
            else if (PlayerPrefs.GetInt("English") == 5) { txt.text = "Ndeshja Fjalëkalimet!"; }
            else if (PlayerPrefs.GetInt("English") == 6) { txt.text = "¡Las contraseñas coinciden!"; }
            else if (PlayerPrefs.GetInt("English") == 7) { txt.text = "Пароли совпадают!"; }
            else if (PlayerPrefs.GetInt("English") == 8) { txt.text = "비밀번호 일치!"; }
            else if (PlayerPrefs.GetInt("English") == 9) { txt.text = "密码匹配！"; }
            canUseName = true;
            // Only success branches store the password. Failures leave the earlier value, so
            // GetPassword can return an older accepted password, or null if none was ever
            // accepted.
            playerPassword = value;
            passedStep = true;
        }
        // Runs on every outcome, after passedStep is set, so the flag is already current when
        // CheckForLogin runs. It requires a CheckRegister component on checkRegisterGO.
        checkRegisterGO.GetComponent<CheckRegister>().CheckForLogin();

    }

    /// <summary>
    /// Shared by all RegisterPassword instances: the last check made by any of them decides its
    /// value.
    /// </summary>
    public static bool passedStep = false;

    public void ConfirmPlayerName(string value)
    {
        // Compares against the main field's current text, not a stored value. An empty
        // confirmation always fails, even when the main field is empty too.
        if ((string.IsNullOrEmpty(value)) || (value != mainInputField.text))
        {
            canUseName = false;
            if (PlayerPrefs.GetInt("English") == 0) { txt.text = "Passwords don't match!"; }
            else if (PlayerPrefs.GetInt("English") == 1) { txt.text = "Las contraseñas no coinciden!"; }
            else if (PlayerPrefs.GetInt("English") == 2) { txt.text = "Les mots de passe ne correspondent pas!"; }
            else if (PlayerPrefs.GetInt("English") == 3) { txt.text = "Le password non corrispondono!"; }
            else if (PlayerPrefs.GetInt("English") == 4) { txt.text = "Senhas não correspondem!"; }
            else if (PlayerPrefs.GetInt("English") == 5) { txt.text = "Fjalëkalimet nuk përputhen!"; }
            else if (PlayerPrefs.GetInt("English") == 6) { txt.text = "Las contraseñas no coinciden!"; }
            else if (PlayerPrefs.GetInt("English") == 7) { txt.text = "Пароли не совпадают!"; }
            else if (PlayerPrefs.GetInt("English") == 8) { txt.text = "암호가 일치하지 않습니다!"; }
            else if (PlayerPrefs.GetInt("English") == 9) { txt.text = "密码不匹配！"; }
            txt.color = Color.red;

            passedStep = false;
        } // exits and discards invalid input
        else
        {
            txt.color = thisColor;
            if (PlayerPrefs.GetInt("English") == 0) { txt.text = "Passwords match!"; }
            else if (PlayerPrefs.GetInt("English") == 1) { txt.text = "¡Las contraseñas coinciden!"; }
            else if (PlayerPrefs.GetInt("English") == 2) { txt.text = "Les mots de passe correspondent!"; }
            else if (PlayerPrefs.GetInt("English") == 3) { txt.text = "La parola d'ordine coincide!"; }
            else if (PlayerPrefs.GetInt("English") == 4) { txt.text = "Palavras-chave correspondem!"; }
            else if (PlayerPrefs.GetInt("English") == 5) { txt.text = "Ndeshja Fjalëkalimet!"; }
            else if (PlayerPrefs.GetInt("English") == 6) { txt.text = "¡Las contraseñas coinciden!"; }
            else if (PlayerPrefs.GetInt("English") == 7) { txt.text = "Пароли совпадают!"; }
            else if (PlayerPrefs.GetInt("English") == 8) { txt.text = "비밀번호 일치!"; }
            else if (PlayerPrefs.GetInt("English") == 9) { txt.text = "密码匹配！"; }
            canUseName = true;
            playerPassword = value;
            passedStep = true;
            // Requires a RegisterPassword on the main field's GameObject. Re-validating there
            // applies the length rule, which has the last word on passedStep, and triggers
            // CheckForLogin, which this method does not call itself.
            mainInputField.GetComponent<RegisterPassword>().SetPlayerName(value);
        }



    }

    /// <summary>
    /// Returns null until a value passes either method's success branch.
    /// </summary>
    public string GetPassword()
    {
        return playerPassword;
    }

    /// <summary>
    /// Clears only the visible fields and message. playerPassword, canUseName and passedStep keep
    /// their last values.
    /// </summary>
    public void ResetData()
    {
        mainInputField.text = string.Empty;
        confirmationInputField.text = string.Empty;
        txt.text = string.Empty;
    }
}
