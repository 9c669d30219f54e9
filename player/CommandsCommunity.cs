// The community level commands (J25-J27) that a button press can't express: choosing a row of a level list.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Player
{
    public partial class Session
    {
        partial void AddCommunityCommands()
        {
            Add("row", "name: press the button of that level's row in the list (downloads it, once downloaded opens its profile)", a => Report(() =>
                LevelRow(string.Join(" ", a)).DetermineButtonAction()));
            Add("levels", "the level rows on the screen, in the list's order: name, creator, length, song, downloads, loves, version", a => ListLevels());
            Add("shows", "Name: whether an object of that name shows on the screen (a badge, a panel)", a =>
                output.WriteLine(a[0] + (EngineHost.SceneObjects().Any(g => g.name == a[0]) ? " shows" : " does not show")));
            Add("played", "the downloaded level's obstacles in PlayerLevel from left to right: prefab, position, rotation, scale, layer", a => ListPlayedObstacles());
        }

        private void ListLevels()
        {
            foreach (SearchResultLevel row in EngineHost.SceneObjects().Select(g => g.GetComponent<SearchResultLevel>()).Where(r => r != null))
            {
                output.WriteLine("row " + string.Join(" | ", row.gameObject.GetComponentsInChildren<Text>(true).Select(t => t.text)));
            }
        }

        private void ListPlayedObstacles()
        {
            foreach (Obstacle o in Find<DownloadedLevel>().GetLevelObstacles().Where(o => o != null).OrderBy(o => o.transform.position.x).ThenBy(o => o.transform.position.y))
            {
                Vector3 p = o.transform.position;
                output.WriteLine(string.Format(CultureInfo.InvariantCulture, "obstacle {0} at ({1:0.00}, {2:0.00}) rotation {3:0} scale {4:0.0} layer {5}",
                    (o.GetOriginalPrefab() ?? o).name, p.x, p.y, o.transform.eulerAngles.z, o.transform.lossyScale.x, o.GetLayer()));
            }
        }

        private static SearchResultLevel LevelRow(string name)
        {
            return EngineHost.SceneObjects().Select(g => g.GetComponent<SearchResultLevel>())
                .LastOrDefault(r => r != null && r.gameObject.GetComponentsInChildren<Text>(true).Any(t => t.text == name))
                ?? throw new InvalidOperationException($"no level row of {name}");
        }
    }
}
