// Stand-in for the account-system add-on's core: account field access and its server requests.

// Requests (all POST, form fields; replies are plain text, trimmed; any transport or HTTP error
// is reported to the caller as "1", no connection):
//   {hostUrl}/register.php        every field of the account but ID, by its field name; fields
//                                 never set are left out; Password is AS_Methods.Hash of the typed
//                                 password; CustomInfo is the AS_CustomInfo as JSON.
//                                 Reply: "0" registered, "2" bad e-mail, any other text an error.
//   {hostUrl}/login.php           Username, Password (hashed as above).
//                                 Reply: "0:<ID>" success, "2" not activated, "3" bad credentials.
//                                 Success stores CurrentAccountID and CurrentAccountUsername.
//   {hostUrl}/downloadaccount.php ID.
//                                 Reply: the account entry (see AS_Methods.ToAccountInfo), or a
//                                 code: "2" database error, "3" no such account.
//   {hostUrl}/uploadaccount.php   ID and every field but ID and Password, as for register.php.
//                                 Reply: "0" saved, any other text an error.
// ID is the logged-in account (PlayerPrefs CurrentAccountID) when there is one, else the given ID.

using System;
using System.Collections;
using System.Text.Json;
using UnityEngine;

public static class AS_MySQLFieldMethods
{
    private static readonly JsonSerializerOptions customInfoOptions = new JsonSerializerOptions { IncludeFields = true };

    public static string GetFieldValue(AS_AccountInfo accountInfo, string fieldName)
    {
        AS_MySQLField field = accountInfo.fields.Find(f => f.name == fieldName);
        return field == null ? null : field.stringValue;
    }

    public static void SetFieldValue(AS_AccountInfo accountInfo, string fieldName, string value)
    {
        AS_MySQLField field = accountInfo.fields.Find(f => f.name == fieldName);
        if (field == null)
        {
            field = new AS_MySQLField(fieldName, AS_MySQLFieldType.Varchar, false, false, string.Empty);
            accountInfo.fields.Add(field);
        }
        field.stringValue = value;
    }

    /// <summary> Fills customInfo from the JSON in the CustomInfo field (empty: a new one). </summary>
    public static void DeSerializeCustomInfo(AS_AccountInfo accountInfo)
    {
        string json = GetFieldValue(accountInfo, "CustomInfo");
        accountInfo.customInfo = string.IsNullOrEmpty(json) ? null : JsonSerializer.Deserialize<AS_CustomInfo>(json, customInfoOptions);
        if (accountInfo.customInfo == null)
        {
            accountInfo.customInfo = new AS_CustomInfo();
        }
    }

    public static void TryToRegister(AS_AccountInfo accountInfo, Action<string> resultCallback, string hostUrl)
    {
        SerializeCustomInfo(accountInfo);
        WWWForm form = FieldsForm(accountInfo, true);
        AS_CoroutineCaller.Run(Post(hostUrl + "/register.php", form, resultCallback));
    }

    public static void TryToLogin(string username, string password, Action<string> resultCallback, string hostUrl)
    {
        WWWForm form = new WWWForm();
        form.AddField("Username", username ?? string.Empty);
        form.AddField("Password", AS_Methods.Hash(password ?? string.Empty));
        AS_CoroutineCaller.Run(Post(hostUrl + "/login.php", form, reply =>
        {
            string[] parts = reply.Split(':');
            int id;
            if (parts[0] != "0")
            {
                resultCallback(reply);
            }
            else if (parts.Length < 2 || !int.TryParse(parts[1], out id))
            {
                resultCallback("No account ID in the login reply: " + reply);
            }
            else
            {
                PlayerPrefs.SetInt("CurrentAccountID", id);
                PlayerPrefs.SetString("CurrentAccountUsername", username);
                resultCallback("0");
            }
        }));
    }

    public static void TryToDownload(AS_AccountInfo accountInfo, int id, Action<string> resultCallback, string hostUrl)
    {
        WWWForm form = new WWWForm();
        form.AddField("ID", LoggedInID(id));
        AS_CoroutineCaller.Run(Post(hostUrl + "/downloadaccount.php", form, reply =>
        {
            if (!reply.Contains("="))
            {
                resultCallback(reply);
                return;
            }
            foreach (AS_MySQLField field in AS_Methods.ToAccountInfo(reply).fields)
            {
                if (field.name != "Password")
                {
                    SetFieldValue(accountInfo, field.name, field.stringValue);
                }
            }
            DeSerializeCustomInfo(accountInfo);
            resultCallback("0");
        }));
    }

    public static void TryToUpload(AS_AccountInfo accountInfo, int id, Action<string> resultCallback, string hostUrl)
    {
        SerializeCustomInfo(accountInfo);
        WWWForm form = FieldsForm(accountInfo, false);
        form.AddField("ID", LoggedInID(id));
        AS_CoroutineCaller.Run(Post(hostUrl + "/uploadaccount.php", form, resultCallback));
    }

    private static int LoggedInID(int id)
    {
        return PlayerPrefs.HasKey("CurrentAccountID") ? PlayerPrefs.GetInt("CurrentAccountID") : id;
    }

    private static void SerializeCustomInfo(AS_AccountInfo accountInfo)
    {
        if (accountInfo.customInfo != null)
        {
            SetFieldValue(accountInfo, "CustomInfo", JsonSerializer.Serialize(accountInfo.customInfo, customInfoOptions));
        }
    }

    private static WWWForm FieldsForm(AS_AccountInfo accountInfo, bool withPassword)
    {
        WWWForm form = new WWWForm();
        foreach (AS_MySQLField field in accountInfo.fields)
        {
            if (field.name == "ID" || field.stringValue == null)
            {
                continue;
            }
            if (field.name == "Password")
            {
                if (withPassword)
                {
                    form.AddField(field.name, AS_Methods.Hash(field.stringValue));
                }
                continue;
            }
            form.AddField(field.name, field.stringValue);
        }
        return form;
    }

    private static IEnumerator Post(string url, WWWForm form, Action<string> onReply)
    {
        WWW www = new WWW(url, form);
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.Log("Account request " + url + " failed: " + www.error);
            onReply("1");
            yield break;
        }
        onReply(www.text == null ? string.Empty : www.text.Trim());
    }
}
