/*
 * Exercises the level community features end to end: making, verifying and uploading a level,
 * searching with filters and quick lists, featuring, loving, downloading and playing. Scripts are
 * built from shared command arrays joined by With, which ends each one with quit. Some state is
 * seeded directly on the hub with Post, which bypasses the game. The first level uploaded on a
 * fresh hub gets ID 1, which later steps rely on. Assertions read the printed output of a run,
 * often cut down to the part before or after a given line.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    public class CommunityTests
    {
        private static readonly string[] ToEditorMenu = { "click MainMenuButtonScript.CustomizeAll", "click CustomizeMainMenu.LevelEditor" };

        private static readonly string[] Verify = { "click UIPreEditor.DisplayLevelVerificationPrompt", "click UIDialogBox.ConfirmChoice", "run 9" };

        // A new level with a spike overhead (a run passes under it, a jump hits it) and music lines tapped at 0, 3, 5 and 7 s.
        private static readonly string[] NewLevel = ToEditorMenu.Concat(new[] { "click UIMainMenu.CreateLevel", "click UIMainMenu.AcceptDisclaimer",
            "type NameField Spike Run", "type DescriptionField Jump late", "click UIPreEditor.ChooseRating 2", "click UIPreEditor.CreateNewLevel",
            "choose 1", "place 11.3 2.1", "obstacles" }).ToArray();

        private static readonly string[] Lines = { "click UIMusicSelection.StartGeneratingMusicLines", "run 1", "tap", "run 1", "tap", "run 1", "tap",
            "click LevelController.SaveMusicLines", "click UIDialogBox.AcknowledgeMessage" };

        /// <summary>
        /// Used by players other than the creator: searches spike from the editor menu and opens
        /// Spike Run from the results.
        /// </summary>
        private static readonly string[] OpenSpikeRun = ToEditorMenu.Concat(new[] { "click UIMainMenu.SearchButton", "type SearchInput spike",
            "click SearchMainMenu.SearchLevels", "levels", "row Spike Run", "row Spike Run" }).ToArray();

        /// <summary>
        /// Flattens the parts in order and always appends quit, so callers never add it themselves.
        /// </summary>
        private static string[] With(params IEnumerable<string>[] parts)
        {
            return parts.SelectMany(p => p).Append("quit").ToArray();
        }

        /// <summary>
        /// Posts a form directly to the hub that the player's Proxy points at, skipping the game,
        /// and returns the response body. TrimEnd stops a trailing slash in Proxy from doubling up
        /// with page. With no fields an empty form is sent, as in the operator feature calls, whose
        /// id is in the query string.
        /// </summary>
        private static string Post(PlayerRun player, string page, params (string key, string value)[] fields)
        {
            using var web = new HttpClient();
            var form = new FormUrlEncodedContent(fields.Select(f => new KeyValuePair<string, string>(f.key, f.value)));
            return web.PostAsync(player.Proxy.TrimEnd('/') + page, form).Result.Content.ReadAsStringAsync().Result;
        }

        /// <summary>
        /// On a fresh hub this first upload gets level ID 1, which J27 then uses to feature it.
        /// </summary>
        private static void Upload(LevelHubRun hub)
        {
            string output = hub.Player().Run(With(LevelHubRun.NewAccount("alice", "secret123", "alice@example.com"), NewLevel, Lines, Verify,
                new[] { "click UIDialogBox.ConfirmChoice" }));
            Assert.Contains("Message: Your level was uploaded! Its level ID is 1.", output);
        }

        /// <summary>
        /// Keeps only the printed result rows, the lines starting with row, in output order.
        /// </summary>
        private static string[] Rows(string output)
        {
            return output.Split('\n').Where(l => l.StartsWith("row ")).ToArray();
        }

        [Fact]
        public void J25_VerificationRefusesWithoutLoginNameOrLinesThenABeatenLevelIsUploadedAndUpdated()
        {
            using var hub = new LevelHubRun();
            // There is no account yet, so the verification prompt is refused before any check of
            // the name or music lines.
            string output = hub.Player().Run(With(NewLevel, new[] { "click UIPreEditor.DisplayLevelVerificationPrompt" }));
            Assert.Contains("Message: You need to be logged in to an account to upload a level.", output);

            PlayerRun alice = hub.Player();
            // The name is cleared and refused, retyped, and then the missing music lines are
            // offered; ConfirmChoice there already starts generating them, which is why Lines
            // skips its first step. Verify then runs twice, each time followed by an upload, so
            // the same level is uploaded and then updated.
            output = alice.Run(With(LevelHubRun.NewAccount("alice", "secret123", "alice@example.com"), NewLevel,
                new[] { "click UIPreEditor.DisplaySaveMenu", "type NameField", "click UIPreEditor.DisplayLevelVerificationPrompt", "click UIDialogBox.AcknowledgeMessage",
                    "type NameField Spike Run", "click UIPreEditor.DisplayLevelVerificationPrompt", "click UIDialogBox.ConfirmChoice" }, Lines.Skip(1), Verify, new[] { "click UIDialogBox.ConfirmChoice", "click UIDialogBox.AcknowledgeMessage" },
                Verify, new[] { "click UIDialogBox.ConfirmChoice" }));
            Assert.Contains("Message: Please give your level a name.", output);
            Assert.Contains("Message: Your level needs music lines first. Do you want to make them now?", output);
            Assert.Contains("Message: Before uploading, you must beat your level from the start and collect both keys. Do you want to start?", output);
            Assert.Contains("Message: Level verified! Do you want to upload your level now?", output);
            // Both uploads report ID 1, so the second replaces the level rather than adding a new
            // one.
            Assert.Equal(2, Regex.Matches(output, "Message: Your level was uploaded! Its level ID is 1.").Count);
            // The entry comes back as fields separated by asterisks, starting with ID, creator,
            // name, description and rating; field 12 is expected to read 2 after the second
            // upload.
            string[] entry = Post(alice, "/tbtlwjcgnewgetlevels.php", ("fieldNameToCheck", "ID"), ("fieldValueToMatch", "1")).Split('*');
            Assert.Equal(new[] { "1", "alice", "Spike Run", "Jump late", "2" }, entry.Take(5));
            Assert.Equal("2", entry[12]);
            Assert.DoesNotContain("engine error", output);
        }

        [Fact]
        public void J26_SearchByNameOrIdWithFiltersQuickListsAndTheFeaturedListWithItsBadge()
        {
            using var hub = new LevelHubRun();
            PlayerRun player = hub.Player();
            // Added directly on the hub in this order, so they get IDs 1, 2 and 3; length codes 0,
            // 1 and 2 appear in the rows as Mini, Short and Normal.
            foreach (var (name, rating, length) in new[] { ("Spike Run", "2", "0"), ("Sky Hop", "4", "1"), ("Spike Maze", "4", "2") })
            {
                Post(player, "/pgrssabcaddlevel.php", ("usernameField", "alice"), ("nameField", name), ("descriptionField", "d"), ("ratingField", rating),
                    ("lengthField", length), ("levelDataField", "x"), ("songNameField", "Original Song 1"), ("dateField", ""));
            }
            // Level 2 is downloaded three times and level 3 once; then level 3 is loved twice and
            // level 1 once.
            foreach (string id in new[] { "2", "2", "2", "3" })
            {
                Post(player, "/uudgapilnewdownloadlevel.php", ("ID", id));
            }
            foreach (string id in new[] { "3", "3", "1" })
            {
                Post(player, "/rzpzounelikelevel.php", ("ID", id));
            }
            Post(player, "/operator/feature?id=1");
            string output = player.Run(With(ToEditorMenu, new[] { "shows NewFeaturedIcon", "click UIMainMenu.SearchButton", "type SearchInput spike", "click SearchMainMenu.SearchLevels", "levels",
                "click SearchMainMenu.BackToSearchMenu", "type SearchInput 2", "click SearchMainMenu.SearchLevels", "levels",
                "click SearchMainMenu.QuickSearchLevels 0", "levels", "click SearchMainMenu.QuickSearchLevels 1", "levels", "click SearchMainMenu.QuickSearchLevels 2", "levels" }));
            string[] rows = Rows(output);
            // Twelve rows: two for spike, one for the search by ID 2 (Sky Hop), and three for each
            // of the three quick lists.
            Assert.Equal(12, rows.Length);
            // Row fields are name, creator, length, song, downloads, loves and version: Spike Maze
            // has 1 download and 2 loves, and Sky Hop has 3 and 0.
            Assert.StartsWith("row Spike Maze | alice | Normal | Original Song 1 | 1 | 2 | Version #1", rows[0]);
            Assert.StartsWith("row Spike Run | alice | Mini", rows[1]);
            Assert.StartsWith("row Sky Hop | alice | Short | Original Song 1 | 3 | 0", rows[2]);
            // The orders expected for quick lists 0 and 1 match the seeded downloads (3, 1, 0) and
            // loves (2, 1, 0).
            Assert.Equal(new[] { "Sky Hop", "Spike Maze", "Spike Run", "Spike Maze", "Spike Run", "Sky Hop", "Sky Hop", "Spike Maze", "Spike Run" },
                rows.Skip(3).Select(r => r.Split(" | ")[0].Substring(4)));
            // With only level 1 featured, the badge is expected not to show on this visit.
            Assert.Contains("NewFeaturedIcon does not show", output);

            Post(player, "/operator/feature?id=3");
            // After level 3 is featured, the badge must show both after CustomizeAll and after
            // LevelEditor; once the featured list has been opened, a later run no longer shows it.
            output = player.Run(With(ToEditorMenu.Take(1), new[] { "shows NewFeaturedIcon" }, ToEditorMenu.Skip(1), new[] { "shows NewFeaturedIcon",
                "click UIMainMenu.FeaturedButton", "click FeaturedMainMenu.RightButton" }));
            Assert.Equal(2, Regex.Matches(output, "NewFeaturedIcon shows").Count);
            // The featured list holds levels 1 and 3: Spike Run first, and Spike Maze after
            // RightButton.
            Assert.Contains("featuredcanvas(Clone)/Featured1/Contents/Name: Spike Run", output);
            Assert.Contains("featuredcanvas(Clone)/Featured2/Contents/Name: Spike Maze", output);
            Assert.Contains("NewFeaturedIcon does not show", player.Run(With(ToEditorMenu, new[] { "shows NewFeaturedIcon" })));
        }

        [Fact]
        public void SearchFilters_NarrowByDifficultyAndByLengthAndCombineBoth()
        {
            using var hub = new LevelHubRun();
            PlayerRun player = hub.Player();
            foreach (var (name, rating, length) in new[] { ("Run A", "0", "0"), ("Run B", "4", "0"), ("Run C", "4", "3"), ("Run D", "1", "3") })
            {
                // name[4] is the letter after the word Run and its space, so Run A to Run D get
                // days 1 to 4 of the same month, with A the oldest.
                Post(player, "/pgrssabcaddlevel.php", ("usernameField", "alice"), ("nameField", name), ("descriptionField", "d"), ("ratingField", rating),
                    ("lengthField", length), ("levelDataField", "x"), ("songNameField", "Original Song 1"), ("dateField", "2024-01-0" + (name[4] - 'A' + 1)));
            }
            string[] search = { "click SearchMainMenu.BackToSearchMenu", "type SearchInput run" };
            // Each search goes back, retypes run and picks filters. The easy ghost gives the
            // rating-4 levels C then B, and Mini gives the length-0 levels B then A. The easy
            // ghost with Long gives only C, and the easy and normal faces give D then A. Within
            // each result, the later date comes first.
            string output = player.Run(With(ToEditorMenu, new[] { "click UIMainMenu.SearchButton" }, search,
                new[] { "click SearchMainMenu.EasyGhostSelected", "click SearchMainMenu.SearchLevels", "levels" }, search,
                new[] { "click SearchMainMenu.MiniSelected", "click SearchMainMenu.SearchLevels", "levels" }, search,
                new[] { "click SearchMainMenu.EasyGhostSelected", "click SearchMainMenu.LongSelected", "click SearchMainMenu.SearchLevels", "levels" }, search,
                new[] { "click SearchMainMenu.EasyFaceSelected", "click SearchMainMenu.NormalFaceSelected", "click SearchMainMenu.SearchLevels", "levels" }));
            Assert.Equal(new[] { "Run C", "Run B", "Run B", "Run A", "Run C", "Run D", "Run A" }, Rows(output).Select(r => r.Split(" | ")[0].Substring(4)));
        }

        [Fact]
        public void J27_AFoundLevelIsLovedDownloadedPlayedFailedFinishedAndListedAsRecent()
        {
            using var hub = new LevelHubRun();
            Upload(hub);
            PlayerRun bob = hub.Player();
            Post(bob, "/operator/feature?id=1");
            // Bob loves the level twice and then plays it: the Space key makes the runner jump
            // into the overhead spike, which costs an attempt, and the later runs finish the
            // level.
            string output = bob.Run(With(OpenSpikeRun, new[] { "click LevelProfile.LoveLevel", "click LevelProfile.LoveLevel", "click LevelProfile.PlayDownloadedLevel",
                "run 1", "runner", "key Space 0.1", "run 1", "run 7", "runner", "run 12", "prefs Level SecretKeysUnlocked SecretDemonKeysUnlocked TrophiesObtained",
                "click DownloadedLevelCompleteScript.BackToProfileButton" }, ToEditorMenu, new[] { "click UIMainMenu.SearchButton", "click SearchMainMenu.CloseLevelProfile", "levels" }));
            // Splits the output at the last time the search canvas opened: returned holds what was
            // listed after coming back, and output keeps everything before it.
            string returned = output.Substring(output.LastIndexOf("opened: searchcanvas(Clone)"));
            output = output.Remove(output.Length - returned.Length);
            Assert.Contains("LevelProfile/Contents/Creator: By: alice", output);
            // Loving twice counts only once, so the count of 1 must appear exactly one time.
            Assert.Single(Regex.Matches(output, "LevelProfile/Contents/Loves: 1"));
            Assert.Contains("saved LovedServerLevels", output);
            Assert.Contains("scene: PlayerLevel", output);
            Assert.Contains("text LevelCanvas/Attempts: Attempts: 2", output);
            // Cut before the second attempt, so the 14% is the progress of the first, failed
            // attempt.
            Assert.Contains("text LevelCanvas/Progress/Percent: 14%", output.Remove(output.IndexOf("Attempts: 2")));
            Assert.Contains("opened: DownloadedLevelCompleteCanvas(Clone)", output);
            Assert.Contains("LevelCompleteScreen/Creator: By - alice", output);
            Assert.Contains("Level = 6\nSecretKeysUnlocked = 1\nSecretDemonKeysUnlocked = 1\nTrophiesObtained = 1\n", output);
            Assert.Contains("scene: NewMainMenu", output);
            Assert.Contains("LevelProfile/Contents/Percentage: 100%", returned);
            Assert.StartsWith("row Spike Run | alice | Mini | Original Song 1", Rows(returned).Single());

            // A third player loves the level, so the list before shows 1 love and the list after
            // shows 2; downloads stay at 1 because only bob downloaded it.
            output = hub.Player().Run(With(OpenSpikeRun, new[] { "click LevelProfile.LoveLevel", "click SearchMainMenu.CloseLevelProfile", "levels" }));
            Assert.StartsWith("row Spike Run | alice | Mini | Original Song 1 | 1 | 1 | Version #1", Rows(output).First());
            Assert.StartsWith("row Spike Run | alice | Mini | Original Song 1 | 1 | 2 | Version #1", Rows(output).Last());
            Assert.Contains("LevelProfile/Contents/Loves: 2", output);
            // Bob loving the level again must not raise the count to 3, and his finished run is
            // still shown as 100%.
            output = bob.Run(With(OpenSpikeRun, new[] { "click LevelProfile.LoveLevel" }));
            Assert.Contains("LevelProfile/Contents/Percentage: 100%", output);
            Assert.DoesNotContain("Loves: 3", output);
            // Moves bob off the hub, so the recently downloaded list and the profile opened from
            // it must come from what the game kept locally.
            bob.Proxy = "http://127.0.0.1:9";
            output = bob.Run(With(ToEditorMenu, new[] { "click UIMainMenu.RecentlyDownloaded", "levels", "row Spike Run" }));
            Assert.StartsWith("row Spike Run | alice | Mini | Original Song 1", Rows(output).Single());
            Assert.Contains("recentlydownloadedcanvas(Clone)/LevelProfile/Contents/Name: Spike Run", output);
        }

        [Fact]
        public void ALevelSurvivesUploadAndDownloadUnchangedAndAFailedRunKeepsItsBestPercentage()
        {
            using var hub = new LevelHubRun();
            string upload = hub.Player().Run(With(LevelHubRun.NewAccount("alice", "secret123", "alice@example.com"), NewLevel, Lines, Verify,
                new[] { "click UIDialogBox.ConfirmChoice" }));
            // The obstacle lines printed at upload with their cell parts removed, so the
            // comparison after download ignores cell positions.
            string[] made = upload.Split('\n').Where(l => l.StartsWith("obstacle ")).Select(l => Regex.Replace(l, @" cell \(\d+, \d+\)", "")).ToArray();
            PlayerRun bob = hub.Player();
            string output = bob.Run(With(OpenSpikeRun, new[] { "click LevelProfile.PlayDownloadedLevel", "run 1", "played", "key Space 0.1",
                "runner", "pause", "click PauseDashScript.progressBarBtn", "click PauseDashScript.Unpause", "runner" }));
            Assert.Equal(made, output.Split('\n').Where(l => l.StartsWith("obstacle ")));
            // Two runner positions, one before pausing and one after using the progress bar and
            // unpausing; they must differ.
            string[] resumed = Regex.Matches(output, @"player at \((.*)\)").Select(m => m.Groups[1].Value).ToArray();
            Assert.NotEqual(resumed[0], resumed[1]);
            Assert.DoesNotContain("error:", output);
            Assert.Contains("LevelProfile/Contents/Description: Jump late", output);
            output = bob.Run(With(OpenSpikeRun));
            // The failed run's best percentage must stay between 1% and 99%, so the pattern
            // rejects both 0% and 100%.
            Assert.Matches(@"LevelProfile/Contents/Percentage: [1-9]\d?%", output);
        }
    }
}
