/*
 * Drives the player through scripted text commands and checks its printed output for song lists,
 * music lines, line effects, triggers and level style. Commands are built by concatenating shared
 * arrays in order: NewLevel opens the editor and names the level, the test's own steps follow,
 * then SaveAndReopen saves, exits and reopens the first saved level. Dump commands such as "lines"
 * or "triggers" given before and after that reopen let a test compare both halves of the output.
 * Most tests send every command at once through PlayerRun.Run, while the retry test keeps the
 * process open so that a server can start partway through.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using LevelHub;
using Xunit;

namespace Tests
{
    public class MusicTests
    {
        /// <summary>
        /// Always comes first, because every later command assumes the level editor is open and the
        /// name field filled with "Beat Run".
        /// </summary>
        private static readonly string[] NewLevel =
        {
            "click MainMenuButtonScript.CustomizeAll", "click CustomizeMainMenu.LevelEditor", "click UIMainMenu.CreateLevel",
            "click UIMainMenu.AcceptDisclaimer", "type NameField Beat Run",
        };

        /// <summary>
        /// "pick 1" reopens the first saved level. Tests that never saved music lines skip the
        /// first two entries, which are the music-line save and its acknowledgement.
        /// </summary>
        private static readonly string[] SaveAndReopen =
        {
            "click UIMusicLineOptions.SaveMusicLines", "click UIDialogBox.AcknowledgeMessage", "click UIPreEditor.DisplaySaveMenu", "click UIPreEditor.SaveLevel",
            "click UIDialogBox.AcknowledgeMessage", "click UIPreEditor.ExitLevelEditor", "click MainMenuButtonScript.CustomizeAll", "click CustomizeMainMenu.LevelEditor",
            "click UIMainMenu.ViewLevel", "pick 1", "click UIPreEditor.ChooseSavedLevel",
        };

        /// <summary>
        /// Records one music line by running one second and tapping, places a block at 7.7 3.3 and
        /// a trigger at 4.1 0.3, and puts the block in group 2. It then sets the trigger to move
        /// group 2 by 2 in y over 1 second and leaves it saved.
        /// </summary>
        private static readonly string[] MoveTrigger =
        {
            "click UIPreEditor.CreateNewLevel", "click UIMusicSelection.StartGeneratingMusicLines", "run 1", "tap", "click LevelController.SaveMusicLines", "click UIDialogBox.AcknowledgeMessage",
            "category Blocks", "choose 1", "place 7.7 3.3", "category Triggers", "choose 1", "place 4.1 0.3", "press EditModeButton", "select 7.7 3.3",
            "click UIObstacleEditor.ToggleGroupMenuAppearance True", "type GroupNumber 2", "click UIObstacleEditor.AddGroup", "select 4.1 0.3",
            "click UIEditorMode.EditTrigger", "type moveYField 2", "type moveDurationField 1", "type moveGroupField 2", "click UITrigger.SaveTrigger",
        };

        /// <summary>
        /// Keeps only the rows the "lines" dump prints. Splitting on '\n' alone leaves any '\r' on
        /// a row, which is why callers Trim before comparing text.
        /// </summary>
        private static string[] Lines(string output)
        {
            return output.Split('\n').Where(l => l.StartsWith("line ")).ToArray();
        }

        [Fact]
        public void J20_TheSongListFillsThePlaylistsASongIsDownloadedAndPreviewedAndItsLinesAreSavedWithTheLevel()
        {
            // The player comes from the hub run because this test downloads songs; the hub is
            // disposed when the test ends.
            using var hub = new LevelHubRun();
            // "lines" is issued once before SaveAndReopen and once after it, so the output holds
            // two dumps of the same level.
            string output = hub.Player().Run(NewLevel.Concat(new[] { "songs", "song Tasty 2 2", "songs", "song Prirozo 3", "click UIPreEditor.CreateNewLevel",
                "generate", "lines" }).Concat(SaveAndReopen).Concat(new[] { "lines", "quit" }).ToArray());
            Assert.Contains("Prirozo: *Steady Clicks, Quick Beeps, Slow Pulse", output);
            Assert.Contains("TastyAlbums: *Tone Album A, Tone Album B", output);
            Assert.Contains("Tasty: *Tone A1, Tone A2", output);
            Assert.Contains("Tasty: Tone B1, *Tone B2", output);
            Assert.Contains("playing: toneb2 (8.0 s)", output);
            // Slow Pulse is the third Prirozo entry, matching "song Prirozo 3", the last song
            // chosen before the level was created.
            Assert.Contains("SavedLevel(Clone)/Song: Slow Pulse", output);
            string[] lines = Lines(output);
            // Twelve rows are six per dump; equal halves show that the saved lines come back
            // unchanged after reopening.
            Assert.Equal(12, lines.Length);
            Assert.Equal(lines.Take(6), lines.Skip(6));
            Assert.Equal("line 2 at 1.50 s x 7.50", lines[1].Trim());
        }

        [Fact]
        public void J20_WithoutTheServerTheRetryShowsTheErrorAndWorksOnceTheServerIsBack()
        {
            // Binding port 0 and stopping again yields a port where nothing listens, so the
            // player's requests fail until the server is started on that same port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            PlayerRun run = new PlayerRun { Proxy = "http://127.0.0.1:" + port };
            using Process player = Process.Start(run.StartInfo());
            // Standard input stays open, so the player keeps waiting for more commands after this
            // batch.
            player.StandardInput.WriteLine(string.Join("\n", NewLevel.Concat(new[] { "click UIMusicSelection.RetrySongListDownload", "click UIDialogBox.AcknowledgeMessage", "songs" })));
            string before = "";
            // Output is read line by line up to the preview's "playing:" line, because ReadToEnd
            // would block while input is still open.
            while (!before.Contains("playing:"))
            {
                before += player.StandardOutput.ReadLine() + "\n";
            }
            // The server takes the port the player's proxy points at, with SMTP port 0 and a
            // certificate path inside the player's data folder.
            var app = LevelHubServer.Build(new[] { "--urls", "http://127.0.0.1:" + port, "--smtp-port", "0", "--cert-file", Path.Combine(run.DataFolder, "smtp.pem") });
            app.StartAsync().GetAwaiter().GetResult();
            // The closing "quit" ends the player, which lets ReadToEnd below return.
            player.StandardInput.WriteLine("click UIMusicSelection.RetrySongListDownload\nsongs\nsong Prirozo 2\nsongs\nquit");
            string after = player.StandardOutput.ReadToEnd();
            app.StopAsync().GetAwaiter().GetResult();
            Assert.Contains("DialogBox/Message: Could not connect to the server.", before);
            Assert.Contains("Prirozo (hidden)", before);
            Assert.Contains("Prirozo: *Steady Clicks, Quick Beeps, Slow Pulse", after);
            // "song Prirozo 2" selects Quick Beeps, the second entry of the list checked above.
            Assert.Contains("playing: quickbeeps (8.0 s)", after);
        }

        [Fact]
        public void J23_TheStyleChosenInExtraOptionsIsSavedWithTheLevelAndShownWhenItOpensAgain()
        {
            // SaveAndReopen skips its first two entries because no music lines were saved in this
            // test.
            string output = new PlayerRun().Run(NewLevel.Concat(new[] { "click UIPreEditor.CreateNewLevel", "click UIEditorMode.OpenExtraEditorOptionsMenu",
                "click UIExtraOptions.LeftButtonGround", "click UIExtraOptions.LeftButtonGround", "click UIExtraOptions.RightButtonBackground", "click UIExtraOptions.ModeChangeSpaceship",
                "spikes 3", "click UIExtraOptions.DisplayColorPicker 2", "colour 1 0.5 0", "click UIExtraOptions.ChooseRepresentativeColor 2", "click UIExtraOptions.SaveChanges" })
                .Concat(SaveAndReopen.Skip(2)).Concat(new[] { "style", "quit" }).ToArray());
            Assert.Contains("saved ColorSlot2 = 1|0.5|0", output);
            Assert.Contains("saved CurrentColorIndex = 2", output);
            Assert.Contains("SavedLevel(Clone)/Name: Beat Run", output);
            // The style dump is the last output before quit. The typed colour 1 0.5 0 comes back
            // with alpha 1, and both the vehicle and the spike choice are expected in the reopened
            // level.
            Assert.EndsWith("vehicle 4 ground 2 background 9 colour slot 2: RGBA(1.000, 0.500, 0.000, 1.000)\nshown: Ground 2, Background 9, BlueTopSpikes(Clone)", output.Trim());
        }

        [Fact]
        public void J21_ALinesEffectsAreSavedWithTheLevelAndAppliedWhenThePlaytestCrossesIt()
        {
            string output = new PlayerRun().Run(NewLevel.Concat(new[] { "click UIPreEditor.CreateNewLevel", "click UIMusicSelection.StartGeneratingMusicLines", "run 1", "tap", "run 1", "tap",
                "click UIMusicLineOptions.SaveMusicLines", "click UIDialogBox.AcknowledgeMessage", "effects 2", "drop Background 2", "drop BackgroundAnimation 3", "drop CameraAnimation 2",
                "drop ParticleColor 3", "drop TopSpikesAnimation 2", "toggle SlowMotion on", "toggle PlayerStart on", "click UIMusicLineEffects.SaveChanges", "lines" })
                .Concat(SaveAndReopen.Skip(2)).Concat(new[] { "lines", "playtest 2", "shown", "run 1.5", "shown", "quit" }).ToArray());
            string effects = " slowmo BlueBackground WaveBackground ZoomCamera BounceTopSpikes particles RGBA(1.000, 0.400, 0.700, 1.000)";
            // Both line-2 dumps carry the same effects; only the first, before the save, is
            // expected to end its position with "start".
            Assert.Equal(new[] { "line 2 at 3.00 s x 15.00 start" + effects, "line 2 at 3.00 s x 15.00" + effects }, Lines(output).Where(l => l.StartsWith("line 2")));
            string[] shown = output.Split('\n').Where(l => l.StartsWith("background ")).ToArray();
            Assert.DoesNotContain("BlueBackground", shown[0]);
            Assert.Equal("background BlueBackground, background animation WaveBackground, pattern animation none, camera animation ZoomCamera, spikes BounceTopSpikes/none, "
                + "particles RGBA(1.000, 0.400, 0.700, 1.000), time scale 1.0", shown[1]);
        }

        [Fact]
        public void J22_MoveRotateAndFlashTriggersAreSavedWithTheLevelAndFireInAPlaytest()
        {
            // Extends MoveTrigger with an animated object in group 3, a block in group 4, a rotate
            // trigger at 4.9 and a flash trigger at 3.3, and then dumps the triggers before and
            // after reopening.
            string output = new PlayerRun().Run(NewLevel.Concat(MoveTrigger).Concat(new[] { "press BuildModeButton", "category Animated", "choose 1", "place 8.5 3.3",
                "category Blocks", "choose 1", "place 9.3 3.3", "category Triggers", "choose 2", "place 4.9 0.3", "choose 3", "place 3.3 0.3", "press EditModeButton",
                "select 8.5 3.3", "type GroupNumber 3", "click UIObstacleEditor.AddGroup", "select 9.3 3.3", "type GroupNumber 4", "click UIObstacleEditor.AddGroup",
                "select 4.9 0.3", "click UIEditorMode.EditTrigger", "type rotateSpeedField", "type rotateSpeedField 0.25", "type rotateCountField 1", "type rotateRotationGroupField 3", "click UITrigger.SaveTrigger",
                "select 3.3 0.3", "click UIEditorMode.EditTrigger", "type flashDelayField 0.5", "type flashGroupField 4", "click UITrigger.SaveTrigger", "triggers" })
                .Concat(SaveAndReopen.Skip(2)).Concat(new[] { "triggers", "playtest 4", "quit" }).ToArray());
            // Three trigger rows per dump, so the reopened three must equal the first three.
            string[] triggers = output.Split('\n').Where(l => l.Contains(" trigger: group")).ToArray();
            Assert.Equal(6, triggers.Length);
            Assert.Equal(triggers.Take(3), triggers.Skip(3));
            Assert.Contains("Move trigger: group 2, distance (0, 2), duration 1,", triggers[0]);
            // The fire times grow with the triggers' x positions: flash at 3.3 fires at 0.62 s,
            // move at 4.1 at 0.77 s, and rotate at 4.9 at 0.93 s.
            Assert.Contains("Move trigger (group 2) fired at 0.77 s", output);
            Assert.Contains("Rotate trigger (group 3) fired at 0.93 s", output);
            Assert.Contains("Flash trigger (group 4) fired at 0.62 s", output);
            Assert.Equal(7, Regex.Matches(output, @"Flash trigger \(group 4\) fired").Count);
            // The block placed at 7.7 3.3 is listed at (7.60, 3.20) in the other test; here it
            // sits 2 higher at 5.20, which matches the move distance (0, 2).
            Assert.Contains("Block at (7.60, 5.20) rotation 0 alpha 1.0\nSaw at (8.40, 3.20) rotation 267 alpha 1.0\nBlock at (9.20, 3.20) rotation 0 alpha 0.5", output);
            Assert.DoesNotContain("error", output);
        }

        [Fact]
        public void ATriggerFiresOnceAtItsTimeInEachPlaytest()
        {
            // Two playtests with a stop between them; the triggers dump in the middle shows the
            // level state after stopping.
            string output = new PlayerRun().Run(NewLevel.Concat(MoveTrigger).Concat(new[] { "playtest 4", "click UIEditorMode.StopPlaytesting False", "triggers", "playtest 4", "quit" }).ToArray());
            // Exactly two matches means the move trigger fired once in each playtest; the captured
            // player x values must be 3.32 and 3.37.
            Assert.Equal(new[] { "3.32", "3.37" }, Regex.Matches(output, @"Move trigger \(group 2\) fired at .* s, player x (.*)").Select(m => m.Groups[1].Value.Trim()));
            // After stopping, the block is listed at its placed position, not the moved 5.20, and
            // is still in group 2.
            Assert.Contains("Block at (7.60, 3.20) groups [2]", output);
        }

        [Fact]
        public void EachBeatHeardAtLeastASecondAfterTheLastLineGivesALineAtItsTime()
        {
            string output = new PlayerRun().Run(NewLevel.Concat(new[] { "click UIPreEditor.CreateNewLevel", "generate", "lines", "quit" }).ToArray());
            string[] beats = Regex.Matches(output, @"beat at (\d+\.\d\d) s").Select(m => m.Groups[1].Value).ToArray();
            string[] lines = Regex.Matches(output, @"line \d+ at (\d+\.\d\d) s").Select(m => m.Groups[1].Value).ToArray();
            // Every one of the 25 beat times must equal a line time, in the same order.
            Assert.Equal(25, beats.Length);
            Assert.Equal(beats, lines);
            Assert.Equal("1.20", beats[1]);
        }
    }
}
