/*
 * Plays numbered levels through PlayerRun commands and checks the log for scene changes,
 * completion screens and which progress values are saved. 'run N' advances play and 'key Space N'
 * presses jump; both are used to reach the goal or to hit a hazard. Several tests run twice on one
 * player, seeding a better value first to check that a worse result never overwrites it, or to
 * show that an award already paid is not paid again.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    public class LevelsTests
    {
        [Fact]
        public void J10_LevelRunsToItsGoalThenTheCompleteScreenPaysAndGoesOn()
        {
            var player = new PlayerRun();
            string output = player.Run("level 1", "run 95", "click DashLevelCompleteScript.NextLevel", "quit");
            Assert.Contains("scene: Level1", output);
            Assert.Contains("opened: LevelCompleteCanvas(Clone)", output);
            Assert.Contains("saved Level1Complete = 1", output);
            Assert.Contains("saved Level1Attempt = 1", output);
            Assert.Contains("saved Level = 2", output);
            Assert.Contains("saved Unlock6 = 1", output);
            Assert.Contains("achievement stored NEW_ACHIEVEMENT_1_21", output);
            Assert.Contains("scene: Level2", output);
            Assert.DoesNotContain("engine error", output);
        }

        [Fact]
        public void J10_HitEndsTheRunAndOnlyABetterPercentageIsSaved()
        {
            var player = new PlayerRun();
            string output = player.Run("level 1", "run 26", "key Space 10", "quit");
            // Only a two-digit percentage starting 1–9 is accepted here, so the hit must fall
            // partway through the level.
            Assert.Matches(new Regex(@"saved Level1Percentage = [1-9]\d"), output);
            Assert.Contains("Attempts: 2", output);

            // With 90 already saved the same partial run must not save a percentage, and 'prefs'
            // shows 90 unchanged.
            player.SaveInts(new { Level1Percentage = 90 });
            output = player.Run("level 1", "run 26", "key Space 10", "prefs Level1Percentage", "quit");
            Assert.Contains("Attempts: 2", output);
            Assert.DoesNotContain("saved Level1Percentage", output);
            Assert.Contains("Level1Percentage = 90", output);
        }

        [Fact]
        public void J10_PauseFreezesTheRunReplayRestartsItAndMenuLeaves()
        {
            var player = new PlayerRun();
            string output = player.Run("level 1", "run 3", "pause", "screen", "run 5", "screen", "click PauseDashScript.Unpause", "screen",
                "pause", "click PauseDashScript.ReplayLevel", "pause", "click PauseDashScript.MainMenu", "quit");
            // Readings are taken at the pause, after 'run 5' while paused, and right after
            // Unpause; the first two must match and the third must be higher.
            var shown = Regex.Matches(output, @"(?m)^MainCanvas/Progress: (\d+)%");
            Assert.Equal(shown[0].Groups[1].Value, shown[1].Groups[1].Value);
            Assert.True(int.Parse(shown[2].Groups[1].Value) > int.Parse(shown[1].Groups[1].Value));
            Assert.Contains("Attempts: 2", output);
            Assert.Contains("closed: pausecanvas(Clone)", output);
            // Checks the text up to the main menu canvas opening, which must end with the main
            // menu scene line and nothing printed between them.
            Assert.Matches(new Regex(@"scene: NewMainMenu\s*$"), output.Substring(0, output.IndexOf("opened: mainlandscapecanvas")));
        }

        [Fact]
        public void J10_FirstTryIsRecordedOnlyWithoutADeathAndAwardsArePaidOnce()
        {
            var player = new PlayerRun();
            // A hit comes before the later completion, so completion is saved but the first-try
            // value is not.
            string output = player.Run("level 1", "run 26", "key Space 10", "run 95", "quit");
            Assert.Contains("saved Level1Complete = 1", output);
            Assert.DoesNotContain("Level1Attempt", output);

            // Level = 2 was saved by the first run on this player, so two completions here save
            // neither Level again nor Level1Attempt or Unlock7 more than once.
            output = player.Run("level 1", "run 95", "click DashLevelCompleteScript.RestartButton", "run 95", "prefs Level Unlock7", "quit");
            Assert.Single(Regex.Matches(output, "saved Level1Attempt = 1"));
            Assert.Single(Regex.Matches(output, "saved Unlock7 = 1"));
            Assert.DoesNotContain("saved Level = ", output);
            Assert.Contains("Level = 2", output);
        }

        [Fact]
        public void J11_PracticeCountsHitsAndFinishingRecordsOnlyPractice()
        {
            var player = new PlayerRun();
            // Practice starts from the pause menu; a hit there is counted as one death on the
            // complete screen, and the attempt counter stays at 2.
            string output = player.Run("level 1", "pause", "click PauseDashScript.Practice", "run 26", "key Space 10", "run 70", "quit");
            Assert.Contains("Attempts: 2", output);
            Assert.DoesNotContain("Attempts: 3", output);
            Assert.Contains("LevelCompleteCanvas(Clone)/Tries: Deaths: 1", output);
            Assert.Contains("saved Level1Practice = 1", output);
            Assert.Contains("saved Unlock5 = 1", output);
            Assert.DoesNotContain("Level1Complete", output);
            Assert.DoesNotContain("Level1Percentage", output);
        }

        [Fact]
        public void J12_EndlessWavesAdvanceAndADeathSavesTheMilestonesReached()
        {
            var player = new PlayerRun();
            // Thirty jumps then 40 seconds reach wave 12, and the milestones asserted are wave1
            // and wave2 but not wave3.
            string output = player.Run("level 15", "key Space 30", "run 40", "quit");
            Assert.Contains("opened: LevelCompleteEndless(Clone)", output);
            Assert.Contains("saved Level15wave1 = 1", output);
            Assert.Contains("saved Level15wave2 = 1", output);
            Assert.DoesNotContain("Level15wave3", output);
            Assert.Contains("saved Level15wavebest = 12", output);
        }

        [Fact]
        public void J12_BelowFiveWavesNoMilestoneAndTheBestOnlyRises()
        {
            var player = new PlayerRun();
            // An endless run that ends at wave 1 saves the best but no milestone.
            string output = player.Run("level 7", "run 5", "quit");
            Assert.Contains("opened: LevelCompleteEndless(Clone)", output);
            Assert.Contains("saved Level7wavebest = 1", output);
            Assert.DoesNotContain("Level7wave1", output);

            // The seeded best of 20 is higher than this run reaches, so it is kept and not saved
            // again.
            player.SaveInts(new { Level7wavebest = 20 });
            output = player.Run("level 7", "run 5", "prefs Level7wavebest", "quit");
            Assert.Contains("opened: LevelCompleteEndless(Clone)", output);
            Assert.DoesNotContain("saved Level7wavebest", output);
            Assert.Contains("Level7wavebest = 20", output);
        }

        [Fact]
        public void J7_J8_LevelShowsTheSavedLooks()
        {
            var player = new PlayerRun();
            player.SaveInts(new { FirstTimer = 1, FirstTimer2 = 1, CurrentTrail = 2, CurrentPowerUpImage = 4, CurrentFloorImage = 1,
                CurrentBackgroundColor = 5, CurrentSign = 3, CurrentJumpPad = 2, CurrentDownPortal = 1, CurrentSpeedBoost01 = 4 });
            string output = player.Run("level 3", "run 30", "looks", "quit");
            foreach (string look in new[] { "Player: trail 2", "Player/PowerUp: power up image 4", "Ground: floor image 1", "BackgroundColor: background color 5",
                "Sign: sign 3", "Hazard(Clone)/JumpPad: jump pad 2", "Hazard(Clone)/DownPortal: down portal 1", "SpeedBoost01(Clone): speed boost01 4" })
            {
                // The trailing newline makes each look match a whole line end, so "sign 3" cannot
                // match inside "sign 31".
                Assert.Contains(look + "\n", output);
            }
            Assert.DoesNotContain("engine error", output);
        }

        [Fact]
        public void J13_TrophyRoomLightsEarnedTrophiesGrantsItsOwnOnceAndEndsInTheMenu()
        {
            var player = new PlayerRun();
            player.SaveInts(new { Unlock5 = 1, Unlock8 = 1 });
            // Unlock5 and Unlock8 are seeded and exactly two trophies are expected lit; 'run 8'
            // then leads back to the main menu.
            string output = player.Run("click MainMenuButtonScript.TrophyRoom", "trophies", "run 8", "quit");
            Assert.Contains("scene: Trophy Room", output);
            Assert.Contains("saved Unlock27 = 1", output);
            Assert.Contains("achievement stored NEW_ACHIEVEMENT_1_6", output);
            Assert.Contains("lit: Trophy1Level1 Trophy4Level1\n", output);
            Assert.Contains("scene: NewMainMenu", output);

            // The room's own award was paid on the first visit, so the second visit must not store
            // its achievement again.
            output = player.Run("click MainMenuButtonScript.TrophyRoom", "quit");
            Assert.Contains("scene: Trophy Room", output);
            Assert.DoesNotContain("NEW_ACHIEVEMENT_1_6", output);
        }
    }
}
