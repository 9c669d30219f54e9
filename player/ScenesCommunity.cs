// The community level screens (J25-J27): the search canvas's level parts, the featured and recently downloaded
// canvases, the search result row, the level profile, and the PlayerLevel scene that builds a downloaded level.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static Player.Scenes;

namespace Player
{
    public static partial class Scenes
    {
        static partial void RegisterCommunity()
        {
            EngineHost.ExtendScene("Boot", () => Scenes.Set(Object.FindObjectOfType<GameManager>(), "musicOrganizer", LevelEditorScene.Songs()));
            EngineHost.RegisterPrefab("Community/LevelResult", CommunityScreens.LevelResult);
            EngineHost.RegisterPrefab("Community/EndLevel", CommunityScreens.EndLevel);
            EngineHost.ExtendPrefab("searchcanvas", CommunityScreens.SearchLevels);
            EngineHost.RegisterPrefab("featuredcanvas", CommunityScreens.Featured);
            EngineHost.RegisterPrefab("recentlydownloadedcanvas", CommunityScreens.RecentlyDownloaded);
            EngineHost.RegisterPrefab("DownloadedLevelCompleteCanvas", CommunityScreens.CompleteCanvas);
            EngineHost.RegisterScene("PlayerLevel", CommunityScreens.PlayerLevel);
        }
    }

    public static class CommunityScreens
    {
        private static T UI<T>(string name, GameObject parent) where T : Component
        {
            return LevelEditorScene.UI<T>(name, parent);
        }

        // One row of a level list: its texts, difficulty icon and the download/open button's icon.
        public static GameObject LevelResult()
        {
            GameObject row = Obj("LevelResult");
            SearchResultLevel result = row.AddComponent<SearchResultLevel>();
            foreach (string name in new[] { "title", "username", "length", "song", "downloads", "likes", "version" })
            {
                Set(result, name + "Text", UI<Text>(char.ToUpper(name[0]) + name.Substring(1), row));
            }
            Set(result, "difficultyImage", UI<Image>("Difficulty", row));
            Set(result, "actionButtonIcon", UI<Image>("Action", row));
            return row;
        }

        // A level's profile (hidden until a list opens it): details, trophies, love, song download and play.
        public static LevelProfile Profile(GameObject parent, string name, SearchMainMenu search, FeaturedMainMenu featured)
        {
            GameObject go = Hidden(name, parent);
            LevelProfile profile = go.AddComponent<LevelProfile>();
            Set(profile, "loadingSpinner", Hidden("Spinner", go));
            Set(profile, "mainLoadingSpinner", Hidden("MainSpinner", go));
            Set(profile, "backButton", LevelEditorScene.Btn("Back", go).gameObject);
            GameObject contents = Obj("Contents", go);
            Set(profile, "profileContentContainer", contents);
            foreach (string field in new[] { "levelNameText:Name", "levelCreatorText:Creator", "descriptionText:Description", "songText:Song",
                "percentageText:Percentage", "expText:EXP", "lovesText:Loves", "versionText:Version", "idText:ID" })
            {
                string[] parts = field.Split(':');
                Set(profile, parts[0], UI<Text>(parts[1], contents));
            }
            Text length = UI<Text>("Length", contents);
            // The profile calls the one that fits; disabled, so that none writes its word on its own.
            foreach (MonoBehaviour translate in new MonoBehaviour[] { length.gameObject.AddComponent<TranslateMini>(), length.gameObject.AddComponent<TranslateShort>(),
                length.gameObject.AddComponent<TranslateNormal>(), length.gameObject.AddComponent<TranslateLong>() })
            {
                Set(translate, "txt", length);
                translate.enabled = false;
            }
            Set(profile, "lengthText", length);
            var difficulty = new List<GameObject>();
            for (int i = 0; i < 7; i++)
            {
                difficulty.Add(Obj("Difficulty" + i, contents));
            }
            Set(profile, "difficultyIcons", difficulty);
            Set(profile, "percentageSlider", UI<Slider>("PercentageSlider", contents));
            foreach (string image in new[] { "practiceTrophy", "completionTrophy", "firstAttemptTrophy", "secretKey", "demonKey" })
            {
                Set(profile, image, UI<Image>(char.ToUpper(image[0]) + image.Substring(1), contents));
            }
            Set(profile, "loveButton", LevelEditorScene.Btn("Love", contents));
            Set(profile, "playButton", LevelEditorScene.Btn("Play", contents));
            Set(profile, "refreshButton", LevelEditorScene.Btn("Refresh", contents));
            Set(profile, "nameButton", LevelEditorScene.Btn("CreatorButton", contents));
            Set(profile, "songDownloadButton", LevelEditorScene.Btn("DownloadSong", contents));
            Set(profile, "featuredIcon", Hidden("FeaturedIcon", contents));
            GameObject loading = Hidden("SongLoading", go);
            Set(profile, "songLoadingScreen", loading);
            Set(profile, "progressBar", UI<Image>("Progress", loading));
            Set(profile, "loadingProgress", UI<Text>("Percent", loading));
            Set(profile, "spotlightObjects", new List<GameObject>());
            Set(profile, "playLevelAnim", go.AddComponent<Animation>());
            GameObject sounds = Obj("Sounds", go);
            sounds.AddComponent<AudioSource>();
            sounds.AddComponent<PlaySoundsSlow>();
            Set(profile, "LEVELSgameObject", sounds);
            Set(profile, "searchMenu", search);
            Set(profile, "featuredMenu", featured);
            profile.LoveAnim = UI<Animation>("LoveAnim", go);
            return profile;
        }

        // The mini-profile of a level's creator, with its own level list and level profile.
        private static GameObject MiniProfile(GameObject canvas, SearchMainMenu search)
        {
            GameObject panel = AccountScreens.MiniProfile(canvas, search);
            MiniProfile mini = panel.GetComponent<MiniProfile>();
            mini.levelSearchResultPrefab = Resources.Load<GameObject>("Community/LevelResult");
            mini.userLevelProfile = Profile(panel, "UserLevelProfile", search, null).gameObject;
            return panel;
        }

        // The search canvas's level parts (its user parts are the accounts screens').
        public static void SearchLevels(GameObject canvas)
        {
            SearchMainMenu search = canvas.GetComponent<SearchMainMenu>();
            search.levelSearchResultPrefab = Resources.Load<GameObject>("Community/LevelResult");
            search.levelProfile = Profile(canvas, "LevelProfile", search, null).gameObject;
            MiniProfile mini = search.miniProfile.GetComponent<MiniProfile>();
            mini.levelSearchResultPrefab = search.levelSearchResultPrefab;
            mini.userLevelProfile = Profile(search.miniProfile, "UserLevelProfile", search, null).gameObject;
        }

        public static GameObject Featured()
        {
            GameObject canvas = Obj("featuredcanvas");
            FeaturedMainMenu menu = canvas.AddComponent<FeaturedMainMenu>();
            menu.MAINCANVASgameObject = canvas;
            var profiles = new List<LevelProfile>();
            for (int i = 1; i <= 8; i++)
            {
                profiles.Add(Profile(canvas, "Featured" + i, null, menu));
            }
            Set(menu, "featuredProfiles", profiles);
            Set(menu, "comingSoonCanvas", Hidden("ComingSoon", canvas));
            Set(menu, "arrowContainer", Hidden("Arrows", canvas));
            menu.miniProfile = MiniProfile(canvas, null);
            Set(menu.miniProfile.GetComponent<MiniProfile>(), "featuredMenu", menu);
            menu.miniProfile.SetActive(false);
            menu.levelProfile = Profile(canvas, "LevelProfile", null, menu).gameObject;
            return canvas;
        }

        public static GameObject RecentlyDownloaded()
        {
            GameObject canvas = Obj("recentlydownloadedcanvas");
            RecentlyDownloadedMainMenu menu = canvas.AddComponent<RecentlyDownloadedMainMenu>();
            menu.MAINCANVASgameObject = canvas;
            menu.canvasTitle = Obj("Title", canvas);
            menu.levelPage = Obj("LevelPage", canvas);
            menu.levelGrid = Obj("Levels", menu.levelPage);
            menu.levelSearchResultPrefab = Resources.Load<GameObject>("Community/LevelResult");
            menu.numResultsPerPage = 10;
            Set(menu, "difficultyIcons", new List<Sprite>(Sprites("difficulty", 7)));
            menu.miniProfile = MiniProfile(canvas, null);
            Set(menu.miniProfile.GetComponent<MiniProfile>(), "recentlyDownloadedMenu", menu);
            menu.miniProfile.SetActive(false);
            menu.levelProfile = Profile(canvas, "LevelProfile", null, null).gameObject;
            return canvas;
        }

        // The goal of a downloaded level: DashPlayer stops at its tag, DownloadedEndLevel opens the completion canvas.
        public static GameObject EndLevel()
        {
            GameObject end = Pickup("EndLevel", "EndLevel", new Vector2(0.5f, 40f), Vector2.zero);
            end.AddComponent<DownloadedEndLevel>();
            return end;
        }

        public static GameObject CompleteCanvas()
        {
            GameObject canvas = Obj("DownloadedLevelCompleteCanvas");
            GameObject screen = Obj("LevelCompleteScreen", canvas);
            DownloadedLevelCompleteScript complete = screen.AddComponent<DownloadedLevelCompleteScript>();
            complete.text1 = UI<Text>("Text1", screen);
            complete.text2 = UI<Text>("Text2", screen);
            complete.text3 = UI<Text>("Creator", screen);
            complete.AUDIOgameObject = Obj("Audio", screen);
            complete.AUDIOgameObject.AddComponent<AudioSource>();
            complete.AUDIOgameObject.AddComponent<PlayAudioDash>();
            complete.LEVELCOMPLETEgameObject = screen;
            complete.LevelComplete = Hidden("LevelComplete", screen);
            complete.PracticeComplete = Hidden("PracticeComplete", screen);
            Labels(screen, typeof(TranslateLevelComplete), typeof(TranslatePracticeComplete));
            return canvas;
        }

        // Scene PlayerLevel: the camera, the ground, the runner and the level object that DownloadedLevel builds from the chosen entry.
        public static void PlayerLevel()
        {
            GameObject cameraObject = Obj("Main Camera");
            cameraObject.tag = "MainCamera";
            cameraObject.transform.position = new Vector3(0f, 2f, -13.87f);
            cameraObject.AddComponent<Camera>();
            SmoothFollow2D follow = cameraObject.AddComponent<SmoothFollow2D>();
            follow.enabled = false;

            GameObject floor = Obj("Floor");
            BoxCollider2D ground = floor.AddComponent<BoxCollider2D>();
            ground.size = new Vector2(10000f, 1f);
            ground.offset = new Vector2(0f, -0.5f);
            SpriteRenderer floorImage = UI<SpriteRenderer>("Ground", floor);
            AssignFloorImage floorDesign = floorImage.gameObject.AddComponent<AssignFloorImage>();
            floorDesign.colorSprites = Sprites("floor image", 5);
            floorDesign.thisRenderer = floorImage;

            DashPlayer player = LevelEditorScene.Runner();
            follow.target = player.transform;
            player.transform.position = new Vector3(0f, 0.5f, 0f);

            GameObject canvas = Obj("LevelCanvas");
            canvas.AddComponent<EndLevelScript>();
            GameObject attempts = Obj("Attempts", canvas);
            TriesCounter tries = attempts.AddComponent<TriesCounter>();
            attempts.AddComponent<Text>();
            GameObject progressObject = Obj("Progress", canvas);
            DownloadedLevelProgressBarScript progress = progressObject.AddComponent<DownloadedLevelProgressBarScript>();
            progress.slider = UI<Slider>("Slider", progressObject);
            progress.slider.gameObject.AddComponent<Animation>();
            progress.slider.gameObject.AddComponent<CanvasGroup>();
            progress.thisObject = progressObject;
            // PauseDashScript.Unpause looks the level's progress bar up by this tag.
            progressObject.tag = "MainCanvas";
            progress.txt = UI<Text>("Percent", progressObject);
            Image gradient = UI<Image>("BackgroundGradient", canvas);
            gradient.gameObject.AddComponent<CanvasGroup>();
            Image pattern = UI<Image>("BackgroundPattern", canvas);
            AssignBackgroundImage patternDesign = pattern.gameObject.AddComponent<AssignBackgroundImage>();
            patternDesign.colorSprites = Sprites("background image", 10);
            patternDesign.thisRenderer = pattern;

            GameObject mainParent = Obj("MainParent");
            GameObject top = Obj("TopSpikes", mainParent);
            GameObject bottom = Obj("BottomSpikes", mainParent);
            GameObject spawnPoint = Obj("ObstacleSpawnPoint", player.gameObject);
            spawnPoint.transform.localPosition = new Vector3(10f, 0f, 0f);
            GameObject fadeIn = Obj("FadeIn", player.gameObject);
            fadeIn.transform.localPosition = new Vector3(8f, 0f, 0f);
            BoxCollider2D fadeInCollider = fadeIn.AddComponent<BoxCollider2D>();
            fadeInCollider.enabled = false;

            GameObject levelObject = Obj("DownloadedLevel");
            AudioSource music = levelObject.AddComponent<AudioSource>();
            levelObject.AddComponent<PracticeMusic>().thisAudioSource = music;
            MusicScene.Organizers(levelObject.AddComponent<ScriptableObjectController>());
            DownloadedLevel level = levelObject.AddComponent<DownloadedLevel>();
            Set(level, "audioSource", music);
            Set(level, "player", player);
            Set(level, "obstacleSpawnPoint", spawnPoint);
            Set(level, "obstacleCategorizer", LevelEditorScene.Categorizer);
            Set(level, "attemptsCanvas", canvas);
            Set(level, "mainParent", mainParent);
            Set(level, "progressBarCanvas", progressObject);
            Set(level, "backgroundGradient", gradient);
            Set(level, "topSpikes", top.AddComponent<Animation>());
            Set(level, "bottomSpikes", bottom.AddComponent<Animation>());
            Set(level, "backgroundPattern", pattern);
            Set(level, "initialPlayerPos", new Vector3(0f, 0.5f, 0f));
            Set(level, "initialMainParentPos", new Vector3(2.1f, 0f, 0f));
            Set(level, "topSpikeContainer", top);
            Set(level, "bottomSpikeContainer", bottom);
            Set(level, "floor", floorImage);
            Set(level, "endLevelPrefab", Resources.Load<GameObject>("Community/EndLevel"));
            Set(level, "downloadedLevelProgressBar", progress);
            Set(level, "fadeInCollider", fadeInCollider);
            Set(level, "attemptsCounter", tries);
        }
    }
}
