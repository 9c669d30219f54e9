// The commands of the built-in levels: choose a level by number, pause a running level, see the lit trophies and the customized looks.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Player
{
    public partial class Session
    {
        partial void AddLevelCommands()
        {
            // The main menu's Play button is pressed only when no TSUIButtons is found. One frame
            // then runs so the level select exists before its level button is clicked.
            Add("level", "N: choose level N on the level select (opened from the menu if needed) and play it", a => Report(() =>
            {
                if (Find<TSUIButtons>() == null)
                {
                    Click(new[] { "MainMenuButtonScript.PlayButton" });
                    EngineHost.RunFrames(1);
                }
                // The button name is built by concatenation: "level 3" clicks TSUIButtons.Level3.
                // The argument is not checked to be a number.
                Click(new[] { "TSUIButtons.Level" + a[0] });
            }, 2f));
            Add("pause", "press the pause button of the running level", a => Report(() => Click(new[] { "EndLevelScript.PauseButton" })));
            Add("trophies", "the trophies the trophy room shows lit", a =>
                output.WriteLine("lit: " + string.Join(" ", EngineHost.SceneObjects().Where(g => g.GetComponent<Image>() != null && g.GetComponent<Image>().sprite != null && g.GetComponent<Image>().sprite.name == "lit").Select(g => g.name))));
            Add("looks", "the customized looks the screen shows: the sprite or texture each Assign class set", a =>
            {
                // Takes objects that have any MonoBehaviour whose type name starts with "Assign".
                // Each object gives at most one line; objects with nothing shown are dropped, and
                // identical lines print once.
                foreach (string look in EngineHost.SceneObjects().Where(g => g.GetComponents<MonoBehaviour>().Any(c => c.GetType().Name.StartsWith("Assign"))).Select(LookOf).Where(l => l != null).Distinct())
                {
                    output.WriteLine(look);
                }
            });
        }

        private static string LookOf(GameObject g)
        {
            // Tries the Image's sprite first, then the SpriteRenderer's sprite, then the main
            // texture of the TrailRenderer's material. The cast lets the texture join the sprite
            // chain under the shared Object type.
            Object shown = g.GetComponent<Image>()?.sprite ?? g.GetComponent<SpriteRenderer>()?.sprite ?? (Object)g.GetComponent<TrailRenderer>()?.material.mainTexture;
            // Prints the object's path and the shown asset's name, or null when nothing was found,
            // which the caller then filters out.
            return shown != null ? $"{Path(g.transform)}: {shown.name}" : null;
        }
    }
}
