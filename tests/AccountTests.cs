/*
 * Drives the game end to end against a LevelHub server started inside the test process.
 * LevelHubRun builds and starts that server with port 0 for web and mail. It hands out PlayerRun
 * objects whose settings point the game's proxy and mail at it, and it supplies the click-and-type
 * scripts for registering and logging in. Each test creates its own hub with a using declaration
 * and runs one or more players through scripted commands. It then checks the text each run prints
 * and the values the game saved.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using LevelHub;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Tests
{
    // LevelHub started in this process on free loopback ports, and players whose game points at it.
    public sealed class LevelHubRun : IDisposable
    {
        private readonly WebApplication app;

        public LevelHubRun()
        {
            // Each hub gets its own new temporary directory, so the certificate path handed to the
            // server never collides with another hub's.
            string cert = Path.Combine(Directory.CreateTempSubdirectory("levelhub-").FullName, "smtp.pem");
            // Port 0 for both the web and the mail listener lets the OS pick free ports, so hubs
            // in parallel tests don't clash; the real addresses are only known once the app has
            // started.
            app = LevelHubServer.Build(new[] { "--urls", "http://127.0.0.1:0", "--smtp-port", "0", "--cert-file", cert });
            // Started synchronously because a constructor cannot await; Url and Player both depend
            // on the app already being up.
            app.StartAsync().GetAwaiter().GetResult();
        }

        public string Url => app.Urls.First();

        public PlayerRun Player()
        {
            // Taken from the app's own service container, so the port and certificate given to the
            // game belong to the mail server running inside this hub.
            MailServer mail = app.Services.GetRequiredService<MailServer>();
            // Proxy is what sends the game's web requests to this hub; a PlayerRun made without
            // it, as in the login test, reaches no server.
            var player = new PlayerRun { Proxy = Url };
            player.Settings["GAME_SMTP_HOST"] = "127.0.0.1";
            player.Settings["GAME_SMTP_PORT"] = mail.Port.ToString();
            player.Settings["SSL_CERT_FILE"] = mail.CertificatePath;
            return player;
        }

        /// <summary>
        /// Called by each test's using declaration, so the server stops even when an assertion
        /// fails midway.
        /// </summary>
        public void Dispose()
        {
            app.StopAsync().GetAwaiter().GetResult();
        }

        // From the main menu: register (terms accepted), get the activation mail, open its link and log in.
        public static string[] NewAccount(string name, string password, string email)
        {
            // The first AttemptToLogin is meant to fail as not activated: ConfirmChoice accepts
            // the offer, resend sends the mail, activate opens its link, and only the second
            // AttemptToLogin succeeds. A change in the game's dialog order needs these steps
            // changed with it.
            return new[]
            {
                "click PlayerProfile.OpenProfile", "click CheckRegister.OpenRegisterPage", "click CheckRegister.AcceptTerms",
                "type RegisterUsername " + name, "type RegisterPassword " + password, "type RegisterPasswordConfirm " + password,
                "type RegisterEmail " + email, "click CheckRegister.AttemptToRegister", "click UIDialogBox.AcknowledgeMessage",
                "type LoginUsername " + name, "type LoginPassword " + password, "click CheckRegister.AttemptToLogin",
                "click UIDialogBox.ConfirmChoice", "type ActivationEmail " + email, "resend", "click UIDialogBox.AcknowledgeMessage",
                "activate " + email, "click CheckRegister.AttemptToLogin",
            };
        }

        // From the main menu, with an activated account.
        public static string[] LogIn(string name, string password)
        {
            // Unlike NewAccount it opens the login page directly, so it needs an account that
            // already exists and is activated on this hub.
            return new[]
            {
                "click PlayerProfile.OpenProfile", "click CheckRegister.OpenLoginPage",
                "type LoginUsername " + name, "type LoginPassword " + password, "click CheckRegister.AttemptToLogin",
            };
        }
    }

    public class AccountTests
    {
        /// <summary>
        /// Joins a prepared script with extra steps; unlike the With in CommunityTests it appends
        /// no quit, so every caller ends its steps with quit itself.
        /// </summary>
        private static string[] With(string[] first, params string[] then)
        {
            return first.Concat(then).ToArray();
        }

        [Fact]
        public void J15_RegisterActivateFromTheMailLogInAndLogOut()
        {
            using var hub = new LevelHubRun();
            // One run covers the whole account flow and then logs out, so both the saved login
            // values and their removal appear in the same output.
            string output = hub.Player().Run(With(LevelHubRun.NewAccount("alice", "secret123", "alice@example.com"),
                "click CheckRegister.LogoutPage", "click CheckRegister.Logout", "quit"));
            Assert.Contains("UsernameMessage: Name accepted!", output);
            Assert.Contains("Message: Your account was created!", output);
            Assert.Contains("Message: Your account is not activated yet.", output);
            Assert.Contains("Message: The activation email was sent.", output);
            // Id 1 because alice is the first account on this fresh hub; the hash is checked only
            // for its shape, 32 lowercase hex characters.
            Assert.Matches(@"mail to alice@example.com: http://www.game.example/verify.php\?id=1&hash=[0-9a-f]{32}", output);
            Assert.Contains("page: Account activated", output);
            Assert.Contains("ProfileScreen/Username: alice", output);
            Assert.Contains("saved AccountState = 1", output);
            Assert.Contains("saved CurrentAccountID = 1", output);
            Assert.Contains("saved CurrentAccountUsername = alice", output);
            Assert.Contains("saved AccountState = 0", output);
            Assert.Contains("deleted CurrentAccountID", output);
            Assert.Contains("deleted CurrentAccountUsername", output);
            // The real id with a made-up hash must be refused by the hub's verify page, even
            // though the account is already active.
            Assert.Equal("Invalid activation link", new HttpClient().GetStringAsync(hub.Url + "/verify.php?id=1&hash=nothashatall").Result);

            // A second player tries a 3-character password, below the 8 to 20 range, so the
            // register button must never open.
            output = hub.Player().Run("click PlayerProfile.OpenProfile", "click CheckRegister.OpenRegisterPage", "click CheckRegister.AcceptTerms",
                "type RegisterUsername bobby", "type RegisterPassword abc", "type RegisterPasswordConfirm abc", "type RegisterEmail bob@example.com", "quit");
            Assert.Contains("PasswordMessage: Password must be 8 to 20 characters", output);
            Assert.DoesNotContain("opened: RegisterButton", output);
        }

        [Fact]
        public void J16_ProfileFiguresSocialLinkSaveAndLoadOnAnotherDevice()
        {
            using var hub = new LevelHubRun();
            PlayerRun first = hub.Player();
            // Seeded before the run, so the profile shows figures derived from local progress,
            // such as 1 secret key from Unlock8.
            first.SaveInts(new { Unlock8 = 1, Level1Percentage = 100 });
            string output = first.Run(With(LevelHubRun.NewAccount("alice", "secret123", "alice@example.com"),
                "click CheckRegister.SetupSocialMedias", "type TwitterInput alice_runs", "drop YouTubeLinkType 2", "type YouTubeInput AlicePlays",
                "click CheckRegister.BackFromSocialMediasPage", "click PlayerProfile.SaveAccountInfo", "quit"));
            Assert.Contains("ProfileScreen/SecretKeys: 1", output);
            Assert.Contains("ProfileScreen/EXP: 2", output);
            Assert.Contains("saved UserTwitter = https://www.twitter.com/alice_runs", output);
            Assert.Contains("saved UserYoutube = https://www.youtube.com/channel/AlicePlays", output);
            Assert.DoesNotContain("engine error", output);

            // A fresh player stands for another device: it holds none of the seeded values until
            // LoadAccountInfo brings them from the hub.
            output = hub.Player().Run(With(LevelHubRun.LogIn("alice", "secret123"), "click MainMenuButtonScript.rateButton",
                "click PlayerProfile.LoadAccountInfo", "prefs UserTwitter Unlock8 Unlock1 Level1Percentage SecretKeysUnlocked", "quit"));
            // Each expected line ends in a newline so a value is matched whole; Unlock8 = 1 would
            // otherwise also match Unlock8 = 12.
            Assert.Contains("UserTwitter = https://www.twitter.com/alice_runs\n", output);
            Assert.Contains("Unlock8 = 1\n", output);
            Assert.Contains("Unlock1 = 1\n", output);
            Assert.Contains("Level1Percentage = 100\n", output);
            Assert.Contains("SecretKeysUnlocked = 1\n", output);
        }

        [Fact]
        public void J17_SearchUsersByNameOrIdAndOpenAMiniProfileWithTheirLevels()
        {
            using var hub = new LevelHubRun();
            hub.Player().Run(With(LevelHubRun.NewAccount("alice", "secret123", "alice@example.com"), "click CheckRegister.SetupSocialMedias",
                "type TwitterInput alice_runs", "click CheckRegister.BackFromSocialMediasPage", "click PlayerProfile.SaveAccountInfo", "quit"));
            // alfred is the second account on this hub and so gets ID 2, which the later search by
            // ID relies on.
            hub.Player().Run(With(LevelHubRun.NewAccount("alfred", "secret456", "alfred@example.com"), "quit"));
            // The query al matches both names, so the first search lists alfred as well as alice.
            string output = hub.Player().Run("click MainMenuButtonScript.CustomizeAll", "click CustomizeMainMenu.LevelEditor", "click UIMainMenu.SearchButton",
                "type SearchInput al", "click SearchMainMenu.SearchAccounts", "openuser alice", "click MiniProfile.GoToTwitterPage", "click MiniProfile.GetUserLevels",
                "click SearchMainMenu.BackToSearchMenu", "type SearchInput 2", "click SearchMainMenu.SearchAccounts", "quit");
            Assert.Contains("UserResult(Clone)/Username: alfred", output);
            Assert.Contains("MiniProfile/ProfileContents/Username: alice", output);
            Assert.Contains("MiniProfile/ProfileContents/ID: ID: 1", output);
            Assert.Contains("MiniProfile/UserLevels/Page: 1 / 1", output);
            Assert.Contains("open URL https://www.twitter.com/alice_runs", output);
            // Only the output after the last time the search menu closed is kept, so the checks
            // below see the results of the search by ID alone.
            string byId = output.Substring(output.LastIndexOf("closed: SearchMenu"));
            Assert.Contains("Username: alfred", byId);
            Assert.DoesNotContain("Username: alice", byId);
        }

        [Fact]
        public void Register_RefusesATakenNameAndATakenEmail()
        {
            using var hub = new LevelHubRun();
            hub.Player().Run(With(LevelHubRun.NewAccount("alice", "secret123", "alice@example.com"), "quit"));
            // ALICE differs from the taken name only in case and is still expected to be refused,
            // as is the reused email.
            string output = hub.Player().Run("click PlayerProfile.OpenProfile", "click CheckRegister.OpenRegisterPage", "click CheckRegister.AcceptTerms",
                "type RegisterUsername ALICE", "type RegisterEmail alice@example.com", "quit");
            Assert.Contains("UsernameMessage: Name is taken!", output);
            Assert.Contains("EmailMessage: Email already used!", output);
            Assert.DoesNotContain("opened: RegisterButton", output);
        }

        [Fact]
        public void Login_AWrongPasswordAndNoServerGetTheirMessages()
        {
            using var hub = new LevelHubRun();
            hub.Player().Run(With(LevelHubRun.NewAccount("alice", "secret123", "alice@example.com"), "quit"));
            // One wrong character in the password; the failed login must not save any account
            // state.
            string output = hub.Player().Run(With(LevelHubRun.LogIn("alice", "secret124"), "quit"));
            Assert.Contains("Message: The username or password is incorrect.", output);
            Assert.DoesNotContain("saved AccountState", output);

            // A player not made by hub.Player() gets none of the hub settings, so the game has no
            // server to reach.
            output = new PlayerRun().Run(With(LevelHubRun.LogIn("alice", "secret123"), "quit"));
            Assert.Contains("Message: Could not connect to the server.", output);
            Assert.DoesNotContain("saved AccountState", output);
        }

        [Fact]
        public void Merge_KeepsTheBetterOfEachKindAndRecountsTheCounters()
        {
            using var hub = new LevelHubRun();
            PlayerRun first = hub.Player();
            // Two devices with conflicting progress: the first has Unlock8, wave best 12 and 80
            // percent, and the second has Unlock12, wave best 3 and 100 percent.
            first.SaveInts(new { Unlock8 = 1, Level7wavebest = 12, Level1Percentage = 80 });
            first.Run(With(LevelHubRun.NewAccount("alice", "secret123", "alice@example.com"), "click PlayerProfile.SaveAccountInfo", "quit"));

            PlayerRun second = hub.Player();
            second.SaveInts(new { Unlock12 = 1, Level7wavebest = 3, Level1Percentage = 100 });
            string output = second.Run(With(LevelHubRun.LogIn("alice", "secret123"), "click PlayerProfile.LoadAccountInfo",
                "prefs Unlock8 Unlock12 Level7wavebest Level7wave2 Level1Percentage SecretKeysUnlocked Level", "quit"));
            // After loading, the unlocks from both devices are kept and each score is the higher
            // one (12 and 100). The key counter is recounted from the merged unlocks, giving 2
            // rather than either device's 1.
            Assert.Contains("Unlock8 = 1\n", output);
            Assert.Contains("Unlock12 = 1\n", output);
            Assert.Contains("Level7wavebest = 12\n", output);
            Assert.Contains("Level7wave2 = 1\n", output);
            Assert.Contains("Level1Percentage = 100\n", output);
            Assert.Contains("SecretKeysUnlocked = 2\n", output);
            Assert.Contains("Level = 2\n", output);
            Assert.Contains("ProfileScreen/SecretKeys: 2", output);
        }
    }
}
