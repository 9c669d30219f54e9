// Commands for the options, customize and prize-box jobs (J3, J5-J9) that need more than a button press.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Player
{
    public partial class Session
    {
        partial void AddCustomizeCommands()
        {
            // The arguments go to Click unchanged.
            Add("step", "Class.Method: press a picker's button, then show the looks (sprites) it changed too", a => Pick(a));
            Add("options", "what the options apply outside the screen: resolution, orientation, sound, music, AR", a => Options());
        }

        private void Pick(string[] a)
        {
            // The snapshot is taken before the press, so Changed can compare the looks as they
            // were with the looks after it.
            Dictionary<string, string> looks = Looks();
            Report(() => Click(a));
            foreach (var look in Changed(looks, Looks()))
            {
                output.WriteLine($"look {look.Key}: {look.Value}");
            }
        }

        /// <summary>
        /// Maps each object's path to the name of its Image's sprite. Objects with no Image or no
        /// sprite are left out. If two objects share a path, the indexer keeps the one visited
        /// later.
        /// </summary>
        private static Dictionary<string, string> Looks()
        {
            var looks = new Dictionary<string, string>();
            foreach (GameObject go in EngineHost.SceneObjects())
            {
                Image image = go.GetComponent<Image>();
                if (image != null && image.sprite != null)
                {
                    looks[Path(go.transform)] = image.sprite.name;
                }
            }
            return looks;
        }

        private void Options()
        {
            // Reads engine-wide state rather than anything on the screen: the screen size and
            // orientation, and AudioListener.pause, which pauses all audio while true.
            output.WriteLine($"resolution {UnityEngine.Screen.width}x{UnityEngine.Screen.height}, orientation {UnityEngine.Screen.orientation}, sound {(AudioListener.pause ? "paused" : "on")}");
            // FindGameObjectWithTag returns null when no active object has the tag; the music line
            // is printed only when such an object has an AudioSource.
            GameObject music = GameObject.FindGameObjectWithTag("MainMusic");
            AudioSource source = music != null ? music.GetComponent<AudioSource>() : null;
            if (source != null)
            {
                output.WriteLine($"music {(source.clip != null ? source.clip.name : "none")}, volume {source.volume}");
            }
            // The AR line is printed only when an ARScript is found.
            ARScript ar = Find<ARScript>();
            if (ar != null)
            {
                output.WriteLine($"AR {(ar.playingAR ? "playing" : "stopped")}");
            }
        }
    }
}
