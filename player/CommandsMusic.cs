// The music screens' commands: choose from the song lists, tap music lines along with the song, list the lines, set a line's effects, list triggers and watch them fire in a playtest.
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Player
{
    public partial class Session
    {
        /// <summary>
        /// ChooseSong turns the first argument into its index in this array and finds the toggle of
        /// the same name. Songs prints the lists in this order, followed by TastyAlbums.
        /// </summary>
        private static readonly string[] Playlists = { "Originals", "Prirozo", "Tasty" };

        partial void AddMusicCommands()
        {
            Add("songs", "the song menu's lists (originals, playlist 1, albums, album songs) and the song playing", a => Songs());
            Add("song", "Playlist N [Album]: choose song N of that playlist (Originals, Prirozo, Tasty; Tasty takes the album's number too)", a => Report(() => ChooseSong(a), 3f));
            // The panel's handler is called directly, with no pointer event, once per command.
            Add("tap", "tap the line panel once (a music line at the song's current time)", a => Report(() => Find<UIMusicLineOptions>().GenerateMusicLine(null), 0f));
            Add("generate", "start line generation and play the song to its end, tapping a line on each beat heard", a => Report(() => TapAlong()));
            // N is one-based: "spikes 1" sets option 0. Setting a dropdown's value fires
            // onValueChanged only when it changes, so choosing the option already selected does
            // nothing.
            Add("spikes", "N: choose spike row design N in the style menu", a => Report(() => Scenes.Get<Dropdown>(Find<UIExtraOptions>(), "spikeRowColorSelector").value = int.Parse(a[0]) - 1));
            // Each channel is parsed with the invariant culture and used as given, so 0.5 is half
            // intensity.
            Add("colour", "R G B: set the colour picker (0-1 each)", a => Report(() => Find<uCPf.ColorPicker>().color = new Color(Number(a[0]), Number(a[1]), Number(a[2]))));
            Add("style", "the level style the editor holds and what its playtest shows", a => Style());
            Add("lines", "the level's music lines: ID, time, position and effects", a => Lines());
            // First throws InvalidOperationException when no line has that ID. The argument is
            // parsed again for each line compared.
            Add("effects", "N: open the effects of music line N (click its ID)", a => Report(() =>
                Find<CustomLevel>().GetMusicLines().First(l => l.GetID() == int.Parse(a[0])).EditMusicLineEffects()));
            Add("drop", "Name N: choose option N of the list of that name", a => Report(() =>
                Named<Dropdown>(a[0]).value = int.Parse(a[1]) - 1));
            Add("toggle", "Name on|off: switch the toggle of that name", a => Report(() =>
                Named<Toggle>(a[0]).isOn = a[1] == "on"));
            Add("shown", "what the playtest shows of the lines' effects: background, animations, particle colour, time scale", a => Shown());
            Add("triggers", "the level's triggers (type, group, settings) and the groups of its obstacles", a => Triggers());
            Add("playtest", "seconds: start the playtest and let it run, printing each trigger as it fires, then the grouped obstacles", a => Playtest(float.Parse(a[0], CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Searches only the direct children of the selection screen's playlistContainer for an
        /// exact name. First throws when none matches.
        /// </summary>
        private static Dropdown List(string name)
        {
            Transform lists = Scenes.Get<GameObject>(Find<UIMusicSelection>(), "playlistContainer").transform;
            return Enumerable.Range(0, lists.childCount).Select(i => lists.GetChild(i)).First(t => t.name == name).GetComponent<Dropdown>();
        }

        private void Songs()
        {
            foreach (string name in Playlists.Append("TastyAlbums"))
            {
                Dropdown list = List(name);
                // The selected option is marked with *: options A and B with value 1 print "A,
                // *B". A list that is not active in the hierarchy is tagged (hidden).
                output.WriteLine($"{name}{(list.gameObject.activeInHierarchy ? "" : " (hidden)")}: {string.Join(", ", list.options.Select((o, i) => (i == list.value ? "*" : "") + o.text))}");
            }
            // The preview is the AudioSource on the AudioManager instance. "nothing" covers both a
            // missing source and one that is not playing.
            AudioSource preview = ManagerBehaviour<AudioManager>.Instance.GetComponent<AudioSource>();
            output.WriteLine(preview != null && preview.isPlaying ? $"playing: {preview.clip.name} ({preview.clip.length:0.0} s)" : "playing: nothing");
        }

        // As a person does it: the playlist's toggle (the group turns the others off first), the album, then the song.
        private void ChooseSong(string[] a)
        {
            // Names are matched exactly and case-sensitively. An unknown name gives -1, and
            // toggles[playlist] then throws after the other toggles are already off.
            int playlist = System.Array.IndexOf(Playlists, a[0]);
            Toggle[] toggles = Playlists.Select(Named<Toggle>).ToArray();
            for (int i = 0; i < toggles.Length; i++)
            {
                if (i != playlist)
                {
                    toggles[i].isOn = false;
                }
            }
            toggles[playlist].isOn = true;
            // Waits after each change, so the album or song list is set only after the loading
            // screen has closed.
            WaitForDownload();
            // A third argument selects an album first: "song Tasty 2 1" chooses album 1, then song
            // 2 of it.
            if (a.Length > 2)
            {
                List("TastyAlbums").value = int.Parse(a[2]) - 1;
                WaitForDownload();
            }
            // The song list is the dropdown named after the playlist, and N is one-based.
            List(a[0]).value = int.Parse(a[1]) - 1;
            WaitForDownload();
        }

        // Until the song's loading screen has closed.
        private static void WaitForDownload()
        {
            // The loading screen object is fetched once, so the same object is polled until it
            // goes inactive.
            GameObject loading = Scenes.Get<GameObject>(Find<UIMusicSelection>(), "musicLoadingScreen");
            // One frame runs first, so a loading screen that opens on the next frame is active
            // before the check. Otherwise the wait could end at once.
            EngineHost.RunFrames(1);
            EngineHost.RunUntil(() => !loading.activeSelf, 60 * 60);
        }

        // The person taps the line panel on each beat they hear: RhythmTool's onsets while the song plays.
        private void TapAlong()
        {
            // The beat provider and the song's AudioSource are both taken from the CustomLevel's
            // object.
            CustomLevel level = Find<CustomLevel>();
            RhythmEventProvider beats = level.GetComponent<RhythmEventProvider>();
            AudioSource song = level.GetComponent<AudioSource>();
            UIMusicLineOptions panel = Find<UIMusicLineOptions>();
            // Each onset prints the song's current time and taps the panel once. The frame number
            // the event passes is not used.
            UnityEngine.Events.UnityAction<int> tap = frame =>
            {
                output.WriteLine(string.Format(CultureInfo.InvariantCulture, "beat at {0:0.00} s", song.time));
                panel.GenerateMusicLine(null);
            };
            // The listener is attached before generation starts, so no onset is missed, and
            // removed once the song stops, so later onsets do not tap.
            beats.onOnset.AddListener(tap);
            Find<UIMusicSelection>().StartGeneratingMusicLines();
            // The first wait lets the song start before the second waits for it to stop. Without
            // it, the second wait would end at once, before playback began.
            EngineHost.RunUntil(() => song.isPlaying, 600);
            EngineHost.RunUntil(() => !song.isPlaying, 60 * 600);
            beats.onOnset.RemoveListener(tap);
        }

        private void Style()
        {
            // The playtest mode is read from the same object as the editor mode.
            UIEditorMode editor = Find<UIEditorMode>();
            UIPlaytestMode playtest = editor.GetComponent<UIPlaytestMode>();
            // The current colour slot indexes the decoration colours, so only that slot's colour
            // prints.
            output.WriteLine($"vehicle {editor.GetVehicleChoice()} ground {editor.GetGroundChoice()} background {editor.GetWhiteBackgroundDesignChoice()} colour slot {editor.GetCurrentColorIndex()}: {editor.GetDecorationColors()[editor.GetCurrentColorIndex()]}");
            // Prints the sprite of the floor's first child, the background pattern's override
            // sprite and the top spike container's object name. A missing sprite prints as an
            // empty field.
            output.WriteLine($"shown: {Scenes.Get<GameObject>(playtest, "floor").transform.GetChild(0).GetComponent<SpriteRenderer>().sprite?.name}, "
                + $"{Scenes.Get<Image>(playtest, "backgroundPattern").overrideSprite?.name}, {Scenes.Get<GameObject>(playtest, "topSpikeContainer").name}");
        }

        private void Lines()
        {
            CustomLevel level = Find<CustomLevel>();
            // Lines print in the order GetMusicLines returns them.
            foreach (MusicLine line in level.GetMusicLines())
            {
                // Six effect references are collected; null ones are dropped, and each one set is
                // appended as a space followed by its name.
                string effects = string.Concat(new Object[] { line.GetBackground(), line.GetBackgroundAnimation(), line.GetWhiteBackgroundAnimation(), line.GetCameraAnimation(),
                    line.GetTopSpikesAnimation(), line.GetBottomSpikesAnimation() }.Where(e => e != null).Select(e => " " + e.name));
                output.WriteLine(string.Format(CultureInfo.InvariantCulture, "line {0} at {1:0.00} s x {2:0.00}{3}{4}{5}{6}", line.GetID(), line.GetTimeSpawned(), line.transform.position.x,
                    line.GetPlayerStartFlag() ? " start" : "", line.GetSlowMoFlag() ? " slowmo" : "", effects, line.GetParticleColor().a > 0f ? " particles " + line.GetParticleColor() : ""));
            }
        }
    

        private void Shown()
        {
            UIPlaytestMode playtest = Find<UIPlaytestMode>();
            // Gives the name of the Animation's default clip, or "none" when it has no clip.
            string Clip(string field) => Scenes.Get<Animation>(playtest, field).clip?.name ?? "none";
            // Time.timeScale is printed because the lines' slow-motion effect shows there, next to
            // the particle system's start colour.
            output.WriteLine(string.Format(CultureInfo.InvariantCulture, "background {0}, background animation {1}, pattern animation {2}, camera animation {3}, spikes {4}/{5}, particles {6}, time scale {7:0.0}",
                Scenes.Get<Image>(playtest, "backgroundGradient").overrideSprite?.name ?? "none", Clip("backgroundAnimation"), Clip("patternAnimation"), Clip("cameraAnimation"),
                Clip("topSpikes"), Clip("bottomSpikes"), Scenes.Get<ParticleSystem>(playtest, "mainParticles").startColor, Time.timeScale));
        }

        private void Triggers()
        {
            // Keeps obstacles that have a trigger, or at least one group, or both.
            foreach (Obstacle o in Find<CustomLevel>().GetLevelObstacles().Where(o => o != null && (o.GetTrigger() != null || o.GetGroups().Count > 0)))
            {
                Trigger t = o.GetTrigger();
                // Settings are appended only for an obstacle with a trigger. Only the first two
                // distance entries are printed.
                string settings = t == null ? "" : string.Format(CultureInfo.InvariantCulture, " {0} trigger: group {1}, distance ({2}, {3}), duration {4}, speed {5}, clockwise {6}, on enter {7}, on start {8}, always {9}",
                    t.GetTriggerType(), t.GetGroupID(), t.GetDistances()[0], t.GetDistances()[1], t.GetDuration(), t.GetSpeed(), t.GetClockwiseFlag(), t.GetEnterActivationFlag(), t.GetStartActivationFlag(), t.GetAlwaysActiveFlag());
                // Groups print space-separated inside brackets. A trigger obstacle with no group
                // prints "[]".
                output.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} at ({1:0.00}, {2:0.00}) groups [{3}]{4}", PrefabName(o), o.transform.position.x, o.transform.position.y,
                    string.Join(" ", o.GetGroups()), settings));
            }
        }

        // Each trigger's events as the playtest assigned them, heard while the game runs.
        private void Playtest(float seconds)
        {
            // The playtest starts before the handlers are attached, so the triggers found are
            // those of the running playtest.
            Find<UIEditorMode>().StartPlaytesting();
            Transform player = Find<DashPlayer>().transform;
            // Times are measured from here: a trigger firing 2.25 s later prints "fired at 2.25
            // s".
            float start = Time.time;
            void Fired(Trigger t) => output.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} trigger (group {1}) fired at {2:0.00} s, player x {3:0.00}",
                t.GetTriggerType(), t.GetGroupID(), Time.time - start, player.position.x));
            Trigger[] triggers = Find<CustomLevel>().GetLevelObstacles().Where(o => o != null && o.GetTrigger() != null).Select(o => o.GetTrigger()).ToArray();
            foreach (Trigger t in triggers)
            {
                // foreach gives each lambda its own t, so every handler reports the trigger it was
                // attached to. Move, rotate and flash events each print a line.
                t.OnMove += (fx, fy, x, y, d) => Fired(t);
                t.OnRotate += (s, r, c, g, a) => Fired(t);
                t.OnFlash += alpha => Fired(t);
            }
            // The game runs for the given seconds, and lines print as triggers fire.
            EngineHost.RunSeconds(seconds);
            // Afterwards, each grouped obstacle's final position, rotation and sprite alpha is
            // printed.
            foreach (Obstacle o in Find<CustomLevel>().GetLevelObstacles().Where(o => o != null && o.GetGroups().Count > 0))
            {
                output.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} at ({1:0.00}, {2:0.00}) rotation {3:0} alpha {4:0.0}", PrefabName(o),
                    o.transform.position.x, o.transform.position.y, o.transform.eulerAngles.z, o.GetComponent<SpriteRenderer>().color.a));
            }
        }
    }
}
