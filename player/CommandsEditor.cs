// The level editor's commands: the person's actions that a button press alone can't express (pick from a list, click the grid, drag a slider).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Player
{
    public partial class Session
    {
        partial void AddEditorCommands()
        {
            // Invokes the onClick listeners directly, so the button's interactable flag and
            // anything covering it on screen play no part.
            Add("press", "Name: press the button of that name on the screen (its listeners, as the scene wired them)", a => Report(() =>
                Named<Button>(a[0]).onClick.Invoke()));
            // N is one-based: "pick 1" uses index 0 of SavedLevels, in SceneObjects order. An N of
            // 0, or one above the count, throws.
            Add("pick", "N: select the Nth saved level in the editor's level list", a => Report(() =>
                Find<UIPreEditor>().SetSelectedLevelChoice(SavedLevels()[int.Parse(a[0]) - 1].GetLocalID())));
            Add("category", "Name: open that obstacle category of the build palette (Spikes, Blocks, Decorations...)", a => Report(() =>
                Find<UIObstacleSelection>().ChangeCategory(Enum.Parse<ObstacleCategoryKey>(a[0], true))));
            // Also one-based: "choose 1" passes index 0 to PressPoolButton.
            Add("choose", "N: press the Nth button of the palette (build mode: an obstacle; edit mode: a move)", a => Report(() => PressPoolButton(int.Parse(a[0]) - 1)));
            // Both points are read from the same X Y, so the press and the release happen at one
            // spot: a click with no drag.
            Add("place", "X Y: click the grid at that point of the level (build mode places the chosen obstacle)", a => Report(() => ClickGrid(Point(a, 0), Point(a, 0))));
            // With four arguments, the end point is read from X2 Y2 (offset 2). With two, it
            // equals the start point, as in place.
            Add("select", "X Y [X2 Y2]: click (or drag a box over) the grid in edit mode", a => Report(() => ClickGrid(Point(a, 0), Point(a, a.Length > 2 ? 2 : 0))));
            Add("slide", "Name value: drag the slider of that object to the value", a => Report(() =>
                Named<Slider>(a[0]).value = Number(a[1])));
            // Invariant culture keeps a dot as the decimal mark: a player at 3.5, -1.25 prints
            // "player at (3.50, -1.25)".
            Add("runner", "where the playtest's player is", a => output.WriteLine(string.Format(CultureInfo.InvariantCulture, "player at ({0:0.00}, {1:0.00})",
                Find<DashPlayer>().transform.position.x, Find<DashPlayer>().transform.position.y)));
            Add("obstacles", "the level's obstacles from left to right: prefab, position, grid cell, rotation, scale, layer", a =>
            {
                CustomLevel level = Find<CustomLevel>();
                ListObstacles(level.GetLevelObstacles(), level);
            });
        }

        /// <summary>
        /// The invariant culture means "0.5" is one half on any machine locale. A comma is never
        /// taken as the decimal point.
        /// </summary>
        private static float Number(string text)
        {
            return float.Parse(text, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads two numbers starting at argument i, with z set to zero, as a world point on the
        /// level's plane.
        /// </summary>
        private static Vector3 Point(string[] a, int i)
        {
            return new Vector3(Number(a[i]), Number(a[i + 1]), 0f);
        }

        /// <summary>
        /// Kept in SceneObjects order; pick indexes this array.
        /// </summary>
        private static SavedLevelInfo[] SavedLevels()
        {
            return EngineHost.SceneObjects().Select(g => g.GetComponent<SavedLevelInfo>()).Where(s => s != null).ToArray();
        }

        // The palette's buttons are made at run time: an obstacle button is clicked, an edit-mode move button is held and let go.
        private static void PressPoolButton(int index)
        {
            // Uses the last object named ObjectPool. Last throws when there is none, and GetChild
            // throws when the index is past the pool's children.
            Transform pool = EngineHost.SceneObjects().Last(g => g.name == "ObjectPool").transform;
            GameObject button = pool.GetChild(index).gameObject;
            RepeatUIButton repeat = button.GetComponent<RepeatUIButton>();
            // Hold-and-release is used only in Edit mode, and only for buttons that carry a
            // RepeatUIButton. Every other case falls through to onClick.
            if (repeat != null && Find<CustomLevel>().GetLevelController().GetMode() == LevelController.Mode.Edit)
            {
                // No frame runs between the hold and the release.
                repeat.OnHold(null);
                repeat.OnRelease(null);
            }
            else
            {
                button.GetComponent<Button>().onClick.Invoke();
            }
        }

        // A press on the grid at one world point, held while the mouse moves to the other, then let go.
        private static void ClickGrid(Vector3 from, Vector3 to)
        {
            Camera camera = Camera.main;
            // The world point goes through the main camera, so where the camera currently sits
            // decides which cell is hit.
            EngineHost.SetMousePosition(camera.WorldToScreenPoint(from));
            // Pointer down is called directly with no event data. The mouse button is then held,
            // so the frames that follow see it down.
            Find<LevelGrid>().OnPointerDown(null);
            EngineHost.HoldMouse(0);
            // One frame runs at the start point and one at the end before the release. When from
            // equals to, this is a plain click.
            EngineHost.RunFrames(1);
            EngineHost.SetMousePosition(camera.WorldToScreenPoint(to));
            EngineHost.RunFrames(1);
            EngineHost.ReleaseMouse(0);
        }

        // The obstacles from left to right (bottom to top at one x): prefab, position, the grid cell where a grid is given, rotation, scale, layer.
        private void ListObstacles(List<Obstacle> obstacles, CustomLevel grid)
        {
            // Null entries are skipped. Sorting is by x, then by y, so of two obstacles at x 2,
            // the one at y 0 prints before the one at y 1.
            foreach (Obstacle o in obstacles.Where(o => o != null).OrderBy(o => o.transform.position.x).ThenBy(o => o.transform.position.y))
            {
                Vector3 p = o.transform.position;
                // Stays empty unless a CustomLevel is given, so the played command prints no
                // cells.
                string cell = "";
                if (grid != null)
                {
                    Point2 point = grid.ConvertPositionToPoint(p);
                    cell = $" cell ({point.x}, {point.y})";
                }
                // Rotation is the z Euler angle in whole degrees. Scale prints only lossyScale.x,
                // with one decimal.
                output.WriteLine(string.Format(CultureInfo.InvariantCulture, "obstacle {0} at ({1:0.00}, {2:0.00}){3} rotation {4:0} scale {5:0.0} layer {6}",
                    PrefabName(o), p.x, p.y, cell, o.transform.eulerAngles.z, o.transform.lossyScale.x, o.GetLayer()));
            }
        }

        private static string PrefabName(Obstacle o)
        {
            // Uses the original prefab's name when GetOriginalPrefab returns one, and the
            // obstacle's own name otherwise.
            return (o.GetOriginalPrefab() ?? o).name;
        }
    }
}
