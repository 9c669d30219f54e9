// The level editor's scene, its prefabs and its assets (the palette and the organizers), wired as the editor's code expects.
using System.Collections.Generic;
using System.Reflection;
using GridFramework.Grids;
using GridFramework.Renderers.Rectangular;
using UnityEngine;
using UnityEngine.UI;
using static Player.Scenes;

namespace Player
{
    public static partial class Scenes
    {
        static partial void RegisterEditor()
        {
            // The editor's menu is registered as a prefab, while Level Editor and DialogBox are
            // whole scenes built by the methods below.
            EngineHost.RegisterPrefab("leveleditormainmenu", LevelEditorScene.MainMenu);
            EngineHost.RegisterScene("Level Editor", LevelEditorScene.Build);
            EngineHost.RegisterScene("DialogBox", LevelEditorScene.DialogBox);
        }
    }

    // The Level Editor scene. Public members are meant for the other editor screens' builders (music, triggers, style, upload).
    public static class LevelEditorScene
    {
        // The obstacle palette, category by category in ObstacleCategoryKey's order: prefab name, hazard, capabilities.
        private static readonly string[][] Palette =
        {
            new[] { "Cloud", "Star" },
            new[] { "SpeedBoost" },
            new[] { "Spike", "SmallSpike" },
            new[] { "Block", "HalfBlock" },
            new[] { "Saw" },
            new[] { "Rect" },
            new[] { "Rocket" },
            new[] { "Key", "DemonKey" },
            new[] { "MoveTrigger", "RotateTrigger", "FlashTrigger", "AppearTrigger" },
            new[] { "StartPos" },
        };

        /// <summary>
        /// Names in this set get the "Respawn" tag on their collider child in ObstaclePrefab.
        /// </summary>
        private static readonly HashSet<string> Hazards = new HashSet<string> { "Spike", "SmallSpike", "Saw" };

        /// <summary>
        /// Set once Build has run. It holds the UIPreEditor that EditorUI returns, and that object
        /// is also the parent of the camera pad and slider.
        /// </summary>
        public static UIPreEditor Editor { get; private set; }

        // A prefab: built once outside any scene, as Instantiate's original.
        public static GameObject Prefab(string path, System.Func<GameObject> build)
        {
            // Registration must come first, because the object returned is whatever Resources.Load
            // then finds for this same path.
            EngineHost.RegisterPrefab(path, build);
            return Resources.Load<GameObject>(path);
        }

        public static Button Btn(string name, GameObject parent)
        {
            // The Image is added before the Button on the same object, and each button also gets a
            // CanvasGroup.
            GameObject go = Scenes.Obj(name, parent);
            go.AddComponent<Image>();
            go.AddComponent<CanvasGroup>();
            return go.AddComponent<Button>();
        }

        public static T UI<T>(string name, GameObject parent) where T : Component
        {
            return Scenes.Obj(name, parent).AddComponent<T>();
        }

        // The level editor's menu, opened from the customize screen.
        public static GameObject MainMenu()
        {
            GameObject canvas = Scenes.Obj("leveleditormainmenu");
            // The menu script sits on the canvas root and points MAINCANVASgameObject back at that
            // same root.
            UIMainMenu menu = canvas.AddComponent<UIMainMenu>();
            menu.MAINCANVASgameObject = canvas;
            menu.DisclaimerGO = Hidden("Disclaimer", canvas);
            menu.newFeaturedIcon = Hidden("NewFeaturedIcon", canvas);
            // The menu's button list starts empty.
            Set(menu, "mainMenuButtons", new List<Button>());
            Set(menu, "loadingMessage", Hidden("Loading", canvas));
            Labels(canvas, typeof(TranslateLevelEditor), typeof(TranslateLevelEditorWIP), typeof(TranslateSaved), typeof(TranslateFeatured), typeof(TranslateRecentlyPlayed));
            return canvas;
        }

        public static void DialogBox()
        {
            GameObject box = Scenes.Obj("DialogBox");
            UIDialogBox dialog = box.AddComponent<UIDialogBox>();
            // The dialog has a message text and two panels, YesNo for a choice and OK for a
            // notice, each set into UIDialogBox by field name.
            Set(dialog, "message", UI<Text>("Message", box));
            Set(dialog, "choicePanel", Scenes.Obj("YesNo", box));
            Set(dialog, "okPanel", Scenes.Obj("OK", box));
        }

        public static void Build()
        {
            GameObject cameraObject = Scenes.Obj("Main Camera");
            cameraObject.tag = "MainCamera";
            // The main camera sits 2 units up and 13.87 units back on z from the grid's plane.
            cameraObject.transform.position = new Vector3(0f, 2f, -13.87f);
            cameraObject.AddComponent<Camera>();
            CameraController cameraController = cameraObject.AddComponent<CameraController>();
            // The grid camera is a child of the main camera, so it moves with it, and
            // CameraController keeps it in gridCamera.
            Camera gridCamera = UI<Camera>("GridCamera", cameraObject);
            Set(cameraController, "gridCamera", gridCamera);

            GameObject boxDesigner = Scenes.Obj("BoxDesigner");
            boxDesigner.AddComponent<SelectionBoxDesigner>();

            GameObject floor = Scenes.Obj("Floor");
            GameObject grid = Scenes.Obj("Grid");
            // Each grid cell is CustomLevel.GridSize wide and high, the same size ObstaclePrefab
            // gives every obstacle collider, with a z spacing of 1.
            grid.AddComponent<RectGrid>().Spacing = new Vector3(CustomLevel.GridSize.x, CustomLevel.GridSize.y, 1f);
            grid.AddComponent<Parallelepiped>();
            grid.AddComponent<BoxCollider2D>().isTrigger = true;
            // The grid's collider takes the editor's clicks and stays on in a playtest: it is off the runner's collision layers.
            grid.layer = LayerMask.NameToLayer("Ignore Raycast");
            GameObject border = Scenes.Obj("Border", grid);
            // The border is a second RectGrid with its own Parallelepiped, nested under the grid
            // so that it follows the grid.
            border.AddComponent<RectGrid>();
            border.AddComponent<Parallelepiped>();
            LevelGrid levelGrid = grid.AddComponent<LevelGrid>();
            Set(levelGrid, "floor", floor);

            // The editing canvas, hidden while a playtest runs; the screen's controller object stays.
            GameObject canvas = Scenes.Obj("EditorCanvas");
            canvas.AddComponent<Canvas>();
            // EditorUI must run before the next line, because it adds the UIPlaytestMode and the
            // runner that the followers target.
            Editor = EditorUI(canvas, grid, cameraController);
            // Get reads UIPlaytestMode's player field by name to reach the runner that Playtest
            // created.
            Transform player = Get<DashPlayer>(Editor.GetComponent<UIPlaytestMode>(), "player").transform;
            // Both cameras follow the playtest runner but start disabled, so they stay where they
            // are while editing.
            foreach (GameObject follower in new[] { cameraObject, gridCamera.gameObject })
            {
                SmoothFollow2D follow = follower.AddComponent<SmoothFollow2D>();
                follow.target = player;
                follow.enabled = false;
            }

            // The pad and CameraController hold references to each other, and the pad also gets
            // the LevelGrid; both the pad and the slider are children of the editor UI object.
            UICameraPad pad = UI<UICameraPad>("CameraPad", Editor.gameObject);
            Set(pad, "cameraController", cameraController);
            Set(pad, "grid", levelGrid);
            Set(cameraController, "cameraControlPad", pad);
            UICameraSlider slider = UI<UICameraSlider>("CameraSlider", Editor.gameObject);
            // The Slider goes on the UICameraSlider's own object, and CameraController keeps that
            // Slider as its horizontal camera slider.
            slider.gameObject.AddComponent<Slider>();
            Set(slider, "leftSlowScrollButton", Btn("SlowLeft", slider.gameObject));
            Set(slider, "rightSlowScrollButton", Btn("SlowRight", slider.gameObject));
            Set(slider, "editorModeUI", Editor.GetComponent<UIEditorMode>());
            Set(cameraController, "horizontalCamSlider", slider.GetComponent<Slider>());
        }

        private static UIPreEditor EditorUI(GameObject canvas, GameObject grid, CameraController cameraController)
        {
            GameObject ui = Scenes.Obj("EditorUI");
            // Order matters here: Playtest adds UIPlaytestMode first, EditorMode must exist before
            // ObstacleSelection reads its editUI, and ObstacleSelection must run before the free
            // scale slider is fetched below.
            Playtest(ui);
            UIMusicSelection music = MusicSelection(ui);
            UIEditorMode editorMode = EditorMode(ui, canvas, grid);
            ObstacleSelection(ui, editorMode);
            UIObstacleEditor obstacleEditor = ui.AddComponent<UIObstacleEditor>();
            Set(obstacleEditor, "groupMenu", Hidden("GroupMenu", ui));
            Set(obstacleEditor, "groupNumberInputField", UI<InputField>("GroupNumber", ui));
            // One LayerMenu object is shared: Set's returned value, cast back to GameObject, goes
            // into both UIObstacleSelection's and UIObstacleEditor's layerMenu.
            Set(obstacleEditor, "layerMenu", (GameObject)Set(ui.GetComponent<UIObstacleSelection>(), "layerMenu", Hidden("LayerMenu", ui)));
            Set(obstacleEditor, "mixedLayerSymbol", Hidden("MixedLayers", ui));
            Set(obstacleEditor, "mixedZSymbol", Hidden("MixedZ", ui));
            Slider freeScale = Get<Slider>(ui.GetComponent<UIObstacleSelection>(), "freeScaleSlider");
            // The slider's range of 0.5 to 2 matches the minimumScale and maximumScale that
            // LevelBase gives CustomLevel.
            freeScale.minValue = 0.5f;
            freeScale.maxValue = 2f;
            // The new value itself is ignored; every change just calls Scale on the obstacle
            // editor.
            freeScale.onValueChanged.AddListener(v => obstacleEditor.Scale());
            Set(obstacleEditor, "layerNumberInputField", UI<InputField>("LayerNumber", ui));
            Set(obstacleEditor, "zCoordinateInputField", UI<InputField>("ZCoordinate", ui));
            ui.AddComponent<UIExtras>().IDmoveButton = Btn("IDMoveButton", ui);
            // The mode buttons switch the editor's mode and the palette with it.
            UIObstacleSelection palette = ui.GetComponent<UIObstacleSelection>();
            Button edit = Btn("EditModeButton", ui);
            edit.onClick.AddListener(editorMode.EditMode);
            edit.onClick.AddListener(palette.DisplayEditUI);
            Set(editorMode, "editModeButton", edit.gameObject);
            Button build = Btn("BuildModeButton", ui);
            build.onClick.AddListener(editorMode.BuildMode);
            build.onClick.AddListener(palette.DisplayBuildUI);
            Set(editorMode, "buildModeButton", build.gameObject);
            // UIPreEditor is added last, on the same object as the other editor components, and it
            // is what Build stores as Editor.
            UIPreEditor pre = ui.AddComponent<UIPreEditor>();
            PreEditor(pre, ui);
            Labels(ui, typeof(TranslateObstacle), typeof(TranslateMusicLine));
            return pre;
        }

        private static void PreEditor(UIPreEditor pre, GameObject ui)
        {
            // The level menu's parts sit under LevelMenu, and both the new level menu and the view
            // levels menu are built with Hidden.
            GameObject mainMenu = Scenes.Obj("LevelMenu", ui);
            Set(pre, "mainMenu", mainMenu);
            Set(pre, "groupMenu", Hidden("GroupMenuPanel", ui));
            Set(pre, "selectionMenu", Scenes.Obj("Selection", mainMenu));
            Set(pre, "levelMenuBackground", Scenes.Obj("Background", mainMenu));
            GameObject newMenu = Hidden("NewLevelMenu", mainMenu);
            Set(pre, "newLevelMenu", newMenu);
            GameObject tabs = Hidden("Tabs", newMenu);
            Set(pre, "tabsContainer", tabs);
            Set(pre, "detailsButton", Btn("DetailsTab", tabs));
            Set(pre, "songButton", Btn("SongTab", tabs));
            Set(pre, "detailsSection", Scenes.Obj("Details", newMenu));
            Set(pre, "musicSection", Hidden("Music", newMenu));
            Set(pre, "nameField", UI<InputField>("NameField", newMenu));
            Set(pre, "descriptionField", UI<InputField>("DescriptionField", newMenu));
            GameObject ratings = Scenes.Obj("Ratings", newMenu);
            // Builds seven rating buttons, Rating0 to Rating6, with no listeners; only their
            // container goes into ratingButtonContainer.
            for (int i = 0; i < 7; i++)
            {
                Btn("Rating" + i, ratings);
            }
            Set(pre, "ratingButtonContainer", ratings);
            Set(pre, "musicLineOptions", Hidden("MusicLineOptions", newMenu));
            Set(pre, "saveOptions", Hidden("SaveOptions", newMenu));
            Set(pre, "createButton", Btn("Create", newMenu));
            Labels(newMenu, typeof(TranslateCreate), typeof(TranslateName), typeof(TranslateDescriptionOptional), typeof(TranslateSelectASong), typeof(TranslatePreview));
            GameObject viewMenu = Hidden("ViewLevelsMenu", mainMenu);
            Set(pre, "viewLevelsMenu", viewMenu);
            Set(pre, "viewGridLayout", Scenes.Obj("Levels", viewMenu));
            Set(pre, "viewPageText", UI<Text>("Page", viewMenu));
            Set(pre, "leftButton", Btn("PageLeft", viewMenu));
            Set(pre, "rightButton", Btn("PageRight", viewMenu));
            Set(pre, "openButton", Btn("Open", viewMenu));
            Set(pre, "deleteButton", Btn("Delete", viewMenu));
            Set(pre, "cancelButton", Btn("Cancel", viewMenu));
            Set(pre, "copiedNameMenu", Hidden("CopyMenu", viewMenu));
            Set(pre, "copiedLevelName", UI<InputField>("CopiedLevelName", viewMenu));
            Set(pre, "newLevelName", UI<InputField>("NewLevelName", viewMenu));
            Labels(viewMenu, typeof(TranslateSavedLevels), typeof(TranslateLevelName));
            Set(pre, "songLoadingScreen", Hidden("SongLoading", ui));
            // ratingIcons starts as an empty list, while the saved level row and the level object
            // come from prefabs registered right here.
            Set(pre, "ratingIcons", new List<Sprite>());
            Set(pre, "savedLevelPrefab", Prefab("Level Editor/SavedLevel", SavedLevel));
            Set(pre, "levelBase", Prefab("Level Editor/LevelBase", LevelBase));
        }

        private static GameObject SavedLevel()
        {
            GameObject entry = Scenes.Obj("SavedLevel");
            // Each saved-level row shows name, song and length texts, and the length text goes
            // into the field named txt.
            SavedLevelInfo info = entry.AddComponent<SavedLevelInfo>();
            info.levelNameText = UI<Text>("Name", entry);
            info.musicTxt = UI<Text>("Song", entry);
            info.txt = UI<Text>("Length", entry);
            return entry;
        }

        // The level object: CustomLevel with its controller and the organizers the level's data is written with.
        private static GameObject LevelBase()
        {
            GameObject level = Scenes.Obj("LevelBase");
            level.AddComponent<AudioSource>();
            // RhythmTool and RhythmEventProvider sit on the level object, next to the AudioSource
            // and CustomLevel.
            level.AddComponent<RhythmTool>();
            level.AddComponent<RhythmEventProvider>();
            CustomLevel custom = level.AddComponent<CustomLevel>();
            level.AddComponent<LevelController>();
            // The controller is handed to MusicScene.Organizers, from the music screen's builder.
            MusicScene.Organizers(level.AddComponent<ScriptableObjectController>());
            custom.musicLine = Prefab("Level Editor/MusicLine", () =>
            {
                GameObject line = Scenes.Obj("MusicLine");
                line.AddComponent<MusicLine>();
                return line;
            });
            // The scale limits of 0.5 to 2 match the free scale slider's range set up in EditorUI.
            Set(custom, "defaultObstacleScale", Vector3.one);
            Set(custom, "minimumScale", 0.5f);
            Set(custom, "maximumScale", 2f);
            Set(custom, "numRows", 20);
            Set(custom, "characterSpeed", 5f);
            // Obstacle reads through Categorizer, which is built on first use. In Palette, index 0
            // and 1 of the Keys row are Key and DemonKey, and StartPos index 0 is StartPos.
            Set(custom, "normalKeyPrefab", Obstacle(ObstacleCategoryKey.Keys, 0));
            Set(custom, "demonKeyPrefab", Obstacle(ObstacleCategoryKey.Keys, 1));
            Set(custom, "startPos", Obstacle(ObstacleCategoryKey.StartPos, 0));
            return level;
        }

        private static SpikesColorOrganizer spikesColors;

        public static SpikesColorOrganizer SpikesColors
        {
            get
            {
                // Built on first read and then reused. Its single design pair is SpikeDesign, the
                // same instance that UIEditorMode receives.
                if (spikesColors == null)
                {
                    spikesColors = ScriptableObject.CreateInstance<SpikesColorOrganizer>();
                    Set(spikesColors, "names", new[] { "Spikes" });
                    Set(spikesColors, "designPairs", new[] { SpikeDesign });
                }
                return spikesColors;
            }
        }

        private static SpikeRowDesignPairs spikeDesign;

        public static SpikeRowDesignPairs SpikeDesign
        {
            get
            {
                if (spikeDesign == null)
                {
                    // Also built once and reused; the top and bottom spike designs are bare named
                    // objects registered as prefabs.
                    spikeDesign = new SpikeRowDesignPairs();
                    Set(spikeDesign, "topSpikesDesign", Prefab("Level Editor/TopSpikes", () => Scenes.Obj("TopSpikes")));
                    Set(spikeDesign, "bottomSpikesDesign", Prefab("Level Editor/BottomSpikes", () => Scenes.Obj("BottomSpikes")));
                }
                return spikeDesign;
            }
        }

        private static ObstacleCategorizer categorizer;

        // The palette: one category per ObstacleCategoryKey, each choice's prefab an Obstacle with its collider on a child.
        public static ObstacleCategorizer Categorizer
        {
            get
            {
                if (categorizer == null)
                {
                    // Built on first read. Category c gets row Palette[c] and the key
                    // (ObstacleCategoryKey)c, so Palette's row order must follow the enum's order.
                    categorizer = ScriptableObject.CreateInstance<ObstacleCategorizer>();
                    ObstacleCategory[] categories = new ObstacleCategory[Palette.Length];
                    for (int c = 0; c < Palette.Length; c++)
                    {
                        categories[c] = ScriptableObject.CreateInstance<ObstacleCategory>();
                        ObstacleChoice[] choices = new ObstacleChoice[Palette[c].Length];
                        for (int i = 0; i < choices.Length; i++)
                        {
                            choices[i] = new ObstacleChoice();
                            Set(choices[i], "obstacle", ObstaclePrefab((ObstacleCategoryKey)c, Palette[c][i]));
                            // A choice is marked as a decoration only when its row index equals
                            // the Decorations key.
                            Set(choices[i], "isDecoration", c == (int)ObstacleCategoryKey.Decorations);
                        }
                        Set(categories[c], "obstacleChoices", choices);
                    }
                    Set(categorizer, "obstacleCategories", categories);
                }
                return categorizer;
            }
        }

        public static Obstacle Obstacle(ObstacleCategoryKey category, int index)
        {
            // Reads through Categorizer, so the first call builds the whole palette and every
            // obstacle prefab in it.
            return Categorizer.GetSpecificPrefab(category, index);
        }

        private static Obstacle ObstaclePrefab(ObstacleCategoryKey category, string name)
        {
            GameObject prefab = Prefab("Level Editor/Obstacles/" + name, () =>
            {
                GameObject go = Scenes.Obj(name);
                Obstacle obstacle = go.AddComponent<Obstacle>();
                Set(obstacle, "category", category);
                // Keys are fixed parts that cannot be deleted, and only the Decorations category
                // can be coloured.
                bool fixedPart = category == ObstacleCategoryKey.Keys;
                Set(obstacle, "canBeDeleted", !fixedPart);
                Set(obstacle, "canBeColored", category == ObstacleCategoryKey.Decorations);
                Set(obstacle, "alwaysRotating", name == "Saw");
                go.AddComponent<SpriteRenderer>();
                GameObject body = Scenes.Obj("Collider", go);
                body.layer = LayerMask.NameToLayer("Obstacle");
                // The collider sits on a child on the Obstacle layer and fills exactly one grid
                // cell of CustomLevel.GridSize.
                body.AddComponent<BoxCollider2D>().size = CustomLevel.GridSize;
                // Blocks are ground for the runner; it passes through every other piece, and DashPlayer handles what it touches.
                body.GetComponent<BoxCollider2D>().isTrigger = category != ObstacleCategoryKey.Blocks;
                if (Hazards.Contains(name))
                {
                    body.tag = "Respawn";
                }
                if (name == "SpeedBoost")
                {
                    // The pad puts the runner on the next speed tier, and CustomLevel times the music lines after it at that speed.
                    body.tag = "SpeedUp1";
                    // The SpeedInfluencer goes on the root, not on the collider child, with 1.5 in
                    // speedOption1.
                    Set(go.AddComponent<SpeedInfluencer>(), "speedOption1", 1.5f);
                }
                if (category == ObstacleCategoryKey.Triggers)
                {
                    // A trigger fires when the player enters its collider, so its Trigger sits beside the collider.
                    Set(body.AddComponent<Trigger>(), "type", System.Enum.Parse<Trigger.TriggerType>(name.Replace("Trigger", "")));
                }
                if (fixedPart)
                {
                    // The keys: DashPlayer counts a grab by the tag, the key's script (read by DownloadedLevel) hides it.
                    body.tag = name == "Key" ? "SecretKey" : "DemonSecretKey";
                    // The key's SpriteRenderer and its script go on the collider child beside the
                    // tag, not on the root.
                    body.AddComponent<SpriteRenderer>();
                    body.AddComponent(name == "Key" ? typeof(SecretKeyScript) : typeof(SecretDemonKeyScript));
                }
                return go;
            });
            // Callers get the Obstacle component of the loaded prefab rather than its GameObject.
            return prefab.GetComponent<Obstacle>();
        }

        private static void Playtest(GameObject ui)
        {
            UIPlaytestMode playtest = ui.AddComponent<UIPlaytestMode>();
            DashPlayer player = Runner();
            Set(playtest, "player", player);
            // MainParent is a top-level object built with Hidden, and both spike containers are
            // its children.
            GameObject mainParent = Hidden("MainParent", null);
            GameObject top = Scenes.Obj("TopSpikes", mainParent);
            GameObject bottom = Scenes.Obj("BottomSpikes", mainParent);
            Set(playtest, "topSpikeContainer", top);
            Set(playtest, "bottomSpikeContainer", bottom);
            Set(playtest, "topSpikes", top.AddComponent<Animation>());
            Set(playtest, "bottomSpikes", bottom.AddComponent<Animation>());
            Set(playtest, "mainParent", mainParent);
            // The ground the player runs on: its top is the grid's bottom edge (y 0).
            GameObject floor = Scenes.Obj("PlaytestFloor");
            UI<SpriteRenderer>("Ground", floor);
            BoxCollider2D ground = floor.AddComponent<BoxCollider2D>();
            // The collider is 10000 wide and 1 high, shifted down by 0.5, so its top sits at y 0
            // and its bottom at -1.
            ground.size = new Vector2(10000f, 1f);
            ground.offset = new Vector2(0f, -0.5f);
            // The runner starts half a unit above that top, at y 0.5.
            Set(playtest, "initialPlayerPos", new Vector3(0f, 0.5f, 0f));
            Set(playtest, "floor", floor);
            Image gradient = UI<Image>("BackgroundGradient", ui);
            gradient.gameObject.AddComponent<CanvasGroup>();
            Set(playtest, "backgroundGradient", gradient);
            EditorProgressBarScript progress = UI<EditorProgressBarScript>("ProgressBar", ui);
            progress.gameObject.AddComponent<Animation>();
            progress.gameObject.AddComponent<CanvasGroup>();
            progress.txt = UI<Text>("Percent", progress.gameObject);
            // The bar gets its Animation, CanvasGroup and Percent text before it is deactivated,
            // so it starts hidden but complete.
            progress.gameObject.SetActive(false);
            Set(playtest, "editorProgressBar", progress);
            Set(playtest, "trailContainer", Scenes.Obj("Trail"));
            GameObject spawnPoint = Scenes.Obj("ObstacleSpawnPoint", player.gameObject);
            // As a child of the runner, the spawn point stays 10 units ahead of it on x while it
            // moves.
            spawnPoint.transform.localPosition = new Vector3(10f, 0f, 0f);
            Set(playtest, "obstacleSpawnPoint", spawnPoint);
            Set(playtest, "endLevelPrefab", Prefab("Level Editor/EndLevel", () => Pickup("EndLevel", "EndLevel", new Vector2(0.5f, 40f), Vector2.zero)));
        }

        // The player that a playtest runs, with the objects DashPlayer looks up.
        public static DashPlayer Runner()
        {
            GameObject player = Scenes.Obj("Player");
            player.tag = "Player";
            player.layer = Scenes.PlayerLayer;
            player.AddComponent<BoxCollider2D>();
            player.AddComponent<Rigidbody2D>();
            // The runner stands on the floor (layer 0) and on the level's Blocks (layer Obstacle).
            player.AddComponent<Controller2D>().collisionMask = 1 | 1 << LayerMask.NameToLayer("Obstacle");
            player.AddComponent<FadePlayer>();
            player.AddComponent<TrailRenderer>();
            DashPlayer dash = player.AddComponent<DashPlayer>();
            // DashPlayer's player field is its own transform, and the two power-up markers are
            // AssignPowerUpColor children of the runner.
            dash.player = player.transform;
            dash.ghostTrail = player.AddComponent<GhostSprites>();
            dash.powerUpGO = UI<AssignPowerUpColor>("PowerUp", player);
            dash.powerUpGO2 = UI<AssignPowerUpColor>("PowerUp2", player);
            // Music and PLAY AUDIO are top-level objects rather than children of the runner, and
            // DashPlayer keeps each by reference.
            GameObject music = Scenes.Obj("Music");
            music.AddComponent<MusicOff>();
            music.AddComponent<PracticeMusic>().thisAudioSource = music.GetComponent<AudioSource>();
            dash.MUSICgameObject = music;
            GameObject audio = Scenes.Obj("PLAY AUDIO");
            audio.AddComponent<PlayAudioDash>();
            audio.AddComponent<VictoryMusic>();
            dash.AUDIOgameObject = audio;
            return dash;
        }

        private static UIMusicSelection MusicSelection(GameObject ui)
        {
            UIMusicSelection music = ui.AddComponent<UIMusicSelection>();
            Set(music, "musicOrganizer", Songs());
            GameObject toggles = Scenes.Obj("Playlists", ui);
            GameObject dropdowns = Scenes.Obj("Songs", ui);
            // The loop makes three toggles and four dropdowns, since every name gets a dropdown
            // but TastyAlbums gets no toggle.
            foreach (string name in new[] { "Originals", "Prirozo", "Tasty", "TastyAlbums" })
            {
                if (name != "TastyAlbums")
                {
                    UI<Toggle>(name, toggles);
                }
                UI<Dropdown>(name, dropdowns);
            }
            Set(music, "playlistToggleGroup", toggles);
            Set(music, "playlistContainer", dropdowns);
            // The loading screen's Background, Frame, Progress and Percent children are built but
            // not stored; only their parent goes into musicLoadingScreen.
            GameObject loading = Hidden("MusicLoading", ui);
            UI<Image>("Background", loading);
            UI<Image>("Frame", loading);
            UI<Image>("Progress", loading);
            UI<Text>("Percent", loading);
            Set(music, "musicLoadingScreen", loading);
            Set(music, "musicLineGenerationButton", Btn("GenerateLines", ui));
            return music;
        }

        // The game's own songs (the editor's and GameManager's organizer), named as the editor's song choice names them.
        public static MusicOrganizer Songs()
        {
            MusicOrganizer organizer = ScriptableObject.CreateInstance<MusicOrganizer>();
            // clipNames and audioClips pair by index. Each clip is mono at 44100 Hz, so 44100 * 30
            // samples last 30 seconds and 44100 * 45 samples last 45.
            Set(organizer, "clipNames", new[] { "Original Song 1", "Original Song 2" });
            Set(organizer, "audioClips", new[] { AudioClip.Create("Original Song 1", 44100 * 30, 1, 44100, false), AudioClip.Create("Original Song 2", 44100 * 45, 1, 44100, false) });
            return organizer;
        }

        private static UIEditorMode EditorMode(GameObject ui, GameObject canvas, GameObject grid)
        {
            UIEditorMode mode = ui.AddComponent<UIEditorMode>();
            // UIEditorMode takes the canvas's Canvas component, which Build adds before it calls
            // EditorUI.
            Set(mode, "mainCanvas", canvas.GetComponent<Canvas>());
            Set(mode, "grid", grid);
            Set(mode, "spikeRowDesignPair", SpikeDesign);
            GameObject playtestButtons = Scenes.Obj("PlaytestButtons", ui);
            // Play, Pause and Stop are built without listeners, and only their panel is stored.
            Btn("Play", playtestButtons);
            Btn("Pause", playtestButtons);
            Btn("Stop", playtestButtons);
            Set(mode, "playtestButtonPanel", playtestButtons);
            GameObject verification = Scenes.Obj("VerificationButtons", ui);
            Btn("StopVerification", verification);
            // The field name verificiationButtonPanel is used exactly as spelled, since Set looks
            // it up by that string.
            Set(mode, "verificiationButtonPanel", verification);
            Set(mode, "buildUI", Scenes.Obj("BuildUI", ui));
            GameObject editUI = Scenes.Obj("EditUI", ui);
            Set(mode, "editUI", editUI);
            Set(mode, "editorPool", Scenes.Obj("Pool", ui));
            Slider lineSlider = UI<Slider>("MusicLineSlider", ui);
            Set(mode, "musicLineSlider", lineSlider);
            GameObject handleArea = Scenes.Obj("HandleArea", lineSlider.gameObject);
            // The handle area and the camera slide area each get a RectTransform before their
            // children are made.
            handleArea.AddComponent<RectTransform>();
            Set(mode, "musicLineHandle", Scenes.Obj("Handle", handleArea));
            Set(mode, "musicTimelineLineContainer", Scenes.Obj("TimelineLines", lineSlider.gameObject));
            GameObject cameraSlideArea = Scenes.Obj("CameraSlideArea", ui);
            cameraSlideArea.AddComponent<RectTransform>();
            Set(mode, "cameraSliderLineContainer", Scenes.Obj("CameraSliderLines", cameraSlideArea));
            Set(mode, "currentSongTime", UI<Text>("CurrentSongTime", ui));
            Set(mode, "totalSongTime", UI<Text>("TotalSongTime", ui));
            Set(mode, "musicLineCounter", UI<Text>("MusicLineCounter", ui));
            // Both lists start empty, and sizeAdditive is set to 0.25.
            Set(mode, "buttonContainers", new List<CanvasGroup>());
            Set(mode, "mobileCameraPanel", new List<GameObject>());
            Set(mode, "sizeAdditive", 0.25f);
            return mode;
        }

        private static void ObstacleSelection(GameObject ui, UIEditorMode editorMode)
        {
            UIObstacleSelection selection = ui.AddComponent<UIObstacleSelection>();
            // Reads the EditUI object that EditorMode stored, which is why EditorMode must run
            // first.
            GameObject editUI = Get<GameObject>(editorMode, "editUI");
            // The edit bar's buttons, in the order UIEditorMode.EditMode toggles them by index.
            foreach (string name in new[] { "copyButton", "undoButton", "deleteButton", "freeScaleButton", "colorModButton", "pasteButton", "layerModButton", "rotateLeftButton", "rotateRightButton", "editTriggerButton", "setGroupButton", "redoButton", "snapToggleButton" })
            {
                // Each object name capitalises the first letter and drops the trailing "Button":
                // Substring(1, Length - 7) skips one letter at the front and six at the end. So
                // "copyButton" (10 letters) gives "C" + "opy" = "Copy".
                Set(selection, name, Btn(name.Substring(0, 1).ToUpper() + name.Substring(1, name.Length - 7), editUI));
            }
            Labels(editUI, typeof(TranslateCopy), typeof(TranslatePaste), typeof(TranslateFreeScale), typeof(TranslateScale), typeof(TranslateColorMod),
                typeof(TranslateLayerMod), typeof(TranslateSetGroup), typeof(TranslateGridSnap));
            Set(selection, "obstacleCategorizer", Categorizer);
            Set(selection, "editOptionOrganizer", EditOptions);
            GameObject categories = Scenes.Obj("Categories", ui);
            for (int c = 0; c < Palette.Length; c++)
            {
                // Makes one button per category, named after the enum member for index c, each
                // with an ObstacleCategoryUI holding that key.
                Button category = Btn(((ObstacleCategoryKey)c).ToString(), categories);
                Set(category.gameObject.AddComponent<ObstacleCategoryUI>(), "categoryKey", (ObstacleCategoryKey)c);
            }
            Set(selection, "buildCategoryButtons", categories);
            Set(selection, "objectPoolPanel", Scenes.Obj("ObjectPool", ui));
            Set(selection, "editButtonPrefab", Prefab("Level Editor/EditButton", () =>
            {
                // The edit button prefab has no parent; its Icon child carries an Outline and its
                // root a RepeatUIButton.
                Button button = Btn("EditButton", null);
                UI<Image>("Icon", button.gameObject).gameObject.AddComponent<Outline>();
                button.gameObject.AddComponent<RepeatUIButton>();
                return button.gameObject;
            }));
            Set(selection, "poolInteractables", new List<GameObject>());
            Set(selection, "mouseTracker", Scenes.Obj("MouseTracker"));
            GameObject freeScale = Hidden("FreeScalePanel", ui);
            Set(selection, "freeScaleSlider", UI<Slider>("FreeScale", freeScale));
            Set(selection, "freeScaleReporter", UI<Text>("FreeScaleValue", freeScale));
            Set(selection, "obstacleCounter", UI<Text>("ObstacleCounter", ui));
            Set(selection, "startPosCounter", UI<Text>("StartPosCounter", ui));
            GameObject picker = Hidden("ColorPicker", ui);
            picker.AddComponent<uCPf.ColorPicker>();
            Set(selection, "colorPicker", picker);
            // Selected items are marked green and unselected ones white.
            Set(selection, "selectedColor", Color.green);
            Set(selection, "unselectedColor", Color.white);
        }

        private static EditOptionOrganizer editOptions;

        // The edit pool's moves: keys 1-8 of EditModeOption (left, right, up, down and the diagonals), one cell each.
        public static EditOptionOrganizer EditOptions
        {
            get
            {
                if (editOptions == null)
                {
                    // Built on first read and reused; i runs from 0 to 7, so the keys i + 1 run
                    // from 1 to 8.
                    editOptions = ScriptableObject.CreateInstance<EditOptionOrganizer>();
                    EditModeOption[] options = new EditModeOption[8];
                    for (int i = 0; i < options.Length; i++)
                    {
                        options[i] = new EditModeOption();
                        Set(options[i], "operationKey", i + 1);
                        Set(options[i], "movementMultiplier", 1f);
                    }
                    Set(editOptions, "editOptions", options);
                    // The icon array holds a single sprite, while the organizer has eight options.
                    Set(editOptions, "editOptionIcons", new Sprite[] { new Sprite() });
                }
                return editOptions;
            }
        }
    }
}
