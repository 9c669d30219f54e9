/*
 * Tests the texture editor by sending it scripted commands through PlayerRun and checking the
 * pixel-change reports and drawing summaries it prints. Other checks read the PNG it saves and the
 * hub's character list. The character test runs one PlayerRun twice, so the second run sees what
 * the first left in the same data folder.
 */
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace Tests
{
    public class SpriteEditorTests
    {
        private const string Open = "click MainMenuButtonScript.CustomizeTextures";

        [Fact]
        public async Task J14_DrawSaveAndSubmitACharacter()
        {
            using var hub = new LevelHubRun();
            PlayerRun player = hub.Player();
            // A radius of 2 at (10,10) paints a 3x3 block; the eraser with radius 1 then turns
            // only the centre pixel white.
            string output = player.Run(Open, "color FF0000", "click SpriteDrawer.SetBrushRadius 2", "paint 10 10",
                "click SpriteDrawer.ActivateEraser", "click SpriteDrawer.SetBrushRadius 1", "paint 10 10",
                "save hero", "click SpriteDrawer.SubmitTexture", "click CharacterNameText.CharacterField Hero", "quit");
            Assert.Contains("changed 9 pixels\n  9 to #FF0000FF: 9,9 10,9 11,9 9,10 10,10 11,10 9,11 10,11 11,11\n", output);
            Assert.Contains("changed 1 pixels\n  1 to #FFFFFFFF: 10,10", output);
            Assert.DoesNotContain("engine error", output);
            // The second run uses the same data folder: it paints in the red chosen earlier
            // without a "color" command and shows the submitted name.
            output = player.Run(Open, "paint 20 20", "quit");
            Assert.Contains("changed 1 pixels\n  1 to #FF0000FF: 20,20\n", output);
            Assert.Contains("CharacterName: Hero\n", output);

            byte[] file = File.ReadAllBytes(Path.Combine(player.DataFolder, "Created Sprites", "Main Character", "hero.png"));
            var png = BigGustave.Png.Open(file);
            // The PNG rows are flipped, so editor row 10 is PNG row 39 - 10 = 29 in a
            // 40-pixel-high image.
            Assert.Equal((40, 40), (png.Width, png.Height));
            Assert.Equal(255, png.GetPixel(9, 39 - 10).R);
            // (10,29) is the erased white centre, and (0,0) was never painted.
            Assert.Equal((255, 255), (png.GetPixel(10, 39 - 10).G, png.GetPixel(0, 0).G));

            // UseProxy is false so this request goes straight to the hub URL.
            string held = await new HttpClient(new HttpClientHandler { UseProxy = false }).GetStringAsync(hub.Url + "/characters");
            Assert.Equal($"1  by , {file.Length} bytes, PNG\n", held);
        }

        [Fact]
        public void BucketFillsOnlyTheConnectedAreaOfOneColour()
        {
            // Four lines with radius 1.5 draw a closed square from 10 to 20; filling at 15,15
            // covers the inside, x and y 12..18, which is 7 x 7 = 49 pixels.
            string output = new PlayerRun().Run(Open, "click SpriteDrawer.ClearTexture", "color 0000FF", "click SpriteDrawer.SetBrushRadius 1.5",
                "line 10 10 20 10", "line 20 10 20 20", "line 20 20 10 20", "line 10 20 10 10",
                "click SpriteDrawer.ActivatePaintBucket", "color 00FF00", "paint 15 15", "paint 15 15", "pixels", "quit");
            Assert.Contains("changed 49 pixels\n  49 to #00FF00FF: x 12..18, y 12..18", output);
            // The second fill on the same colour changes nothing.
            Assert.Contains("changed 0 pixels", output);
            // 1431 + 120 + 49 = 1600, every pixel of the 40x40 drawing.
            Assert.Contains("drawing 40x40: 1431 #00000000, 120 #0000FFFF, 49 #00FF00FF", output);
        }

        [Fact]
        public void SaveThenLoadGivesTheSamePixelsAndAMissingNameLoadsNothing()
        {
            string output = new PlayerRun().Run(Open, "color 336699", "line 3 3 30 25", "pixels", "save a", "click SpriteDrawer.ClearTexture",
                "load nobody", "load a", "paint 35 5", "quit");
            // Three summaries are expected: the middle one, taken after loading the missing name,
            // is fully transparent, and the last, after loading "a", equals the first.
            string[] drawings = Regex.Matches(output, "drawing 40x40: .*").Select(m => m.Value).ToArray();
            Assert.Equal(3, drawings.Length);
            Assert.Equal(drawings[0], drawings[2]);
            Assert.StartsWith("drawing 40x40: 1600 #00000000;", drawings[1]);
            // Removing the quit message leaves the last paint report at the end of the output.
            Assert.EndsWith("changed 1 pixels\n  1 to #336699FF: 35,5\n", output.Replace("the game quit\n", ""));
        }
    }
}
