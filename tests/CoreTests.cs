/*
 * Checks two things without any server: the two serialize and deserialize pairs in
 * ConversionUtility, and the trophy and key counters the game derives from seeded unlock values. A
 * PlayerRun seeds the values and prints the resulting prefs.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Tests
{
    public class CoreTests
    {
        [Fact]
        public void ConversionUtility_BothPairsRoundTripWhatTheirCallersPass()
        {
            var level = new LevelData(3, 0, "Cliffs", "steep", 2, 1, 0, 4, new List<ObstacleData>(), new List<MusicLineData>(),
                new List<float[]> { new[] { 1.5f, 2f } }, 0, 1, 2, 3, 0, 40, "Song", "maker", 0, 0, 1, 100, 20, false, true, false, false);
            // The plain pair is checked on a full LevelData and on a list of id-to-flags pairs;
            // the new pair is checked on a dictionary of local entries and on a Color.
            LevelData back = ConversionUtility.DeserializeFromString<LevelData>(ConversionUtility.SerializeToString(level));
            Assert.Equal("Cliffs", back.GetName());
            Assert.Equal(4, back.GetSongID());

            var unlocks = new List<KeyValuePair<int, int[]>> { new KeyValuePair<int, int[]>(7, new[] { 1, 0, 1 }) };
            Assert.Equal(new[] { 1, 0, 1 }, ConversionUtility.DeserializeFromString<List<KeyValuePair<int, int[]>>>(ConversionUtility.SerializeToString(unlocks))[0].Value);

            var map = new Dictionary<int, LocalLevelDataEntry> { [3] = new LocalLevelDataEntry(true, "LevelData3") };
            var mapBack = ConversionUtility.NewDeserializeFromString<Dictionary<int, LocalLevelDataEntry>>(ConversionUtility.NewSerializeToString(map));
            Assert.Equal("LevelData3", mapBack[3].DataPrefName);
            Assert.True(mapBack[3].UseNewDeserializer);
            var color = new UnityEngine.Color(0.5f, 0.25f, 1f, 1f);
            Assert.Equal(color, ConversionUtility.NewDeserializeFromString<UnityEngine.Color>(ConversionUtility.NewSerializeToString(color)));
        }

        [Fact]
        public void ConversionUtility_PlainPairThrowsOnTextItCannotRead()
        {
            string newFormat = ConversionUtility.NewSerializeToString(new List<int> { 1, 2 });
            // Text written by the new pair cannot be read by the plain one, and neither can
            // arbitrary text; both cases are expected to throw.
            Assert.ThrowsAny<Exception>(() => ConversionUtility.DeserializeFromString<LevelData>(newFormat));
            Assert.ThrowsAny<Exception>(() => ConversionUtility.DeserializeFromString<List<int>>("not saved data"));
        }

        [Fact]
        public void GameManager_DerivesTheTrophyAndKeyCountersOnce()
        {
            var player = new PlayerRun();
            player.SaveInts(new { Unlock5 = 1, Unlock6 = 1, Unlock203 = 1, Unlock8 = 1, Unlock12 = 2, Unlock63 = 1, Level12Percentage = 100, Level13Percentage = 99 });
            string output = player.Run("prefs TrophiesObtained SecretKeysUnlocked SecretDemonKeysUnlocked GhostLevelsCompleted", "quit");
            Assert.Contains("TrophiesObtained = 3", output);
            Assert.Contains("SecretKeysUnlocked = 1", output);
            Assert.Contains("SecretDemonKeysUnlocked = 1", output);
            Assert.Contains("GhostLevelsCompleted = 1", output);

            // A saved TrophiesObtained of 7 is kept as it is: once the counter exists, it is not
            // recounted from Unlock5.
            player.SaveInts(new { TrophiesObtained = 7, Unlock5 = 1 });
            Assert.Contains("TrophiesObtained = 7", player.Run("prefs TrophiesObtained", "quit"));
        }
    }
}
