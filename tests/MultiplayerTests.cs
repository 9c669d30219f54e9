/*
 * Joins a multiplayer race through lobby and waiting room, plays Level1 with a hit, and checks the
 * results screen and ranking. The log is cut at the return to the main menu after the results, so
 * race-only and after-race screens can be checked apart; rivals added by command fix the other
 * entries in the ranking.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    public class MultiplayerTests
    {
        /// <summary>
        /// Three clicks: join, enter a lobby, then start Level1 from the waiting room.
        /// </summary>
        private static readonly string[] Join = { "click PhotonJoin.ClickedJoin", "click DashyNetworkManager.joinALobby", "click WaitingInRoom.Level1" };

        [Fact]
        public void J28_JoinRaceWithHitsFinishAndLeave()
        {
            string output = new PlayerRun().Run(Join[0], Join[1], Join[2], "run 26", "key Space 10", "players", "run 70", "click WaitingInRoom.LeaveRoom",
                Join[0], Join[1], "click WaitingInRoom.LeaveRoom", "level 4", "quit");
            // Marks the first main menu scene after the results, which splits the race part of the
            // log from what follows.
            int left = output.IndexOf("scene: NewMainMenu", output.IndexOf("Deaths"));
            Assert.Contains("Lobby Joined", output);
            Assert.Contains("scene: MultiplayerWaitingRoom", output);
            Assert.Contains("scene: Level1", output);
            Assert.Contains("opened: DashMultiPlayer(Clone)", output);
            // Multiline anchors match only whole lines, so during the race no bare Player or
            // MainCanvas may open.
            Assert.DoesNotMatch(new Regex(@"(?m)^opened: (Player|MainCanvas)$"), output.Remove(left));
            // The local player's score is read from the players listing and must then show as that
            // player's deaths on the results screen.
            string score = Regex.Match(output, @"player #01 '' master: score ([1-9]\d*)").Groups[1].Value;
            Assert.Contains("opened: levelcompletemultiplayercanvas(Clone)", output);
            Assert.Contains("FirstPlace: \n\n Deaths: " + score + "\n", output);
            Assert.EndsWith("scene: NewMainMenu", output.Substring(0, output.IndexOf("opened: mainlandscapecanvas", output.IndexOf("Deaths"))).TrimEnd());
            // After leaving, a second waiting room is followed by a plain Player opening with no
            // DashMultiPlayer between them, from the single-player 'level 4'.
            Assert.Matches(new Regex(@"scene: MultiplayerWaitingRoom\n(?s:(?!DashMultiPlayer).)*opened: Player\n"), output.Substring(left));
            // Any line containing "error" fails this test.
            Assert.DoesNotContain("error", output);
        }

        [Fact]
        public void J28_ResultsRankThePlayersByFewestDeathsOnceAllFinished()
        {
            string output = new PlayerRun().Run(Join[0], Join[1], Join[2], "run 26", "key Space 10", "rival Bob 30", "rival Ann 0", "run 70", "quit");
            // Fewest deaths ranks first: Ann with 0, then the local player with an empty name,
            // then Bob with 30.
            Assert.Matches(new Regex(@"FirstPlace: \nAnn\n Deaths: 0\n.*SecondPlace: \n\n Deaths: \d\d?\n.*ThirdPlace: \nBob\n Deaths: 30\n", RegexOptions.Singleline), output);

            output = new PlayerRun().Run(Join[0], Join[1], Join[2], "run 26", "key Space 10", "rival Ann 30", "rival Ann 0", "run 70", "quit");
            // Two rivals with one name are ranked as separate entries, first and third.
            Assert.Matches(new Regex(@"FirstPlace: \nAnn\n Deaths: 0\n.*SecondPlace: \n\n Deaths: \d\d?\n.*ThirdPlace: \nAnn\n Deaths: 30\n", RegexOptions.Singleline), output);
        }
    }
}
