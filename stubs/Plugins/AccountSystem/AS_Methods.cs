// Stand-in for the account-system add-on's core: hashing and parsing a server's account entry.

using System;
using System.Net;
using System.Security.Cryptography;
using System.Text;

public static class AS_Methods
{
    /// <summary> SHA-256 of the UTF-8 text as 64 upper-case hex digits. </summary>
    public static string Hash(string text)
    {
        return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(text)));
    }

    /// <summary>
    /// Reads one account entry "Name=value&amp;Name=value..." (each value URL-encoded) into an
    /// AS_AccountInfo. customInfo stays null until DeSerializeCustomInfo.
    /// </summary>
    public static AS_AccountInfo ToAccountInfo(string entry)
    {
        AS_AccountInfo accountInfo = new AS_AccountInfo();
        foreach (string pair in entry.Trim().Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            int separator = pair.IndexOf('=');
            string name = WebUtility.UrlDecode(separator < 0 ? pair : pair.Substring(0, separator));
            string value = separator < 0 ? string.Empty : WebUtility.UrlDecode(pair.Substring(separator + 1));
            AS_MySQLFieldMethods.SetFieldValue(accountInfo, name, value);
        }
        return accountInfo;
    }
}
