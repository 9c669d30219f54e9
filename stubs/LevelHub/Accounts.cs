// Stand-in for the game's web server: the account pages (register, login, download/upload, uniqueness, user search, activation), kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace LevelHub
{
    public class Accounts
    {
        // The fields that ServerManager registers, in its order.
        public static readonly string[] FieldNames =
        {
            "ID", "Username", "Password", "Email", "TwitterLink", "YouTubeLink", "TwitchLink", "InstagramLink", "EXP", "SecretKeys",
            "DemonKeys", "CharactersUnlocked", "GhostLevelsCompleted", "TrophiesObtained", "LevelsFeatured", "LevelsInSpotlight",
            "IsActivated", "IsBanned", "CustomInfo"
        };

        // Kept by the server: an upload never changes them.
        private static readonly string[] ServerFields = { "ID", "Password", "IsActivated", "IsBanned", "LevelsFeatured", "LevelsInSpotlight" };

        private readonly List<Dictionary<string, string>> accounts = new List<Dictionary<string, string>>();
        private readonly object sync = new object();
        private readonly MailServer mail;

        public Accounts(MailServer mail)
        {
            this.mail = mail;
        }

        // Fields: every field but ID. Reply: 0 registered, 2 bad e-mail, other text an error.
        public string Register(Dictionary<string, string> form)
        {
            lock (sync)
            {
                string username = form.Field("Username").Trim();
                string email = form.Field("Email").Trim();
                int at = email.IndexOf('@');
                if (at < 1 || email.IndexOf('.', at) < 0 || Find("Email", email).Any())
                {
                    return "2";
                }
                if (username.Length == 0 || Find("Username", username).Any())
                {
                    return "Username already taken";
                }
                Dictionary<string, string> account = new Dictionary<string, string>();
                foreach (string name in FieldNames)
                {
                    account[name] = form.Field(name);
                }
                account["ID"] = (accounts.Count + 1).ToString();
                account["Username"] = username;
                account["Email"] = email;
                account["IsActivated"] = "0";
                account["IsBanned"] = "0";
                account["LevelsFeatured"] = "0";
                account["LevelsInSpotlight"] = "0";
                accounts.Add(account);
                return "0";
            }
        }

        // Username, Password (hashed). Reply: 0:<ID>, 2 not activated, 3 bad credentials.
        public string Login(Dictionary<string, string> form)
        {
            lock (sync)
            {
                Dictionary<string, string> account = Find("Username", form.Field("Username").Trim()).FirstOrDefault();
                if (account == null || !string.Equals(account["Password"], form.Field("Password"), StringComparison.OrdinalIgnoreCase))
                {
                    return "3";
                }
                return account["IsActivated"] == "1" ? "0:" + account["ID"] : "2";
            }
        }

        // ID. Reply: the account entry, or 3 no such account.
        public string Download(Dictionary<string, string> form)
        {
            lock (sync)
            {
                Dictionary<string, string> account = ByID(form.Field("ID"));
                return account == null ? "3" : Entry(account);
            }
        }

        // ID and the fields the client knows. Reply: 0 saved.
        public string Upload(Dictionary<string, string> form)
        {
            lock (sync)
            {
                Dictionary<string, string> account = ByID(form.Field("ID"));
                if (account == null)
                {
                    return "No account with ID " + form.Field("ID");
                }
                foreach (string name in FieldNames)
                {
                    if (form.ContainsKey(name) && !ServerFields.Contains(name))
                    {
                        account[name] = form[name];
                    }
                }
                return "0";
            }
        }

        // fieldNameToCheck, fieldValueToMatch, fieldNameToReturn. Reply: the matches' values joined by |; empty = unique.
        public string Similar(Dictionary<string, string> form)
        {
            lock (sync)
            {
                string returned = form.Field("fieldNameToReturn");
                return string.Join("|", Find(form.Field("fieldNameToCheck"), form.Field("fieldValueToMatch").Trim()).Select(a => a.GetValueOrDefault(returned, string.Empty)));
            }
        }

        // Username, Email. Reply: success:<ID>, or failure.
        public string ResendVerify(Dictionary<string, string> form)
        {
            lock (sync)
            {
                Dictionary<string, string> account = Find("Username", form.Field("Username").Trim())
                    .FirstOrDefault(a => string.Equals(a["Email"], form.Field("Email").Trim(), StringComparison.OrdinalIgnoreCase));
                return account == null ? "failure" : "success:" + account["ID"];
            }
        }

        // fieldNameToCheck ID (exact) or Username (starting with the text, any case). Reply: entries joined by |.
        public string Search(Dictionary<string, string> form)
        {
            lock (sync)
            {
                string value = form.Field("fieldValueToMatch").Trim();
                IEnumerable<Dictionary<string, string>> found = form.Field("fieldNameToCheck") == "ID"
                    ? accounts.Where(a => a["ID"] == value)
                    : accounts.Where(a => value.Length > 0 && a["Username"].StartsWith(value, StringComparison.OrdinalIgnoreCase));
                return string.Join("|", found.Select(Entry));
            }
        }

        // The activation link: id and hash. The hash is made by the client and never stored, so only a link that was mailed to the account counts.
        public string Verify(Dictionary<string, string> form)
        {
            lock (sync)
            {
                Dictionary<string, string> account = ByID(form.Field("id"));
                if (account == null)
                {
                    return "No account with ID " + form.Field("id");
                }
                if (!mail.Bodies(account["Email"]).Any(body => Regex.Matches(body, @"verify\.php\?id=(\d+)&hash=(\w+)")
                    .Any(link => link.Groups[1].Value == account["ID"] && link.Groups[2].Value == form.Field("hash"))))
                {
                    return "Invalid activation link";
                }
                account["IsActivated"] = "1";
                return "Account activated";
            }
        }

        internal void AddLevelFeatured(string username)
        {
            lock (sync)
            {
                foreach (Dictionary<string, string> account in Find("Username", username))
                {
                    int count;
                    int.TryParse(account["LevelsFeatured"], out count);
                    account["LevelsFeatured"] = (count + 1).ToString();
                }
            }
        }

        private IEnumerable<Dictionary<string, string>> Find(string field, string value)
        {
            return accounts.Where(a => a.ContainsKey(field) && string.Equals(a[field], value, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        private Dictionary<string, string> ByID(string id)
        {
            return accounts.FirstOrDefault(a => a["ID"] == id.Trim());
        }

        // Name=value&... with both escaped, without the password.
        private static string Entry(Dictionary<string, string> account)
        {
            return string.Join("&", FieldNames.Where(n => n != "Password").Select(n => Uri.EscapeDataString(n) + "=" + Uri.EscapeDataString(account[n] ?? string.Empty)));
        }
    }
}
