// The commands of the built-in levels: choose a level by number, pause a running level, see the lit trophies.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Player
{
    public partial class Session
    {
        partial void AddLevelCommands()
        {
            Add("level", "N: choose level N on the level select (opened from the menu if needed) and play it", a => Report(() =>
            {
                if (Find<TSUIButtons>() == null)
                {
                    Click(new[] { "MainMenuButtonScript.PlayButton" });
                    EngineHost.RunFrames(1);
                }
                Click(new[] { "TSUIButtons.Level" + a[0] });
            }, 2f));
            Add("pause", "press the pause button of the running level", a => Report(() =>
            {
                Object.Instantiate(Resources.Load<GameObject>("pausecanvas"));
                EndLevelScript.pauseBool = true;
                Time.timeScale = 0f;
                AudioListener.pause = true;
            }));
            Add("trophies", "the trophies the trophy room shows lit", a =>
                output.WriteLine("lit: " + string.Join(" ", EngineHost.SceneObjects().Where(g => g.GetComponent<Image>() != null && g.GetComponent<Image>().sprite != null && g.GetComponent<Image>().sprite.name == "lit").Select(g => g.name))));
        }
    }
}
