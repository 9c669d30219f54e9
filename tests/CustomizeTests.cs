/*
 * Drives the game through a PlayerRun with text commands, then checks the printed log for opened
 * screens, saved preference values, stored achievements and drawn looks. A test may seed saved
 * integers with SaveInts before a run. Several tests call Run more than once on one player and
 * expect values saved in an earlier run to still be there in the next run. Count tells a repeated
 * event from a single one by counting occurrences of a text.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    public class CustomizeTests
    {
        /// <summary>
        /// Escapes the text so it matches literally, since a '.' in a URL would otherwise match any
        /// character; matches do not overlap, so "aa" counts once in "aaa".
        /// </summary>
        private static int Count(string output, string text)
        {
            return Regex.Matches(output, Regex.Escape(text)).Count;
        }

        [Fact]
        public void J3_OptionsApplyVolumeMuteResolutionDetailAndAr()
        {
            var player = new PlayerRun();
            player.SaveInts(new { Unlock1 = 1, Unlock26 = 1 });
            // Clicks run in the given order, so two right-volume clicks come before the state
            // checked below, and 'options' is issued both on the options screen and after both
            // Back clicks.
            string output = player.Run("click MainMenuButtonScript.OptionsButton", "click OptionsScript.RightButtonVolume",
                "click OptionsScript.RightButtonVolume", "click OptionsScript.audioBtn", "click OptionsScript.ScreenResBtn",
                "click OptionsScript.screen04func", "click OptionsScript.LowHighDetailMode", "click OptionsScript.ARMode",
                "click UpdateAchievements.UpdateAchievementsFunc", "options", "click OptionsScript.BackButton",
                "click OptionsScript.BackButton", "options", "quit");
            // The label shows the volume as a signed step count, and it agrees with the saved
            // SetVolume = 2 further down.
            Assert.Contains("text optionscanvas(Clone)/Main/Volume: +2", output);
            Assert.Contains("music clip01, volume 1", output);
            Assert.Contains("saved mute = 1", output);
            Assert.Contains("saved lowdetail = 1", output);
            Assert.Contains("AR playing", output);
            Assert.Contains("achievement stored NEW_ACHIEVEMENT_1_0", output);
            Assert.Contains("achievement stored NEW_ACHIEVEMENT_1_5", output);
            Assert.Contains("saved ScreenResolution = 3", output);
            Assert.Contains("saved SetVolume = 2", output);
            Assert.Contains("resolution 1024x768, orientation LandscapeLeft, sound paused", output);
            Assert.DoesNotContain("engine error", output);
        }

        [Fact]
        public void J3_ResetNeedsBothConfirmations()
        {
            var player = new PlayerRun();
            player.SaveInts(new { Unlock1 = 1 });
            // The first run backs out at each prompt: No at the first, then Yes at the first and
            // No at the second, so nothing may be deleted.
            string output = player.Run("click MainMenuButtonScript.OptionsButton", "click OptionsScript.ResetButton",
                "click OptionsScript.AreYouSureNO", "click OptionsScript.ResetButton", "click OptionsScript.AreYouSureYES",
                "click OptionsScript.ReallySureNO", "quit");
            Assert.Contains("closed: ReallySure", output);
            Assert.DoesNotContain("deleted", output);

            // The seeded Unlock1 is still there after the first run, so passing both prompts must
            // delete it; CharactersUnlocked is then saved as 4.
            output = player.Run("click MainMenuButtonScript.OptionsButton", "click OptionsScript.ResetButton",
                "click OptionsScript.AreYouSureYES", "click OptionsScript.ReallySureYES", "quit");
            Assert.Contains("deleted Unlock1", output);
            Assert.Contains("saved CharactersUnlocked = 4", output);
        }

        [Fact]
        public void J5_LinksOpenAndTheirRewardsPayOnce()
        {
            var player = new PlayerRun();
            string[] buttons = { "rateButton", "facebookButton", "twitterButton", "youtubeButton", "wikiButton", "discordButton", "PostHighscore" };
            // Concatenating the list with itself clicks every button twice in the same order
            // before quitting.
            string output = player.Run(buttons.Concat(buttons).Select(b => "click MainMenuButtonScript." + b).Append("quit").ToArray());
            // These URLs appear exactly twice, once per pass, while each reward key below must be
            // saved exactly once across both passes.
            Assert.Equal(2, Count(output, "open URL http://store.steampowered.com/app/000000"));
            Assert.Equal(2, Count(output, "open URL https://discord.gg/EXAMPLE"));
            foreach (string key in new[] { "Unlock1", "Unlock2", "Unlock3", "Unlock25", "Unlock100", "Unlock4" })
            {
                Assert.Equal(1, Count(output, $"saved {key} = 1"));
            }
            Assert.Equal(1, Count(output, "achievement stored NEW_ACHIEVEMENT_1_0"));
            Assert.Contains("opened: ComingSoon", output);
            // The second pass must not raise the saved count of unlocked characters past 31.
            Assert.Contains("saved CharactersUnlocked = 31", output);
            Assert.DoesNotContain("CharactersUnlocked = 32", output);
        }

        [Fact]
        public void J6_PickersStepAndLeavingSavesTheLook()
        {
            var player = new PlayerRun();
            // One quick-picker step on the main menu followed by Play is enough to draw character
            // 1 and save CurrentCharacter = 1.
            string output = player.Run("step CustomizeButtonsMM.RightButton", "click MainMenuButtonScript.PlayButton", "quit");
            Assert.Contains("look mainlandscapecanvas/QuickPicker/MainCharacter: character 1", output);
            Assert.Contains("saved CurrentCharacter = 1", output);

            // Each picker on the customize screen steps once, then MainMenu leaves, and every
            // current look is expected among the saved values.
            output = player.Run("click MainMenuButtonScript.CustomizeButton", "step CustomizeButtons.RightButton",
                "step CustomizeButtonsPets.RightButton", "step CustomizeButtonsFlags.LeftButton", "step CustomizeButtonsJetpack.RightButton",
                "click CharacterUnselect.VehicleChange", "step CustomizeOutlineColor.RightButton", "click CharacterUnselect.MainMenu", "quit");
            Assert.Contains("look characterselectlandscape(Clone)/Pet/MainPet: pet 1", output);
            // A left step from the first flag shows "65 of 65" while CurrentFlag is saved as 64,
            // so the label is the saved index plus one.
            Assert.Contains("text characterselectlandscape(Clone)/Flag/FlagNumber: 65 of 65", output);
            foreach (string saved in new[] { "CurrentCharacter = 2", "CurrentPet = 1", "CurrentFlag = 64", "CurrentJetpack = 1", "CurrentOutlineColor = 1" })
            {
                Assert.Contains("saved " + saved, output);
            }
            Assert.Contains("opened: mainlandscapecanvas(Clone)", output);
        }

        [Fact]
        public void J6_ALockedLookShowsItsHintInTheLanguageAndIsNotSaved()
        {
            var player = new PlayerRun();
            player.SaveInts(new { English = 1, FirstTimer = 1, FirstTimer2 = 1 });
            // Four right steps on the character picker reach a look that opens CharacterLock when
            // Unlock1 is not set; the pet step follows so its save can be checked in the same run.
            string[] steps = { "click MainMenuButtonScript.CustomizeButton", "step CustomizeButtons.RightButton", "step CustomizeButtons.RightButton",
                "step CustomizeButtons.RightButton", "step CustomizeButtons.RightButton", "step CustomizeButtonsPets.RightButton",
                "click CharacterUnselect.MainMenu", "click CharacterUnselect.MainMenu", "quit" };
            string output = player.Run(steps);
            Assert.Contains("opened: CharacterLock", output);
            Assert.Contains("text characterselectlandscape(Clone)/Character/CharacterHint: Califica el Cuejo", output);
            // Leaving saves the pet, which is not locked, but skips the locked character entirely.
            Assert.Contains("saved CurrentPet = 1", output);
            Assert.DoesNotContain("saved CurrentCharacter", output);

            // With Unlock1 seeded the same steps reach an unlocked character, so no lock opens and
            // CurrentCharacter = 4 is saved.
            player.SaveInts(new { English = 0, FirstTimer = 1, FirstTimer2 = 1, Unlock1 = 1 });
            output = player.Run(steps);
            Assert.DoesNotContain("opened: CharacterLock", output);
            Assert.Contains("saved CurrentCharacter = 4", output);

            player.SaveInts(new { English = 5, FirstTimer = 1, FirstTimer2 = 1 });
            // Three left steps with language setting 5 reach a locked look, and its hint must
            // appear in that language.
            output = player.Run("click MainMenuButtonScript.CustomizeButton", "step CustomizeButtons.LeftButton", "step CustomizeButtons.LeftButton",
                "step CustomizeButtons.LeftButton", "quit");
            Assert.Contains("CharacterHint: Perfundo Levelin 20 në Mundësinë e Parë", output);
        }

        [Fact]
        public void J7_ExtrasStepAndBackSavesAndRestartsTheMenuSong()
        {
            var player = new PlayerRun();
            string output = player.Run("click MainMenuButtonScript.CustomizeExtras", "step CustomizeMenuSong.RightButton",
                "step CustomizeTrail.RightButton", "step CustomizeDeathSound.RightButton", "click BackButtonExtras.BackButton", "options", "quit");
            // The song label holds a line break, written here as \n.
            Assert.Contains("text characterextraslandscape(Clone)/MenuSong/MenuSongNumber: TeknoAXE -\nEverywhere", output);
            Assert.Contains("look characterextraslandscape(Clone)/Trail/TrailNumber: trail 1", output);
            Assert.Contains("text characterextraslandscape(Clone)/DeathSound/DeathSoundNumber: Wasted", output);
            Assert.Contains("saved CurrentMenuSong = 2", output);
            Assert.Contains("saved CurrentTrail = 1", output);
            Assert.Contains("saved CurrentDeathSound = 1", output);
            // After Back the menu music is expected on the second clip, matching the saved
            // CurrentMenuSong = 2.
            Assert.Contains("music clip02", output);
        }

        [Fact]
        public void J8_LevelLookStepsAndBackSavesAndRedrawsTheBackground()
        {
            var player = new PlayerRun();
            string output = player.Run("click MainMenuButtonScript.CustomizeButton", "click CustomizeLevelsButton.BackButton",
                "step CustomizeBattery.RightButton", "step CustomizeJumpPad.LeftButton", "step CustomizeBackgroundColor.RightButton",
                "step BackButtonLevel.BackButton", "quit");
            Assert.Contains("look levelcustomize(Clone)/Battery: battery 1", output);
            // From their starting looks one right step gives battery 1, while one left step gives
            // jump pad 4.
            Assert.Contains("look levelcustomize(Clone)/JumpPad: jump pad 4", output);
            Assert.Contains("saved CurrentBattery = 1", output);
            Assert.Contains("saved CurrentJumpPad = 4", output);
            Assert.Contains("saved CurrentBackgroundColor = 1", output);
            // The redrawn background has no levelcustomize prefix in its path, so the change
            // reaches beyond the customize canvas.
            Assert.Contains("look BackgroundColor: background color 1", output);
        }

        [Fact]
        public void J9_PrizeBoxAwardsTheNextLockedCharacterOnly()
        {
            var player = new PlayerRun();
            // The award is checked after 'run 5' advances play; the prize shown is CrimsonArc
            // under Unlock115.
            string output = player.Run("click MainMenuButtonScript.CustomizeButton", "click CharacterBoxPick.CharacterBox", "run 5", "quit");
            Assert.Contains("text characterselectlandscape(Clone)/Unlock115(Clone)/Name: CrimsonArc", output);
            Assert.Contains("saved Unlock115 = 1", output);
            Assert.Contains("achievement stored NEW_ACHIEVEMENT_4_13", output);

            // Unlock115 was saved by the first run on this same player, so the ads route must
            // award Unlock114 and never mention Unlock115.
            output = player.Run("click MainMenuButtonScript.CustomizeButton", "click CharacterBoxPick.UnityAdsFuncCharacters", "run 5", "quit");
            Assert.Contains("saved Unlock114 = 1", output);
            Assert.DoesNotContain("Unlock115", output);

            // With these fifteen unlock keys seeded, the box opens Unlock00(Clone) and saves
            // neither an unlock nor a character count.
            player.SaveInts(new { Unlock45 = 1, Unlock46 = 1, Unlock47 = 1, Unlock48 = 1, Unlock49 = 1, Unlock50 = 1, Unlock51 = 1, Unlock52 = 1,
                Unlock53 = 1, Unlock54 = 1, Unlock111 = 1, Unlock112 = 1, Unlock113 = 1, Unlock114 = 1, Unlock115 = 1 });
            output = player.Run("click MainMenuButtonScript.CustomizeButton", "click CharacterBoxPick.CharacterBox", "run 5", "quit");
            Assert.Contains("opened: Unlock00(Clone)", output);
            Assert.DoesNotContain("saved Unlock", output);
            Assert.DoesNotContain("CharactersUnlocked", output);
        }
    }
}
