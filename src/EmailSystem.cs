using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using UnityEngine;

/// <summary> Interacts with the email server and has functions to send mail. </summary>
public class EmailSystem : MonoBehaviour {
    /// <summary> Enumerates the potential outcomes when attempting to send mail. </summary>
    private enum MailStatus { Waiting, Success, NetworkFailure, OtherFailure }

    // Prevents spam filters from marking emails received as spam
    private const string REGISTRATION_FROM_ADDRESS  = "no-reply@game.example";
    private const string REGISTRATION_PASSWORD      = "<REGISTRATION_SMTP_PASSWORD>";

    private const string PASSWORD_RESET_FROM_ADDRESS = "accounts@game.example";
    private const string PASSWORD_RESET_PASSWORD     = "<PASSWORD_RESET_SMTP_PASSWORD>";

    // The host on the server (the setting GAME_SMTP_HOST points it elsewhere)
    private static readonly string SERVER = Environment.GetEnvironmentVariable("GAME_SMTP_HOST") ?? "smtp.gmail.com";
    /// <summary>
    /// Port 587 (unless the setting GAME_SMTP_PORT gives another) is SMTP submission. With EnableSsl
    /// set, SmtpClient upgrades the connection with STARTTLS.
    /// </summary>
    private static readonly int PORT = int.TryParse(Environment.GetEnvironmentVariable("GAME_SMTP_PORT"), out int port) ? port : 587;

    // The callback for sending mail
    private Action<string> sendingCallback;

    // The email clients
    private SmtpClient registrationClient;
    private SmtpClient passwordResetClient;
    
    /// <summary>
    /// These two fields are static, so every EmailSystem instance shares one pending send and one
    /// result. SendCompletedCallback or the catch in SendMail writes them, and Update reads them
    /// and raises the callback.
    /// </summary>
    private static bool sendingMail;
    private static MailStatus status;

    /// <summary> Initializes the email system. </summary>
    private void Start() {
        // Both clients are built here, so the send methods need Start to have run first.
        registrationClient                       = new SmtpClient(SERVER);
        registrationClient.Port                  = PORT;
        registrationClient.EnableSsl             = true;
        registrationClient.DeliveryMethod        = SmtpDeliveryMethod.Network;
        registrationClient.UseDefaultCredentials = false;
        registrationClient.Credentials           = new NetworkCredential(REGISTRATION_FROM_ADDRESS, REGISTRATION_PASSWORD);
        // Both clients share one static completion handler. Their results land in the same status
        // field.
        registrationClient.SendCompleted        += SendCompletedCallback;
        // Timeout is in milliseconds, here 5 seconds.
        registrationClient.Timeout               = 5000;
        
        passwordResetClient                       = new SmtpClient(SERVER);
        passwordResetClient.Port                  = PORT;
        passwordResetClient.EnableSsl             = true;
        passwordResetClient.DeliveryMethod        = SmtpDeliveryMethod.Network;
        passwordResetClient.UseDefaultCredentials = false;
        passwordResetClient.Credentials           = new NetworkCredential(PASSWORD_RESET_FROM_ADDRESS, PASSWORD_RESET_PASSWORD);
        passwordResetClient.SendCompleted        += SendCompletedCallback;
        passwordResetClient.Timeout               = 5000;

        sendingMail = false;
        status      = MailStatus.Waiting;
    }

    /// <summary>
    /// Determines if the mail has been sent or if there was an error.
    /// </summary>
    private void Update() {
        // Status leaves Waiting only after a completion or a caught exception. sendingMail makes
        // sure one result is reported once per send.
        if(sendingMail && status != MailStatus.Waiting) {
            sendingMail = false;

            // "0", "1" and "3" are the codes promised to callers in the method summaries. No other
            // code is ever passed.
            switch(status) {
                case MailStatus.Success:
                    sendingCallback("0");
                    break;
                case MailStatus.NetworkFailure:
                    sendingCallback("1");
                    break;
                case MailStatus.OtherFailure:
                    sendingCallback("3");
                    break;
            }
            // Resetting to Waiting stops a stale result from being reported for the next send.
            status = MailStatus.Waiting;
        }
    }

    /// <summary>
    /// Sends an email to validate a new account. The callback parameter determines
    /// if the email was sent properly. "0" for success, "1" for a network failure
    /// and "3" for other failures.
    /// </summary>
    /// <param name="username">The account's username.</param>
    /// <param name="ID">The database ID of the account.</param>
    /// <param name="email">The account's email.</param>
    /// <param name="callback">The callback function.</param>
    public void SendActivationEmail(string username, int ID, string email, Action<string> callback) {
        // Create a random hash
        string hash = CreateHash();

        // Make message
        string url       = string.Format("http://www.game.example/verify.php?id={0}&hash={1}", ID, hash);
        string subject   = "Dashy Square Account Verification";
        // The username is HTML-encoded because SendMail marks the body as HTML. The url is used
        // both as the href and as the link text.
        string body      = string.Format("Hello {0},<br/><br/>Thanks for signing up for Dashy Square!<br/><br/>Click on the following link to activate your account: <a href={1}>{2}</a>", WebUtility.HtmlEncode(username), url, url);
        
        SendMail(email, REGISTRATION_FROM_ADDRESS, subject, body, registrationClient, callback);
    }

    /// <summary>
    /// Sends an email to reset a user's password. The callback parameter determines
    /// if the email was sent properly. "0" for success, "1" for a network failure
    /// and "3" for other failures.
    /// </summary>
    /// <param name="username">The account's username.</param>
    /// <param name="email">The account's email.</param>
    /// <param name="callback">The callback function.</param>
    public void SendPasswordRecoveryEmail(string username, string email, Action<string> callback) {
        string subject = "Dashy Square Account Password Recovery";
        string body    = "Hi";

        SendMail(email, PASSWORD_RESET_FROM_ADDRESS, subject, body, passwordResetClient, callback);
    }

    /// <summary>
    /// Creates a unique hash for account verification.
    /// </summary>
    private string CreateHash() {
        // Each random file name is eight characters, a dot and three characters. Dropping the dots
        // leaves 22 random characters to hash.
        string str           = Path.GetRandomFileName() + Path.GetRandomFileName();
        string[] parts       = str.Split('.');
        str                  = String.Join(string.Empty, parts);
        
        // We need only need 32 characters for the hash
        str = AS_Methods.Hash(str).ToLower().Substring(0, 32);
        // The result is 32 lowercase characters taken from the start of the hash.
        return str;
    }

    /// <summary>
    /// Gets the result of the email send attempt.
    /// </summary>
    private static void SendCompletedCallback(object sender, AsyncCompletedEventArgs e) {
        if(e.Error != null) {
            // Local network failure, can't even get to smtp server
            if(e.Error.InnerException != null && e.Error.InnerException.Message.Contains("host")) {
                // A network failure is recognised only by the word "host" in the inner exception's
                // message. Any other failure wording is reported as OtherFailure.
                status = MailStatus.NetworkFailure;
            // Other errors
            } else {
                status = MailStatus.OtherFailure;
            }
        } else {
            status = MailStatus.Success;
        }
    }

    /// <summary>
    /// Handles sending an email.
    /// </summary>
    /// <param name="email">The to address.</param>
    /// <param name="from">The from address.</param>
    /// <param name="subject">The email subject.</param>
    /// <param name="body">The email body.</param>
    /// <param name="client">The smtp client.</param>
    /// <param name="callback">The callback function.</param>
    private void SendMail(string email, string from, string subject, string body, SmtpClient client, Action<string> callback) {
        // This is set before the try so that a failure caught below is still reported by Update.
        sendingMail     = true;
        // A send started before the previous one reports replaces the callback. Only the latest
        // caller receives a result.
        sendingCallback = callback;
        try {
            // Create mail
            MailMessage mail = new MailMessage();
            // Malformed from or to addresses throw here and are reported through the catch as
            // OtherFailure.
            mail.From        = new MailAddress(from);
            mail.To.Add(email);
            mail.Subject     = subject;
            mail.Body        = body;
            mail.IsBodyHtml  = true;

            // Send and set the token to the "state" of the client, used in the
            // callback function to get the status of the send attempt
            string token   = "Hi";
            // SendAsync returns at once, and the outcome arrives in SendCompletedCallback. It
            // throws if this client already has a send in progress, which the catch reports as a
            // failure.
            client.SendAsync(mail, token);
        } catch(Exception exception) {
            // Handle errors
            if(exception.InnerException != null) {
                Debug.Log("MAIL ERROR: " + exception.InnerException.Message);
            }
            Debug.Log("MAIL ERROR: " + exception.Message);
            // This uses the same "host" test as SendCompletedCallback, so a synchronous failure
            // maps to the same codes as an asynchronous one.
            if(exception.InnerException != null && exception.InnerException.Message.Contains("host")) {
                status = MailStatus.NetworkFailure;
            } else {
                status = MailStatus.OtherFailure;
            }
        }
    }
}
