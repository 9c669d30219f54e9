// The account commands (J15-J17) that a button press can't express: waiting for the activation mail, opening the
// link in it, and choosing a row of the user search results.
using System;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

namespace Player
{
    public partial class Session
    {
        private static readonly HttpClient web = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

        partial void AddAccountCommands()
        {
            // Only resend and openuser run through Report; activate prints its result straight to
            // output and reports nothing else.
            Add("resend", "press the activation menu's resend button and wait (up to 10 s) until the mail is sent", a => Report(ResendActivationMail));
            Add("activate", "email: open the activation link of the last mail sent to that address", a => OpenActivationLink(a[0]));
            Add("openuser", "name: open the mini-profile from that user's search result row", a => Report(() => OpenUser(a[0])));
        }

        private void ResendActivationMail()
        {
            ActivationEmailMenu menu = Find<ActivationEmailMenu>();
            // A missing menu and a hidden button give the same error. activeInHierarchy is also
            // false when any parent object is inactive.
            if (menu == null || !menu.resendButton.gameObject.activeInHierarchy)
            {
                throw new InvalidOperationException("no resend button on the screen");
            }
            menu.ResendActivationEmail();
            // EmailSystem sends on the wall clock; its result comes in a later frame, which opens the dialog.
            DateTime end = DateTime.UtcNow.AddSeconds(10);
            // Runs one frame about every 20 ms of real time until a scene named DialogBox is
            // loaded. After 10 seconds the loop ends and the method returns without throwing.
            while (!EngineHost.LoadedScenes().Contains("DialogBox") && DateTime.UtcNow < end)
            {
                EngineHost.RunFrames(1);
                Thread.Sleep(20);
            }
        }

        private void OpenActivationLink(string email)
        {
            // The address is escaped for the query string, so "a+b@x" is sent as "a%2Bb%40x" and
            // its plus sign is not read as a space.
            HttpResponseMessage mail = web.GetAsync("http://www.levelhub.example/mail/last?to=" + Uri.EscapeDataString(email)).Result;
            string body = mail.Content.ReadAsStringAsync().Result;
            // Takes the first verify link in the body: digits after id= and lowercase hex after
            // hash=. A hash in uppercase hex would not match.
            Match link = Regex.Match(body, @"http://www\.game\.example/verify\.php\?id=\d+&hash=[0-9a-f]+");
            // The body is searched before the status is checked. A failed request and a body
            // without a link both print the same message and throw nothing.
            if (!mail.IsSuccessStatusCode || !link.Success)
            {
                output.WriteLine($"no activation mail for {email}");
                return;
            }
            output.WriteLine($"mail to {email}: {link.Value}");
            // A second blocking GET fetches the verify page itself and prints its trimmed text.
            output.WriteLine($"page: {web.GetStringAsync(link.Value).Result.Trim()}");
        }

        private void OpenUser(string name)
        {
            // Scans every scene object for a SearchResultUser with a Text, including inactive
            // children, whose whole text equals the name exactly. The first such row in
            // SceneObjects order wins.
            SearchResultUser row = EngineHost.SceneObjects().Select(g => g.GetComponent<SearchResultUser>())
                .FirstOrDefault(r => r != null && r.gameObject.GetComponentsInChildren<Text>(true).Any(t => t.text == name))
                ?? throw new InvalidOperationException($"no search result row of {name}");
            row.OpenMiniProfile();
        }
    }
}
