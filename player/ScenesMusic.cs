// The editor's music screens: the song menu's wiring and the original songs, the music-line options, and the additive
// scenes "Music Line Effects", "Trigger Menu" and "Extra Options", wired as their code expects.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Player
{
    public static partial class Scenes
    {
        /// <summary>
        /// Pairs the level editor, three menu scenes and the music line prefab each with the
        /// MusicScene method that wires it.
        /// </summary>
        static partial void RegisterMusic()
        {
            EngineHost.ExtendScene("Level Editor", MusicScene.ExtendEditor);
            EngineHost.RegisterScene("Extra Options", MusicScene.ExtraOptions);
            EngineHost.RegisterScene("Music Line Effects", MusicScene.MusicLineEffects);
            EngineHost.RegisterScene("Trigger Menu", MusicScene.TriggerMenu);
            EngineHost.ExtendPrefab("Level Editor/MusicLine", MusicScene.Line);
        }
    }

    /// <summary>
    /// Holds the builders that RegisterMusic hands to EngineHost, plus the sprite arrays and small
    /// factories they share.
    /// </summary>
    public static class MusicScene
    {
        // The original songs stand in as click tracks (beats per minute), slow enough that every beat gives a line.
        private static readonly int[] OriginalTempos = { 50, 40 };

        /// <summary>
        /// The playtest mode (set in ExtendEditor) and the style menu (set in ExtraOptions) are
        /// given these same two arrays, so both index identical ground and background sprites.
        /// </summary>
        public static readonly Sprite[] Grounds = Scenes.Sprites("Ground", 5);
        public static readonly Sprite[] Backgrounds = Scenes.Sprites("Background", 10);

        // The spike row designs of the style menu: the editor's own and two more.
        private static void SpikeDesigns()
        {
            // The organizer is reached through the class, so it outlives a single editor load;
            // every later ExtendEditor call sees what an earlier one added.
            SpikesColorOrganizer organizer = LevelEditorScene.SpikesColors;
            // Once the organizer holds more than one design, the red and blue pairs are already
            // there. Returning here keeps a second editor load from appending them again, which
            // would grow the list by two each time.
            if (organizer.GetDesigns().Length > 1)
            {
                return;
            }
            // Copies the existing designs first, so the editor's own pair stays at index 0 and the
            // new pairs follow at 1 and 2, matching the order of the three names written below.
            List<SpikeRowDesignPairs> designs = new List<SpikeRowDesignPairs>(organizer.GetDesigns());
            foreach (string colour in new[] { "Red", "Blue" })
            {
                SpikeRowDesignPairs pair = new SpikeRowDesignPairs();
                // The top and bottom rows of a colour share one naming scheme, e.g. "Red" gives
                // "Level Editor/RedTopSpikes", built by Row("RedTopSpikes") when the prefab is
                // needed.
                Scenes.Set(pair, "topSpikesDesign", LevelEditorScene.Prefab("Level Editor/" + colour + "TopSpikes", () => Row(colour + "TopSpikes")));
                Scenes.Set(pair, "bottomSpikesDesign", LevelEditorScene.Prefab("Level Editor/" + colour + "BottomSpikes", () => Row(colour + "BottomSpikes")));
                designs.Add(pair);
            }
            // Both fields are replaced together so names[i] labels designPairs[i] in the style
            // menu's dropdown.
            Scenes.Set(organizer, "names", new[] { "Spikes", "Red Spikes", "Blue Spikes" });
            Scenes.Set(organizer, "designPairs", designs.ToArray());
        }

        /// <summary>
        /// A bare row object carrying an Animation component, as a spike design prefab.
        /// </summary>
        private static GameObject Row(string name)
        {
            GameObject row = Scenes.Obj(name);
            row.AddComponent<Animation>();
            return row;
        }

        public static void ExtendEditor()
        {
            // Everything below hangs off the EditorUI object, so it has to exist when the editor
            // scene is extended.
            GameObject ui = GameObject.Find("EditorUI");
            // Runs before any menu reads the spike designs, so the style menu built later already
            // lists all of them.
            SpikeDesigns();
            UIPlaytestMode playtest = ui.GetComponent<UIPlaytestMode>();
            Scenes.Set(playtest, "groundImgs", Grounds);
            Scenes.Set(playtest, "backgroundImgs", Backgrounds);
            // The obstacle editor's group menu shows a button per group of the selection.
            UIObstacleEditor obstacleEditor = ui.GetComponent<UIObstacleEditor>();
            // The object that shows group numbers is placed inside the obstacle editor's existing
            // group menu object.
            Scenes.Set(obstacleEditor, "groupNumberDisplay", Scenes.Obj("GroupNumbers", Scenes.Get<GameObject>(obstacleEditor, "groupMenu")));
            Scenes.Set(obstacleEditor, "groupButtonPrefab", LevelEditorScene.Prefab("Level Editor/GroupButton", () =>
            {
                Button button = LevelEditorScene.Btn("GroupButton", null);
                Scenes.Set(button.gameObject.AddComponent<UIGroupButton>(), "groupText", LevelEditorScene.UI<Text>("Number", button.gameObject));
                return button.gameObject;
            }));
            // The wave vehicle colours its trail.
            Scenes.Get<DashPlayer>(playtest, "player").gameObject.AddComponent<AssignTrailColorWave>();
            UIMusicSelection music = ui.GetComponent<UIMusicSelection>();
            // The organizer's clips are rewritten in place, not copied, so the song menu plays the
            // click tracks directly.
            MusicOrganizer organizer = Scenes.Get<MusicOrganizer>(music, "musicOrganizer");
            AudioClip[] originals = organizer.GetMusic();
            for (int i = 0; i < originals.Length; i++)
            {
                // Tempos repeat by index: clips 0, 1, 2 get 50, 40, 50 beats per minute.
                Clicks(originals[i], OriginalTempos[i % OriginalTempos.Length]);
            }
            // Each playlist toggle calls TogglePlaylistChoice with its index; each dropdown chooses from its list.
            Transform toggles = Scenes.Get<GameObject>(music, "playlistToggleGroup").transform;
            for (int i = 0; i < toggles.childCount; i++)
            {
                // A for loop shares one i across iterations; without this copy every listener
                // would capture i's last value, childCount, instead of its own index.
                int index = i;
                // The toggle's new state is ignored, so switching a toggle on or off both call
                // TogglePlaylistChoice with that toggle's index.
                toggles.GetChild(i).GetComponent<Toggle>().onValueChanged.AddListener(on => music.TogglePlaylistChoice(index));
            }
            // Writing the field instead of the isOn property marks the first toggle as on without
            // raising onValueChanged, so TogglePlaylistChoice(0) is not called while wiring.
            Scenes.Set(toggles.GetChild(0).GetComponent<Toggle>(), "m_IsOn", true);
            Transform lists = Scenes.Get<GameObject>(music, "playlistContainer").transform;
            for (int i = 0; i < lists.childCount; i++)
            {
                // Each dropdown's caption is its child named "Label".
                Dropdown list = lists.GetChild(i).GetComponent<Dropdown>();
                list.captionText = LevelEditorScene.UI<Text>("Label", list.gameObject);
                // The handler is picked once, while wiring, so the lambdas do not capture i:
                // dropdown 0 chooses an original song, dropdown 3 the Tasty album, and every other
                // index a network song.
                list.onValueChanged.AddListener(i == 0 ? v => music.ChooseOriginalSong() : i == 3 ? v => music.ChooseTastyAlbum() : v => music.ChooseNetworkSong());
            }
            Scenes.Set(music, "songListRefreshButton", LevelEditorScene.Btn("RefreshSongList", ui).gameObject);
            Scenes.Set(music, "loadingSpinner", Scenes.Obj("LoadingSpinner", ui));
            // The cancel button is a child of the loading screen the music selection already
            // holds, not of EditorUI.
            Scenes.Set(music, "loadingScreenCancelButton", LevelEditorScene.Btn("CancelDownload", Scenes.Get<GameObject>(music, "musicLoadingScreen")).gameObject);
            Scenes.Set(music, "prirozoWhiteBG", Scenes.Obj("PlaylistBG1", ui));
            Scenes.Set(music, "tastyWhiteBG", Scenes.Obj("PlaylistBG2", ui));

            // The line generation panel: play, pause, stop, save, clear and close, each faded through its CanvasGroup.
            UIMusicLineOptions options = ui.AddComponent<UIMusicLineOptions>();
            // The panel starts hidden and UIMusicLineOptions gets it as its musicLineOptions
            // field.
            GameObject panel = Scenes.Obj("MusicLinePanel", ui);
            panel.SetActive(false);
            Scenes.Set(options, "musicLineOptions", panel);
            foreach (string name in new[] { "playButton", "pauseButton", "stopButton", "saveLinesButton", "clearLinesButton", "closeButton" })
            {
                // Each button object has the same name as the UIMusicLineOptions field it fills.
                Scenes.Set(options, name, LevelEditorScene.Btn(name, panel));
            }
            Scenes.Labels(panel, typeof(TranslateTapToAddMusicLine), typeof(TranslateFirstLine));
        }

        // The level style menu, loaded over the editor.
        public static void ExtraOptions()
        {
            GameObject menu = Scenes.Obj("ExtraOptions");
            UIExtraOptions options = menu.AddComponent<UIExtraOptions>();
            GameObject swatches = Scenes.Obj("DecorationColors", menu);
            GameObject toggles = Scenes.Obj("ColorToggles", menu);
            List<Toggle> colorToggles = new List<Toggle>();
            // Seven colour slots; slot i pairs a swatch image and a toggle, both named "Color" +
            // i, under different parents.
            for (int i = 0; i < 7; i++)
            {
                // Copied per iteration for the same closure reason as the playlist toggles.
                int index = i;
                LevelEditorScene.UI<Image>("Color" + i, swatches);
                Toggle toggle = LevelEditorScene.UI<Toggle>("Color" + i, toggles);
                // Only the toggle switching on makes a choice, so a toggle switching off never
                // reports its index.
                toggle.onValueChanged.AddListener(on => { if (on) options.ChooseRepresentativeColor(index); });
                colorToggles.Add(toggle);
            }
            Scenes.Set(options, "colorToggles", colorToggles);
            Scenes.Set(options, "decorationColorContainer", swatches);
            Scenes.Set(options, "colorPicker", LevelEditorScene.UI<uCPf.ColorPicker>("ColorPicker", menu));
            // Needs the active created level of LevelManager; its controller supplies the
            // organizers the menu edits.
            ScriptableObjectController organizers = LevelManager.Instance.GetActiveCreatedLevel().GetComponent<ScriptableObjectController>();
            Scenes.Set(options, "bgColorOrganizer", organizers.GetBGColorOrganizer());
            Scenes.Set(options, "spikesColorOrganizer", organizers.GetSpikesColorOrganizer());
            Dropdown spikes = LevelEditorScene.UI<Dropdown>("SpikeRows", menu);
            spikes.captionText = LevelEditorScene.UI<Text>("Label", spikes.gameObject);
            spikes.onValueChanged.AddListener(v => options.ChooseSpikeRowColor());
            Scenes.Set(options, "spikeRowColorSelector", spikes);
            GameObject previews = Scenes.Obj("SpikeRowPreview", menu);
            // One hidden preview object per spike design name, each named after its design, under
            // SpikeRowPreview.
            foreach (string name in organizers.GetSpikesColorOrganizer().GetNames())
            {
                Scenes.Obj(name, previews).SetActive(false);
            }
            Scenes.Set(options, "spikeRowDesignPreview", previews);
            Scenes.Set(options, "endLevelAfterLineToggle", LevelEditorScene.UI<Toggle>("EndLevelAfterLine", menu));
            options.groundImage = LevelEditorScene.UI<Image>("Ground", menu);
            options.groundImgs = Grounds;
            options.backgroundImage = LevelEditorScene.UI<Image>("Background", menu);
            options.backgroundImgs = Backgrounds;
            options.shine = LevelEditorScene.UI<Image>("Shine", menu);
            Scenes.Labels(menu, typeof(TranslateExtraOptions), typeof(TranslateDecorationColors), typeof(TranslateSpikeDesign), typeof(TranslateEndOfLevel));
        }

        // A decaying tone at every beat of the clip's length.
        public static void Clicks(AudioClip clip, int tempo)
        {
            // The buffer interleaves channels: sample i of channel c sits at i * channels + c.
            float[] samples = new float[clip.samples * clip.channels];
            // Samples between beats. At 44100 Hz and tempo 50 that is 44100 * 60 / 50 = 52920
            // samples, about 1.2 s.
            int beat = clip.frequency * 60 / tempo;
            // The click lasts a 25th of a second: 1764 samples at 44100 Hz.
            int click = clip.frequency / 25;
            for (int i = 0; i < clip.samples; i++)
            {
                int offset = i % beat;
                // Inside the click the value is an 880 Hz sine scaled by 0.8 and an exponential
                // decay reaching exp(-6), about 0.0025, at the click's end; the rest of each beat
                // is silence.
                float value = offset < click ? (float)(0.8 * System.Math.Exp(-6.0 * offset / click) * System.Math.Sin(2 * System.Math.PI * 880.0 * offset / clip.frequency)) : 0f;
                for (int c = 0; c < clip.channels; c++)
                {
                    samples[i * clip.channels + c] = value;
                }
            }
            // Writes the whole buffer from the clip's first sample, replacing all of its audio.
            clip.SetData(samples, 0);
        }

        // The level's assets, for the editor's level and the downloaded one: the palette, the spike designs and the music
        // lines' effects (option 0 of each effect list keeps what the line before set, then two choices).
        public static void Organizers(ScriptableObjectController organizers)
        {
            // The categorizer and spike colours come from LevelEditorScene, so every level handed
            // here shares those two objects; the effect organizers below are new instances on each
            // call.
            Scenes.Set(organizers, "obstacleCategorizer", LevelEditorScene.Categorizer);
            Scenes.Set(organizers, "spikesColorOrganizer", LevelEditorScene.SpikesColors);
            string[] backgrounds = { "Same", "Blue", "Pink" };
            Scenes.Set(organizers, "bgColorOrganizer", Organizer<BGColorOrganizer>(backgrounds, ("backgrounds", Choices<Sprite>(backgrounds, "Background"))));
            string[] pulses = { "None", "Pulse", "Wave" };
            Scenes.Set(organizers, "bgAnimOrganizer", Organizer<BGAnimationOrganizer>(pulses, ("animations", Choices<AnimationClip>(pulses, "Background"))));
            Scenes.Set(organizers, "whiteBGAnimOrganizer", Organizer<WhiteBGAnimOrganizer>(pulses, ("animations", Choices<AnimationClip>(pulses, "Pattern"))));
            string[] moves = { "None", "Zoom", "Shake" };
            // Camera and spike effects carry a preview clip list and a game clip list, e.g. "Zoom"
            // gives "ZoomCameraPreview" and "ZoomCamera".
            Scenes.Set(organizers, "cameraAnimOrganizer", Organizer<CameraAnimationOrganizer>(moves,
                ("previewAnimations", Choices<AnimationClip>(moves, "CameraPreview")), ("gameAnimations", Choices<AnimationClip>(moves, "Camera"))));
            string[] bounces = { "None", "Bounce", "Close" };
            Scenes.Set(organizers, "topSpikesAnimOrganizer", Organizer<TopSpikesAnimationOrganizer>(bounces,
                ("previewAnimations", Choices<AnimationClip>(bounces, "TopSpikesPreview")), ("gameAnimations", Choices<AnimationClip>(bounces, "TopSpikes"))));
            Scenes.Set(organizers, "bottomSpikesAnimOrganizer", Organizer<BottomSpikesAnimationOrganizer>(bounces,
                ("previewAnimations", Choices<AnimationClip>(bounces, "BottomSpikesPreview")), ("gameAnimations", Choices<AnimationClip>(bounces, "BottomSpikes"))));
        }

        private static T[] Choices<T>(string[] names, string kind) where T : Object, new()
        {
            // Index 0 is left null and the loop starts at 1: for { "Same", "Blue", "Pink" } and
            // "Background" this gives [null, "BlueBackground", "PinkBackground"], so option 0 has
            // no asset of its own.
            T[] choices = new T[names.Length];
            for (int i = 1; i < names.Length; i++)
            {
                choices[i] = new T { name = names[i] + kind };
            }
            return choices;
        }

        /// <summary>
        /// Builds a fresh organizer, sets its names, then each (field, values) pair in the order
        /// given.
        /// </summary>
        private static T Organizer<T>(string[] names, params (string field, System.Array values)[] arrays) where T : ScriptableObject
        {
            T organizer = ScriptableObject.CreateInstance<T>();
            Scenes.Set(organizer, "names", names);
            foreach (var (field, values) in arrays)
            {
                Scenes.Set(organizer, field, values);
            }
            return organizer;
        }

        // A music line's label, image and drag bounds.
        public static void Line(GameObject line)
        {
            // The prefab must already carry a MusicLine; this only fills its references.
            MusicLine music = line.GetComponent<MusicLine>();
            GameObject canvas = Scenes.Obj("InnerCanvas", line);
            Scenes.Set(music, "innerCanvas", canvas);
            Scenes.Set(music, "lineImage", LevelEditorScene.UI<Image>("Line", canvas));
            Button id = LevelEditorScene.Btn("ID", canvas);
            Scenes.Set(music, "idButton", id);
            Scenes.Set(music, "idField", LevelEditorScene.UI<Text>("Number", id.gameObject));
            // Set hands back the value it stored, which is cast to reach the bound's object and
            // hide it, so both bounds start hidden.
            foreach (string bound in new[] { "leftBound", "rightBound" })
            {
                ((Image)Scenes.Set(music, bound, LevelEditorScene.UI<Image>(bound, canvas))).gameObject.SetActive(false);
            }
        }

        // The effects menu of the line being edited, loaded over the editor: seven lists, each choosing and previewing, and two toggles.
        public static void MusicLineEffects()
        {
            GameObject menu = Scenes.Obj("MusicLineEffects");
            UIMusicLineEffects effects = menu.AddComponent<UIMusicLineEffects>();
            PreviewMainScript preview = LevelEditorScene.UI<PreviewMainScript>("Preview", menu);
            // Preview and effects point at each other: the preview gets the menu here and the menu
            // gets the preview as effectPreviewer.
            preview.musicLineEffectsUI = effects;
            Scenes.Set(effects, "effectPreviewer", preview);
            ScriptableObjectController organizers = LevelManager.Instance.GetActiveCreatedLevel().GetComponent<ScriptableObjectController>();
            Scenes.Set(effects, "bgColorOrganizer", organizers.GetBGColorOrganizer());
            Scenes.Set(effects, "bgAnimOrganizer", organizers.GetBGAnimOrganizer());
            Scenes.Set(effects, "whiteBGAnimOrganizer", organizers.GetWhiteBGAnimOrganizer());
            Scenes.Set(effects, "cameraAnimOrganizer", organizers.GetCameraAnimOrganizer());
            Scenes.Set(effects, "topSpikesAnimOrganizer", organizers.GetTopSpikesAnimOrganizer());
            Scenes.Set(effects, "bottomSpikesAnimOrganizer", organizers.GetBottomSpikesAnimOrganizer());
            // The particle colours do not come from the level's controller; a new organizer is
            // built each time the menu loads.
            ParticleColorOrganizer particles = ScriptableObject.CreateInstance<ParticleColorOrganizer>();
            Scenes.Set(particles, "names", new[] { "Same", "Blue", "Pink" });
            Scenes.Set(particles, "colorPreviews", new[] { new Sprite(), new Sprite(), new Sprite() });
            // Entry 0 sits with "Same" and is all zero, while entries 1 and 2 are real blue and
            // pink.
            Scenes.Set(particles, "colors", new[] { new Color(0f, 0f, 0f, 0f), Color.blue, new Color(1f, 0.4f, 0.7f, 1f) });
            Scenes.Set(effects, "particleColorOrganizer", particles);
            var lists = new (string name, string field, UnityEngine.Events.UnityAction choose, UnityEngine.Events.UnityAction show)[]
            {
                ("Background", "bgColorSelector", effects.SelectedBackground, preview.PreviewBackgroundColor),
                ("BackgroundAnimation", "bgAnimationSelector", effects.SelectedBackgroundAnimation, preview.PreviewBackgroundAnimation),
                ("PatternAnimation", "whiteBGAnimationSelector", effects.SelectedWhiteBackgroundAnimation, preview.PreviewWhiteBackgroundAnimation),
                ("CameraAnimation", "cameraAnimationSelector", effects.SelectedCameraAnimation, preview.PreviewCameraAnimation),
                ("ParticleColor", "particleColorSelector", effects.SelectedParticleColor, preview.PreviewParticleColor),
                ("TopSpikesAnimation", "topSpikesAnimationSelector", effects.SelectedTopSpikesAnimation, preview.PreviewTopSpikeRowAnimation),
                ("BottomSpikesAnimation", "bottomSpikesAnimationSelector", effects.SelectedBottomSpikesAnimation, preview.PreviewBottomSpikeRowAnimation),
            };
            foreach (var list in lists)
            {
                Dropdown dropdown = LevelEditorScene.UI<Dropdown>(list.name, menu);
                dropdown.captionText = LevelEditorScene.UI<Text>("Label", dropdown.gameObject);
                // Each change first calls the menu's selection method and then the preview's;
                // foreach gives each iteration its own list, so each dropdown calls its own pair.
                dropdown.onValueChanged.AddListener(v => { list.choose(); list.show(); });
                Scenes.Set(effects, list.field, dropdown);
            }
            Scenes.Set(effects, "playerStartToggle", LevelEditorScene.UI<Toggle>("PlayerStart", menu));
            Scenes.Set(effects, "slowMoToggle", LevelEditorScene.UI<Toggle>("SlowMotion", menu));
            Scenes.Labels(menu, typeof(TranslateColorAnimation), typeof(TranslateParticleColor), typeof(TranslateTopSpikesAnimation), typeof(TranslatePlayerStart), typeof(TranslateSlowMotion));
        }

        // The trigger's settings, loaded over the editor: one page per TriggerType, in its order; each object is named after its field.
        public static void TriggerMenu()
        {
            GameObject menu = Scenes.Obj("TriggerMenu");
            UITrigger ui = menu.AddComponent<UITrigger>();
            TranslateTrigger title = LevelEditorScene.UI<TranslateTrigger>("Title", menu);
            title.txt = title.gameObject.AddComponent<Text>();
            Scenes.Set(ui, "menuTitle", title);
            Scenes.Set(ui, "appearMethods", new List<string> { "Fade", "Pop", "Slide" });
            List<GameObject> pages = new List<GameObject>();
            // One page per TriggerType name, lowercased and in declaration order, so the list's
            // index follows the enum's.
            foreach (string type in System.Enum.GetNames(typeof(Trigger.TriggerType)))
            {
                pages.Add(Scenes.Obj(type.ToLower(), menu));
            }
            Scenes.Set(ui, "triggerMenus", pages);
            // Finds the first page whose name begins the field, e.g. "rotateCenterGroupField" goes
            // to a page named "rotate"; with no matching page it gives null.
            GameObject Page(string field) => pages.Find(p => field.StartsWith(p.name));
            // Each call takes the value's name, its slider range (here -20 to 20) and its text and
            // slider setters on UITrigger.
            Pair(ui, Page("move"), "moveX", -20f, 20f, ui.SetXDistanceByTextbox, ui.SetXDistanceBySlider);
            Pair(ui, Page("move"), "moveY", -20f, 20f, ui.SetYDistanceByTextbox, ui.SetYDistanceBySlider);
            Pair(ui, Page("move"), "moveDuration", 0f, 10f, ui.SetMoveDurationByTextbox, ui.SetMoveDurationBySlider);
            Pair(ui, Page("rotate"), "rotateSpeed", 0f, 10f, ui.SetRotateSpeedByTextbox, ui.SetRotateSpeedBySlider);
            Pair(ui, Page("rotate"), "rotateCount", 0f, 10f, ui.SetRotateDurationByTextbox, ui.SetRotateDurationBySlider);
            Pair(ui, Page("flash"), "flashDelay", 0f, 5f, ui.SetFlashDelayByTextbox, ui.SetFlashDelayBySlider);
            foreach (string field in new[] { "moveXFollowToggle", "moveYFollowToggle", "moveAlwaysActiveToggle", "moveOnEnterToggle", "moveOnStartToggle",
                "rotateClockwiseToggle", "rotateCounterclockwiseToggle", "rotateAlwaysActiveToggle", "rotateOnEnterToggle", "rotateOnStartToggle",
                "flashOnEnterToggle", "flashOnStartToggle", "appearOnEnterToggle", "appearOnStartToggle" })
            {
                Scenes.Set(ui, field, LevelEditorScene.UI<Toggle>(field, Page(field)));
            }
            foreach (string field in new[] { "moveGroupField", "rotateRotationGroupField", "rotateCenterGroupField", "flashGroupField", "appearGroupField" })
            {
                Scenes.Set(ui, field, LevelEditorScene.UI<InputField>(field, Page(field)));
            }
            foreach (string field in new[] { "moveEasingDropdown", "rotateEasingDropdown" })
            {
                ((Dropdown)Scenes.Set(ui, field, LevelEditorScene.UI<Dropdown>(field, Page(field)))).AddOptions(new List<string> { "Linear", "Ease In", "Ease Out" });
            }
            Scenes.Set(ui, "appearMethodText", LevelEditorScene.UI<Text>("appearMethodText", Page("appear")));
            Scenes.Labels(menu, typeof(TranslateSpeed), typeof(TranslateClockwise), typeof(TranslateCounterclockwise), typeof(TranslateDuration), typeof(TranslateFlashDelay),
                typeof(TranslateOnEnter), typeof(TranslateOnStart), typeof(TranslateGroup), typeof(TranslateRotationGroup));
        }

        // A value shown in a text box and on a slider, each keeping the other in step.
        private static void Pair(UITrigger ui, GameObject page, string name, float min, float max, UnityEngine.Events.UnityAction<string> byText, UnityEngine.Events.UnityAction<float> bySlider)
        {
            // Object and field names share the value's name, e.g. "moveX" gives "moveXField" and
            // "moveXSlider".
            InputField field = LevelEditorScene.UI<InputField>(name + "Field", page);
            field.onValueChanged.AddListener(byText);
            Slider slider = LevelEditorScene.UI<Slider>(name + "Slider", page);
            // The range is set before the listener is added, so any clamping of the slider's value
            // during setup does not reach UITrigger.
            slider.minValue = min;
            slider.maxValue = max;
            slider.onValueChanged.AddListener(bySlider);
            Scenes.Set(ui, name + "Field", field);
            Scenes.Set(ui, name + "Slider", slider);
        }
    }
}
