/*
 * Exercises the level editor with command scripts built from reusable pieces: NewLevel creates and
 * names a level, Save stores it and acknowledges the dialog, and ViewLevels leaves the editor and
 * opens the saved-level list. Run joins the pieces in order, appends quit and returns the log.
 * Obstacles cuts one obstacle listing out of that log, so listings printed before and after an
 * action, or before saving and after reopening, can be compared line for line. The tests cover
 * saving, copying, deleting, edits with undo and redo, grid snapping and playtests.
 */
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    public class EditorTests
    {
        /// <summary>
        /// Name, description and rating 2 are entered before CreateNewLevel; the saved-level list
        /// later shows the name "Spike Run".
        /// </summary>
        private static readonly string[] NewLevel =
        {
            "click MainMenuButtonScript.CustomizeAll", "click CustomizeMainMenu.LevelEditor", "click UIMainMenu.CreateLevel",
            "click UIMainMenu.AcceptDisclaimer", "type NameField Spike Run", "type DescriptionField Jump early",
            "click UIPreEditor.ChooseRating 2", "click UIPreEditor.CreateNewLevel",
        };

        /// <summary>
        /// Ends by acknowledging the dialog that reports the save.
        /// </summary>
        private static readonly string[] Save = { "click UIPreEditor.DisplaySaveMenu", "click UIPreEditor.SaveLevel", "click UIDialogBox.AcknowledgeMessage" };

        /// <summary>
        /// Returns through the main menu to the saved-level list, where 'pick 1' can then select a
        /// level.
        /// </summary>
        private static readonly string[] ViewLevels =
        {
            "click UIPreEditor.ExitLevelEditor", "click MainMenuButtonScript.CustomizeAll", "click CustomizeMainMenu.LevelEditor", "click UIMainMenu.ViewLevel",
        };

        /// <summary>
        /// Each call uses a new PlayerRun, so no saved data carries over between calls of this
        /// overload.
        /// </summary>
        private static string Run(params string[][] parts)
        {
            return Run(new PlayerRun(), parts);
        }

        /// <summary>
        /// Flattens the parts in order and adds quit: ({a, b}, {c}) runs a, b, c, quit.
        /// </summary>
        private static string Run(PlayerRun player, params string[][] parts)
        {
            return player.Run(parts.SelectMany(p => p).Append("quit").ToArray());
        }

        private static string[] Obstacles(string output, int listing)
        {
            // The lookahead splits before each line starting "obstacle Key" and keeps that line,
            // so chunk 0 is everything before the first listing and listing 1 is chunk 1. Only
            // lines starting "obstacle " are kept, and the header counts among them, so index 0 is
            // the header and index 1 is the first obstacle.
            return Regex.Split(output, "(?m)^(?=obstacle Key)").Skip(listing).First().Split('\n').Where(l => l.StartsWith("obstacle ")).ToArray();
        }

        [Fact]
        public void J18_ANewLevelIsSavedListedAndOpensAgainWithItsObstacles()
        {
            // Listing 1 is taken before saving and listing 2 after reopening the saved level, so
            // their equality means the save kept every obstacle.
            string output = Run(NewLevel, new[] { "choose 1", "place 2.1 1.3", "obstacles" }, Save, ViewLevels,
                new[] { "pick 1", "click UIPreEditor.ChooseSavedLevel", "obstacles" });
            Assert.Contains("opened: Disclaimer", output);
            Assert.Contains("saved AcceptDisclaimer = 1", output);
            Assert.Contains("text DialogBox/Message: Your level was saved!", output);
            Assert.Contains("saved LevelsCreated = 1", output);
            Assert.Contains("saved LevelData1 = ", output);
            Assert.Contains("saved SerializationMap = ", output);
            Assert.Contains("SavedLevel(Clone)/Name: Spike Run", output);
            Assert.Equal(Obstacles(output, 1), Obstacles(output, 2));
            // The point 2.1, 1.3 is expected to land at 2.00, 1.20, the nearest multiples of 0.4:
            // 2.1 / 0.4 = 5.25 rounds to 5, and 1.3 / 0.4 = 3.25 rounds to 3.
            Assert.Contains("obstacle Spike at (2.00, 1.20)", Obstacles(output, 2)[1]);
            Assert.DoesNotContain("engine error", output);
        }

        [Fact]
        public void J18_ACopyHasTheSameObstaclesDeleteRemovesALevelAndAnEmptyNameIsRefused()
        {
            var player = new PlayerRun();
            // One level is saved, copied as "Copy" and saved as a second level, the first level is
            // deleted, and a new level with an empty name must be refused.
            string output = Run(player, NewLevel, new[] { "choose 2", "place 3.3 0.3" }, Save, ViewLevels,
                new[] { "pick 1", "click UIPreEditor.PrepCopyDetails", "type NewLevelName Copy", "click UIPreEditor.CreateLevelFromCopy", "obstacles" },
                Save, ViewLevels, new[] { "pick 1", "click UIPreEditor.DisplayDeletionConfirmationPrompt", "click UIDialogBox.ConfirmChoice" },
                new[] { "click UIPreEditor.GoBackToMainMenu", "click MainMenuButtonScript.CustomizeAll", "click CustomizeMainMenu.LevelEditor", "click UIMainMenu.CreateLevel",
                    "click UIPreEditor.CreateNewLevel", "click UIPreEditor.DisplaySaveMenu", "type NameField", "click UIPreEditor.SaveLevel" });
            Assert.Contains("obstacle SmallSpike at (3.20, 0.40)", output);
            Assert.Contains("saved LevelData2 = ", output);
            Assert.Contains("saved LevelsCreated = 2", output);
            Assert.Contains("SavedLevel(Clone)/Name: Copy", output);
            Assert.Contains("text DialogBox/Message: Do you really want to delete this level?", output);
            Assert.Contains("deleted LevelData1", output);
            Assert.Contains("text DialogBox/Message: Please give your level a name.", output);
            Assert.DoesNotContain("saved LevelData3", output);

            // An earlier version's data, with no map yet and an unreadable level below the highest ID.
            string prefs = Path.Combine(player.DataFolder, "playerprefs.json");
            // String preferences are stored under "strings" in the player's JSON file, and the
            // edited file is read by the next run on the same player.
            JsonNode saved = JsonNode.Parse(File.ReadAllText(prefs));
            saved["strings"].AsObject().Remove("SerializationMap");
            saved["strings"]["LevelData1"] = "unreadable";
            File.WriteAllText(prefs, saved.ToJsonString());
            output = Run(player, new[] { "click MainMenuButtonScript.CustomizeAll", "click CustomizeMainMenu.LevelEditor", "click UIMainMenu.CreateLevel",
                "type NameField Three", "click UIPreEditor.CreateNewLevel" }, Save);
            // The new level must clear the unreadable LevelData1 and take ID 3, above the
            // surviving LevelData2, without writing over slot 2.
            Assert.Contains("deleted LevelData1", output);
            Assert.Contains("saved LevelData3 = ", output);
            Assert.DoesNotContain("saved LevelData2", output);
        }

        [Fact]
        public void J19_EditsChangeWhatIsSavedAndUndoRedoStepThroughThem()
        {
            string output = Run(NewLevel, new[] { "choose 1", "place 2.1 1.3", "press EditModeButton", "select 2.1 1.3", "click UIObstacleEditor.RotateLeft",
                "click UIObstacleEditor.MoveRight", "choose 2", "click UIObstacleEditor.ToggleFreeScale", "slide FreeScale 1.5",
                "click LevelController.ToggleLayerModification", "click UIObstacleEditor.IncrementLayerNumber", "click UIObstacleEditor.ChangeLayerAndZ", "obstacles" },
                Save, ViewLevels, new[] { "pick 1", "click UIPreEditor.ChooseSavedLevel", "obstacles" });
            string[] edited = Obstacles(output, 1);
            // The line combines every edit; cell (10, 16) follows from 4.00 / 0.4 = 10 and 19 −
            // 1.20 / 0.4 = 16, as in the snapping test.
            Assert.Equal("obstacle Spike at (4.00, 1.20) cell (10, 16) rotation 90 scale 1.5 layer 1", edited[1].Trim());
            Assert.Equal(edited, Obstacles(output, 2));
        }

        [Fact]
        public void UndoAfterEachKindOfEditRestoresTheStateBeforeItAndRedoAppliesItAgain()
        {
            // Each edit kind gets its own fresh run, so one failure cannot leave state for the
            // next.
            string[] edits = { "click UIObstacleEditor.RotateLeft", "click UIObstacleEditor.MoveUp", "slide FreeScale 2",
                "click UIObstacleEditor.Remove", "click UIObstacleEditor.PasteObstacle" };
            foreach (string edit in edits)
            {
                // Copying and the free-scale toggle happen before listing 1, so they are part of
                // the baseline and only the edit under test separates listings 1 and 2.
                string output = Run(NewLevel, new[] { "choose 1", "place 2.1 1.3", "press EditModeButton", "select 2.1 1.3", "click UIObstacleEditor.SetCopyableObstacle",
                    "click UIObstacleEditor.ToggleFreeScale", "obstacles", edit, "obstacles", "click UIEditorMode.Undo", "obstacles", "click UIEditorMode.Redo", "obstacles" });
                // Listings 1 to 4 are before the edit, after it, after Undo and after Redo; the
                // edit must change something, Undo must restore listing 1 and Redo must restore
                // listing 2.
                Assert.NotEqual(Obstacles(output, 1), Obstacles(output, 2));
                Assert.Equal(Obstacles(output, 1), Obstacles(output, 3));
                Assert.Equal(Obstacles(output, 2), Obstacles(output, 4));
            }
        }

        [Fact]
        public void APlacementSnapsToTheGridAsLevelGridComputesAndACellTakesOneOfEachObstacle()
        {
            // The expected values fit rounding to multiples of 0.4, with the column as that
            // multiple and the row counting down from 19: 1.3, 0.7 gives 3.25 → 3 and 1.75 → 2, so
            // (1.20, 0.80) and row 19 − 2 = 17; 1.21, 0.81 rounds to the same cell.
            string output = Run(NewLevel, new[] { "category Blocks", "choose 1", "place 0.05 0.05", "place 1.3 0.7", "place 1.21 0.81",
                "place 18.1 0.3", "place 18.5 0.3", "obstacles" });
            Assert.Contains("obstacle Block at (0.00, 0.00) cell (0, 19)", output);
            Assert.Contains("obstacle Block at (1.20, 0.80) cell (3, 17)", output);
            // A neighbour of the same piece only touches the cell's edge, so it does not fill the cell.
            Assert.Contains("obstacle Block at (18.40, 0.40) cell (46, 18)", output);
            // Five placements yield four blocks because the third lands in the cell the second
            // already holds.
            Assert.Equal(4, Regex.Matches(output, "obstacle Block").Count);
            Assert.DoesNotContain("ObstacleCounter: 7 / 9000", output);
        }

        [Fact]
        public void J24_APlaytestRunsFromTheStartUntilAHazardThenTheEditorIsBackWithTheLevelUnchanged()
        {
            // Music lines are generated and saved before the hazard is placed, and the last two
            // steps print the listing and the runner just before the playtest starts.
            string[] level = NewLevel.Concat(new[] { "click UIMusicSelection.StartGeneratingMusicLines", "click LevelController.SaveMusicLines",
                "click UIDialogBox.AcknowledgeMessage", "choose 1", "place 8.1 0.3", "obstacles", "runner", "click UIEditorMode.StartPlaytesting" }).ToArray();
            string output = Run(level, new[] { "runner", "run 3", "runner", "obstacles" });
            Assert.Contains("player at (0.00, 0.50)", output);
            Assert.Contains("closed: EditorCanvas", output);
            Assert.Contains("opened: EditorCanvas", output);
            // After the run the editor must reopen and put the runner back at the start, and
            // listing 2 taken afterwards must equal listing 1.
            Assert.Matches(@"player at \(4\.\d\d, 0\.50\)\s+(.*\n)*opened: EditorCanvas(.*\n)*player at \(0\.00, 0\.50\)", output);
            Assert.Equal(Obstacles(output, 1), Obstacles(output, 2));

            output = Run(level, new[] { "click UIEditorMode.PausePlaytest", "runner", "run 2", "runner", "click UIEditorMode.StartPlaytesting", "runner",
                "click UIEditorMode.StopPlaytesting False", "runner" });
            // The backreference requires two consecutive runner readings at the same point while
            // paused, with 'run 2' between them; stopping then reopens the editor with the runner
            // at the start.
            Assert.Matches(@"player at \((4\.\d\d, 0\.50)\)\nplayer at \(\1\)\n(.*\n)*opened: EditorCanvas(.*\n)*player at \(0\.00, 0\.50\)", output);
            // After resuming, a reading between 5 and 9.99 must follow the paused one within at
            // most one line.
            Assert.Matches(@"player at \(4\.\d\d, 0\.50\)\n(.*\n)?player at \([5-9]\.\d\d, 0\.50\)", output);
        }

        [Fact]
        public void APlaytestRunnerRunsOverPadsAndCloudsOnTheFloorLandsOnHalfBlocksAndStopsAtAWallOfBlocks()
        {
            // Three taps during music-line generation come before the lines are saved; pieces are
            // then chosen by category and index and placed along the floor.
            string output = Run(NewLevel, new[] { "click UIMusicSelection.StartGeneratingMusicLines", "run 1", "tap", "run 1", "tap", "run 1", "tap",
                "click LevelController.SaveMusicLines", "click UIDialogBox.AcknowledgeMessage",
                "category PowerUps", "choose 1", "place 6.1 0.1", "category Decorations", "choose 1", "place 6.5 0.1", "place 6.9 0.1", "place 7.3 0.1",
                "category Blocks", "choose 2", "place 18.1 0.3", "place 18.9 0.3", "place 19.7 0.3", "choose 1", "place 20.1 0.3", "place 20.1 0.7", "place 20.1 1.1",
                "click UIEditorMode.StartPlaytesting", "run 0.3", "runner", "key Space", "runner", "run 0.3", "runner" });
            // Past the pad at its speed (1.5 × 5 units/s), never losing the floor under the pieces; then on the half blocks' top, against the wall.
            Assert.Contains("player at (13.59, 0.50)\n", output);
            // Any lines may fall between the two readings, so the runner must be at the same point
            // on top of the half blocks both before and after the later jump and run time.
            Assert.Matches(@"player at \(19\.30, 1\.10\)\n(.*\n)*player at \(19\.30, 1\.10\)", output);
            Assert.DoesNotContain("engine error", output);
        }
    }
}
