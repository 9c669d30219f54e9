// The community level commands (J25-J27) that a button press can't express: choosing a row of a level list.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Player
{
    public partial class Session
    {
        partial void AddCommunityCommands()
        {
            // The arguments are joined with single spaces, so a level name of several words is
            // matched as one string.
            Add("row", "name: press the button of that level's row in the list (downloads it, once downloaded opens its profile)", a => Report(() =>
                LevelRow(string.Join(" ", a)).DetermineButtonAction()));
            Add("levels", "the level rows on the screen, in the list's order: name, creator, length, song, downloads, loves, version", a => ListLevels());
            Add("shows", "Name: whether an object of that name shows on the screen (a badge, a panel)", a =>
                output.WriteLine(a[0] + (EngineHost.SceneObjects().Any(g => g.name == a[0]) ? " shows" : " does not show")));
            // No grid is passed, so the obstacle lines carry no cell part.
            Add("played", "the downloaded level's obstacles in PlayerLevel from left to right: prefab, position, rotation, scale, layer", a => ListObstacles(Find<DownloadedLevel>().GetLevelObstacles(), null));
        }

        private void ListLevels()
        {
            // Rows print in SceneObjects order. Objects without a SearchResultLevel are skipped.
            foreach (SearchResultLevel row in EngineHost.SceneObjects().Select(g => g.GetComponent<SearchResultLevel>()).Where(r => r != null))
            {
                // The row's texts, hidden ones included, are joined with " | " in child order, so
                // an empty text shows as an empty field between two bars.
                output.WriteLine("row " + string.Join(" | ", row.gameObject.GetComponentsInChildren<Text>(true).Select(t => t.text)));
            }
        }

        private static SearchResultLevel LevelRow(string name)
        {
            // Unlike OpenUser, this takes the last matching row, so when two rows share a name,
            // the one later in SceneObjects order is pressed.
            return EngineHost.SceneObjects().Select(g => g.GetComponent<SearchResultLevel>())
                .LastOrDefault(r => r != null && r.gameObject.GetComponentsInChildren<Text>(true).Any(t => t.text == name))
                ?? throw new InvalidOperationException($"no level row of {name}");
        }
    }
}
