/*
 * Checks the main menu's routes: booting into the menu scene, buttons that open and close screens,
 * mute toggling, the language cycle and the two-step exit prompt, each driven by PlayerRun
 * commands and read back from the log.
 */
using Xunit;

namespace Tests
{
    public class MenuTests
    {
        [Fact]
        public void J1_BootReachesTheMainMenuAndItsButtonsOpenTheirScreens()
        {
            var player = new PlayerRun();
            string output = player.Run("click MainMenuButtonScript.OptionsButton", "quit");
            Assert.Contains("scene: NewMainMenu", output);
            Assert.Contains("opened: optionscanvas", output);
            Assert.Contains("closed: mainlandscapecanvas", output);
            Assert.DoesNotContain("engine error", output);

            output = player.Run("click MainMenuButtonScript.CustomizeAll", "click BackButtonCustomizeAll.BackButton", "quit");
            Assert.Contains("opened: customizeall", output);
            Assert.Contains("opened: mainlandscapecanvas(Clone)", output);

            output = player.Run("click MainMenuButtonScript.audioBtn", "click MainMenuButtonScript.audioBtn", "click MainMenuButtonScript.TrophyRoom", "quit");
            // The pattern spans line breaks, so the two mute saves must appear in this order:
            // muted first, unmuted second.
            Assert.Matches("saved mute = 1[\\s\\S]*saved mute = 0", output);
            Assert.Contains("scene: Trophy Room", output);
        }

        [Fact]
        public void J2_LanguageButtonCyclesTheLanguageAndRelabelsTheMenu()
        {
            var player = new PlayerRun();
            string output = player.Run("click MainMenuButtonScript.LanguageButton", "click MainMenuButtonScript.OptionsButton", "quit");
            Assert.Contains("saved English = 1", output);
            Assert.Contains("text mainlandscapecanvas/TapToPlay: Clic para Jugar", output);
            Assert.Contains("text optionscanvas(Clone)/Options: Opciones", output);

            // Seeding 9 puts the language on the value from which one click is expected to return
            // to 0 and the first menu label.
            player.SaveInts(new { English = 9, FirstTimer = 1, FirstTimer2 = 1 });
            output = player.Run("click MainMenuButtonScript.LanguageButton", "quit");
            Assert.Contains("saved English = 0", output);
            Assert.Contains("text mainlandscapecanvas/TapToPlay: Click to Play", output);
        }

        [Fact]
        public void J4_ExitAsksFirstThenNoClosesAndYesQuits()
        {
            var player = new PlayerRun();
            // The first exit prompt is declined with No, the second accepted with Yes, and
            // 'screen' is issued after the quit.
            string output = player.Run("click MainMenuButtonScript.ExitButton", "click ExitGameScript.NoButton",
                "click MainMenuButtonScript.ExitButton", "click ExitGameScript.YesButton", "screen");
            Assert.Contains("opened: Unlock0", output);
            Assert.Contains("closed: Unlock0", output);
            Assert.Contains("the game quit", output);
            // After Yes the log must not show the main menu scene followed directly by its canvas
            // line.
            Assert.DoesNotContain("scene: NewMainMenu\nmainlandscapecanvas", output);
        }
    }
}
