/// <summary>
/// Texts of the dialog box. Each one is passed straight to DialogManager.SetNotification.
/// </summary>
public static class StatusMessages
{
    // Accounts
    public static string NoServerConnectionFunc()
    {
        // Each method takes no arguments and returns a fixed literal, so no server detail or error
        // code ever reaches the text; any change in wording goes straight into these strings.
        return "Could not connect to the server. Please check your internet connection and try again.";
    }

    public static string MySQLErrorFunc()
    {
        return "Something went wrong on the server. Please try again later.";
    }

    public static string SuccessfulRegistrationFunc()
    {
        // Tells the user the activation email goes out at login, the same step that
        // ActivationRequiredFunc then asks about; keep the two texts in step.
        return "Your account was created! Log in to have the activation email sent to you.";
    }

    public static string BadEmailFunc()
    {
        return "That email address could not be used. Please check it and try again.";
    }

    public static string ActivationRequiredFunc()
    {
        // Ends in a yes-or-no question; ActivationEmailResentFunc holds the follow-up text once
        // the email has been sent.
        return "Your account is not activated yet. Open the link in the activation email. Do you want us to send you the email?";
    }

    public static string ActivationEmailResentFunc()
    {
        return "The activation email was sent. Please check your inbox.";
    }

    public static string IncorrectCredentialsFunc()
    {
        return "The username or password is incorrect.";
    }

    public static string AccountRequiredFunc()
    {
        // The only accounts text about uploads; it sits in this group though its subject is the
        // upload step.
        return "You need to be logged in to an account to upload a level.";
    }

    // Level editor
    public static string NameRequiredFunc()
    {
        return "Please give your level a name.";
    }

    public static string SuccessfulLevelSaveFunc()
    {
        return "Your level was saved!";
    }

    public static string UnsavedLevelChangesFunc()
    {
        return "You have unsaved changes. Do you really want to leave the editor?";
    }

    public static string DeleteLevelConfirmFunc()
    {
        // This text and OverwritingLinesFunc both warn that something will be lost, so a reworded
        // version should keep that warning.
        return "Do you really want to delete this level? This cannot be undone.";
    }

    public static string LinesRequiredFunc()
    {
        return "Your level needs music lines first. Do you want to make them now?";
    }

    public static string OverwritingLinesFunc()
    {
        return "This will remove all of the music lines of your level. Do you want to continue?";
    }

    public static string UnsavedLinesFunc()
    {
        return "Your new music lines are not saved and will be lost. Do you want to leave anyway?";
    }

    public static string SuccessfulLineSaveFunc()
    {
        return "Your music lines were saved!";
    }

    // Uploading
    public static string LevelVerificationFunc()
    {
        // Names both keys; KeyCollectionRequiredFunc and SubmissionConfirmationFunc are the texts
        // for the two outcomes of that run, keys missing or level verified.
        return "Before uploading, you must beat your level from the start and collect both keys. Do you want to start?";
    }

    public static string KeyCollectionRequiredFunc()
    {
        return "You made it to the end, but you must collect both the secret key and the demon key. Try again!";
    }

    public static string SubmissionConfirmationFunc()
    {
        return "Level verified! Do you want to upload your level now?";
    }

    public static string LevelSubmissionFunc()
    {
        // Unlike the texts around it, this one asks nothing and ends in an ellipsis, as a progress
        // notice.
        return "Uploading your level...";
    }

    // Downloaded levels
    public static string PlayWithoutMusicFunc()
    {
        // Asks a yes-or-no question about playing on with no downloaded song.
        return "The song of this level could not be downloaded. Do you want to play without music?";
    }
}
