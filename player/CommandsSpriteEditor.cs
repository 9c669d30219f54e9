// The sprite editor's commands (J14): pick a colour, click or drag on the drawing, save and load by name, show the drawing's pixels.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.UI;
using uCPf;

namespace Player
{
    public partial class Session
    {
        partial void AddSpriteEditorCommands()
        {
            // The hex may start with '#'; see ParseColor.
            Add("color", "RRGGBB[AA]: pick that colour on the sprite editor's colour picker", a => Report(() => PickColor(a[0])));
            // Wrapped in Painted, so the pixels that changed are printed after the click.
            Add("paint", "x y: click the drawing at that pixel (pencil and eraser paint, bucket fills)", a => Painted(() => ClickDrawing(int.Parse(a[0]), int.Parse(a[1]))));
            // Every argument is parsed as an integer; DragDrawing uses the first four.
            Add("line", "x1 y1 x2 y2: drag across the drawing from one pixel to another", a => Painted(() => DragDrawing(a.Select(int.Parse).ToArray())));
            Add("save", "name: save the drawing under that name (Save, type the name, press Save)", a => SaveLoad(a[0], true));
            Add("load", "name: load the drawing of that name (Load, type the name, press Load)", a => SaveLoad(a[0], false));
            Add("pixels", "the drawing's size, its colours with their counts, and a digest of all its pixels", a => output.WriteLine(PixelSummary()));
        }

        private static SpriteDrawer Drawer()
        {
            // Find yields null when no drawer is found, and this turns that into an error with a
            // message.
            return Find<SpriteDrawer>() ?? throw new InvalidOperationException("no sprite editor on the screen");
        }

        // The picker raises its change; the scene binds it to SpriteDrawer.SetColor.
        private static void PickColor(string hex)
        {
            // Uses the last ColorPicker in SceneObjects order. Last throws when there is none.
            ColorPicker picker = EngineHost.SceneObjects().Select(g => g.GetComponent<ColorPicker>()).Last(p => p != null);
            picker.color = ParseColor(hex);
        }

        private static Color ParseColor(string hex)
        {
            hex = hex.TrimStart('#');
            // Each channel is two hex digits, and a missing channel is 1: "FF0000" is opaque red,
            // "FF000080" has alpha 128/255 ≈ 0.502, and "FF" alone gives white.
            float Part(int i) => i < hex.Length ? int.Parse(hex.Substring(i, 2), NumberStyles.HexNumber) / 255f : 1f;
            return new Color(Part(0), Part(2), Part(4), Part(6));
        }

        // The screen point over the centre of the drawing's pixel (x, y), where the quad shows it, taken to the float
        // whose grid point is nearest grid (x - 1, y) (SpriteDrawer paints grid x + 1), so that round-off does not
        // move the brush's edge.
        private static Vector3 ScreenPointOf(int x, int y)
        {
            SpriteDrawer drawer = Drawer();
            Texture2D tex = drawer.DrawingTexture;
            // The pixel centre in the quad's local space, which spans -0.5 to 0.5: for a 32-wide
            // texture, x 0 gives 0.5/32 - 0.5 = -0.484375.
            Vector3 local = new Vector3((x + 0.5f) / tex.width - 0.5f, (y + 0.5f) / tex.height - 0.5f, 0f);
            Vector3 screen = Camera.main.WorldToScreenPoint(drawer.transform.TransformPoint(local));
            GridFramework.Grids.RectGrid grid = Find<GridFramework.Grids.RectGrid>();
            // Miss is how far the grid coordinate under a screen point lies from the target on one
            // axis: x - 1 on the first axis, y on the second.
            float Miss(Vector3 p, int axis) => Math.Abs(grid.WorldToGrid(Camera.main.ScreenToWorldPoint(p))[axis] - (axis == 0 ? x - 1 : y));
            for (int axis = 0; axis < 2; axis++)
            {
                Vector3 best = screen;
                // Tries the 129 floats nearest the screen coordinate, one representable step
                // apart. The comparison is strict, so on a tie the earlier candidate, or the
                // starting point, is kept.
                for (int step = -64; step <= 64; step++)
                {
                    Vector3 p = screen;
                    // Adding to the float's bit pattern moves to a neighbouring float. The
                    // direction flips for negative values, but steps on both sides are tried, so
                    // the search is the same.
                    p[axis] = BitConverter.Int32BitsToSingle(BitConverter.SingleToInt32Bits(screen[axis]) + step);
                    if (Miss(p, axis) < Miss(best, axis))
                    {
                        best = p;
                    }
                }
                // x is settled first; the y search then starts from the corrected point.
                screen = best;
            }
            return screen;
        }

        private static void ClickDrawing(int x, int y)
        {
            EngineHost.SetMousePosition(ScreenPointOf(x, y));
            EngineHost.PressMouse(0);
        }

        private static void DragDrawing(int[] p)
        {
            // Hold at the start pixel, run a frame, move to the end pixel, run a frame, then
            // release, as ClickGrid does on the level grid.
            EngineHost.SetMousePosition(ScreenPointOf(p[0], p[1]));
            EngineHost.HoldMouse(0);
            EngineHost.RunFrames(1);
            EngineHost.SetMousePosition(ScreenPointOf(p[2], p[3]));
            EngineHost.RunFrames(1);
            EngineHost.ReleaseMouse(0);
        }

        // Runs the action as a reported command, then prints the drawing's pixels that changed, by their new colour.
        private void Painted(Action action)
        {
            Texture2D tex = Drawer().DrawingTexture;
            // GetPixels returns a new array, so before keeps the pixels as they were before the
            // action.
            Color[] before = tex.GetPixels();
            Report(action);
            Color[] after = tex.GetPixels();
            // Pixels are compared through Hex, so only changes visible at 8 bits per channel are
            // counted.
            var changed = Enumerable.Range(0, after.Length).Where(i => Hex(after[i]) != Hex(before[i])).ToList();
            output.WriteLine($"changed {changed.Count} pixels");
            // Changed pixels are grouped by their new colour.
            foreach (var group in changed.GroupBy(i => Hex(after[i])))
            {
                // The index becomes coordinates by row: in a 16-wide texture, index 35 is x 3, y
                // 2.
                var xs = group.Select(i => i % tex.width).ToList();
                var ys = group.Select(i => i / tex.width).ToList();
                // Up to 16 pixels are listed one by one; a larger group prints as its bounding x
                // and y ranges.
                string where = group.Count() <= 16 ? string.Join(" ", group.Select(i => $"{i % tex.width},{i / tex.width}"))
                    : $"x {xs.Min()}..{xs.Max()}, y {ys.Min()}..{ys.Max()}";
                output.WriteLine($"  {group.Count()} to {group.Key}: {where}");
            }
        }

        private void SaveLoad(string name, bool save)
        {
            SpriteDrawer drawer = Drawer();
            // The file path is built in advance, so the file can be checked once the save is done:
            // the name plus ".png" under Created Sprites/Main Character in persistentDataPath.
            string file = System.IO.Path.Combine(Application.persistentDataPath, "Created Sprites", "Main Character", name + ".png");
            DateTime written = File.Exists(file) ? File.GetLastWriteTimeUtc(file) : DateTime.MinValue;
            Report(() =>
            {
                // Opening the save or load panel comes first, so the name field and the button
                // exist when they are used.
                if (save)
                {
                    drawer.SaveTexture();
                }
                else
                {
                    drawer.LoadTexture();
                }
                TypeInto("FileName", name);
                Named<Button>("SaveLoadButton").onClick.Invoke();
            });
            // The size prints only after a save, and only when the file exists, with its path
            // relative to persistentDataPath.
            if (save && File.Exists(file))
            {
                output.WriteLine($"file {System.IO.Path.GetRelativePath(Application.persistentDataPath, file)}: {new FileInfo(file).Length} bytes");
            }
            if (!save)
            {
                // After a load, the summary prints so the loaded pixels can be checked.
                output.WriteLine(PixelSummary());
            }
        }

        private static string PixelSummary()
        {
            Texture2D tex = Drawer().DrawingTexture;
            // Each pixel becomes #RRGGBBAA.
            string[] hex = tex.GetPixels().Select(Hex).ToArray();
            // Colours are listed by descending count, with ties in order of first appearance, e.g.
            // "1000 #FFFFFFFF, 24 #000000FF".
            string colours = string.Join(", ", hex.GroupBy(h => h).OrderByDescending(g => g.Count()).Select(g => $"{g.Count()} {g.Key}"));
            // SHA-256 over all the hex strings concatenated as ASCII, cut to the first 12 hex
            // digits. Identical pixels always give the same digest.
            string digest = Convert.ToHexString(SHA256.HashData(System.Text.Encoding.ASCII.GetBytes(string.Concat(hex)))).Substring(0, 12);
            return $"drawing {tex.width}x{tex.height}: {colours}; digest {digest}";
        }

        private static string Hex(Color c)
        {
            // Each channel prints as two uppercase hex digits after clamping and rounding.
            return $"#{B(c.r):X2}{B(c.g):X2}{B(c.b):X2}{B(c.a):X2}";
        }

        private static int B(float f)
        {
            // Clamped to 0-1, then rounded half to even: 0.5 gives 127.5, which rounds to 128, and
            // 1.2 clamps to 255.
            return (int)Math.Round(Mathf.Clamp01(f) * 255f);
        }
    }
}
