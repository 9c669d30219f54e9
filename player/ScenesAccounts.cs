// The account screens (J15-J17): the profile panel of the main menu with its register, login, activation and
// social-link screens, and the search canvas's user search with its result row and mini-profile.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using static Player.Scenes;

namespace Player
{
    public static partial class Scenes
    {
        static partial void RegisterAccounts()
        {
            EngineHost.ExtendScene("NewMainMenu", () => AccountScreens.Account());
            EngineHost.RegisterPrefab("searchcanvas", AccountScreens.SearchCanvas);
            EngineHost.RegisterPrefab("Accounts/UserResult", AccountScreens.UserResult);
        }
    }

    // Kept in a class of its own so that its helpers do not clash with other areas' builders.
    public static class AccountScreens
    {
        // The main menu's account part, beside its canvas (so it stays when the canvas is swapped): the user button
        // (PlayerProfile and CheckRegister on one object) and the profile panel with its screens.
        public static GameObject Account()
        {
            GameObject root = Obj("Account");
            GameObject user = Obj("UserButton", root);
            user.AddComponent<Button>();
            user.AddComponent<OutlineColorImageNumber>();
            PlayerProfile profile = user.AddComponent<PlayerProfile>();
            CheckRegister check = user.AddComponent<CheckRegister>();
            Object.FindObjectOfType<MainMenuButtonScript>().userButton = profile;
            profile.userButton = user;
            profile.usernameTextMM = check.UsernameTextMainMenu = Obj("Username", root).AddComponent<Text>();

            GameObject look = Obj("MainLook", root);
            profile.mainCharacterPref = Pref<CustomizeCharacterPref>(look, "Character", 150);
            profile.mainFlagPref = Pref<CustomizeFlagsPref>(look, "Flag", 65);
            profile.mainPetPref = Pref<CustomizePetsPref>(look, "Pet", 31);
            profile.mainBoardPref = Pref<CustomizeCharacterBoardPref>(look, "Board", 150);
            profile.mainJetpackPref = Pref<CustomizeCharacterJetpackPref>(look, "Jetpack", 150);
            profile.mainCharacterShapePref = Pref<CustomizeCharacterPref>(look, "CharacterShape", 150);
            profile.mainBoardShapePref = Pref<CustomizeCharacterBoardPref>(look, "BoardShape", 150);
            profile.mainJetpackShapePref = Pref<CustomizeCharacterJetpackPref>(look, "JetpackShape", 150);
            profile.mainCharacterOutlinePref = Outline(look, "CharacterOutline");
            profile.mainBoardOutlinePref = Outline(look, "BoardOutline");
            profile.mainJetpackOutlinePref = Outline(look, "JetpackOutline");

            GameObject panel = Obj("Profile", root);
            profile.ProfileGO = check.AccountGO = panel;
            profile.RegisterLoginScreen = check.RegisterLoginScreen = Obj("RegisterLogin", panel);
            check.TermsOfUse = Obj("TermsOfUse", panel);
            profile.LogoutScreen = check.LogoutScreen = Obj("Logout", panel);
            profile.SetupScreen = Obj("Setup", panel);
            profile.DisclaimerGO = Obj("Disclaimer", panel);
            profile.loadingSpinner = Obj("LoadingSpinner", panel);
            profile.xButton = Obj("XButton", panel);

            GameObject register = profile.RegisterScreen = check.RegisterScreen = Obj("Register", panel);
            check.usernameRegister = Field<RegisterUsername>(register, "RegisterUsername");
            check.usernameRegister.CheckRegisterGO = user;
            check.usernameRegister.txt = Obj("UsernameMessage", register).AddComponent<Text>();
            check.usernameRegister.mainInputField.onEndEdit.AddListener(check.usernameRegister.SetPlayerName);
            RegisterPassword password = check.passwordRegister = Field<RegisterPassword>(register, "RegisterPassword");
            password.checkRegisterGO = user;
            password.confirmationInputField = Obj("RegisterPasswordConfirm", register).AddComponent<InputField>();
            password.txt = Obj("PasswordMessage", register).AddComponent<Text>();
            password.mainInputField.onEndEdit.AddListener(password.SetPlayerName);
            password.confirmationInputField.onEndEdit.AddListener(password.ConfirmPlayerName);
            check.emailRegister = Field<RegisterEmail>(register, "RegisterEmail");
            check.emailRegister.checkRegisterGO = user;
            check.emailRegister.txt = Obj("EmailMessage", register).AddComponent<Text>();
            check.emailRegister.mainInputField.onEndEdit.AddListener(check.emailRegister.SetPlayerName);
            check.ShowLoginGO = Obj("RegisterButton", register);

            GameObject login = profile.LoginScreen = check.LoginScreen = Obj("Login", panel);
            check.loginUsername = Field<LoginUsername>(login, "LoginUsername");
            check.loginUsername.mainInputField.onEndEdit.AddListener(check.loginUsername.SetPlayerName);
            check.loginPassword = Field<LoginPassword>(login, "LoginPassword");
            check.loginPassword.mainInputField.onEndEdit.AddListener(check.loginPassword.SetPlayerName);

            ActivationEmailMenu resend = check.activationEmailMenu = Obj("ResendEmail", panel).AddComponent<ActivationEmailMenu>();
            profile.ResendEmailGO = resend.gameObject;
            resend.registerChecker = check;
            resend.emailInputField = Obj("ActivationEmail", resend.gameObject).AddComponent<InputField>();
            resend.emailInputField.onValueChanged.AddListener(resend.OnEmailModification);
            resend.emailInputField.onEndEdit.AddListener(resend.OnEmailModificationEnd);
            resend.resendButton = Obj("ResendButton", resend.gameObject).AddComponent<Button>();
            check.playerProfile = profile;
            Labels(panel, typeof(TranslateRegisterLogin), typeof(TranslateLogin), typeof(TranslateLogout), typeof(TranslateNewAccount), typeof(TranslateCreateAnAccount), typeof(TranslateResendEmail));

            GameObject screen = profile.ProfileScreen = check.ProfileScreen = Obj("ProfileScreen", panel);
            profile.idText = Obj("ID", screen).AddComponent<Text>();
            profile.usernameText = Obj("Username", screen).AddComponent<Text>();
            profile.expText = Obj("EXP", screen).AddComponent<Text>();
            profile.secretKeysText = Obj("SecretKeys", screen).AddComponent<Text>();
            profile.demonKeysText = Obj("DemonKeys", screen).AddComponent<Text>();
            profile.unlockedCharactersText = Obj("CharactersUnlocked", screen).AddComponent<Text>();
            profile.levelsFeaturedText = Obj("LevelsFeatured", screen).AddComponent<Text>();
            profile.levelsInSpotlightText = Obj("LevelsInSpotlight", screen).AddComponent<Text>();
            profile.trophiesObtainedText = Obj("TrophiesObtained", screen).AddComponent<Text>();
            profile.ghostLevelsCompletedText = Obj("GhostLevelsCompleted", screen).AddComponent<Text>();
            GameObject own = Obj("Look", screen);
            profile.characterPref = Pref<CustomizeCharacterPref>(own, "Character", 150);
            profile.flagPref = Pref<CustomizeFlagsPref>(own, "Flag", 65);
            profile.petPref = Pref<CustomizePetsPref>(own, "Pet", 31);
            profile.boardPref = Pref<CustomizeCharacterBoardPref>(own, "Board", 150);
            profile.jetpackPref = Pref<CustomizeCharacterJetpackPref>(own, "Jetpack", 150);
            profile.carPref = Pref<CustomizeCharacterFlyingCarPref>(own, "Car", 15);
            profile.spaceshipPref = Pref<CustomizeCharacterSpaceshipPref>(own, "Spaceship", 15);
            profile.characterOutlinePref = Pref<CustomizeCharacterPref>(own, "CharacterOutline", 150);
            profile.boardOutlinePref = Pref<CustomizeCharacterBoardPref>(own, "BoardOutline", 150);
            profile.jetpackOutlinePref = Pref<CustomizeCharacterJetpackPref>(own, "JetpackOutline", 150);
            profile.carOutlinePref = Pref<CustomizeCharacterFlyingCarPref>(own, "CarOutline", 15);
            profile.spaceshipOutlinePref = Pref<CustomizeCharacterSpaceshipPref>(own, "SpaceshipOutline", 15);

            GameObject social = profile.SetupSocialMediasGO = check.SetupSocialMediasGO = Obj("SocialMedias", panel);
            SetupTwitch twitch = Field<SetupTwitch>(social, "TwitchInput");
            twitch.profile = profile;
            twitch.mainInputField.onValueChanged.AddListener(twitch.ProcessPlayerName);
            twitch.mainInputField.onEndEdit.AddListener(v => twitch.SetPlayerName());
            SetupYouTube youtube = Field<SetupYouTube>(social, "YouTubeInput");
            youtube.profile = profile;
            youtube.mainInputField.onValueChanged.AddListener(youtube.ProcessPlayerName);
            youtube.mainInputField.onEndEdit.AddListener(v => youtube.SetPlayerName());
            SetupTwitter twitter = Field<SetupTwitter>(social, "TwitterInput");
            twitter.profile = profile;
            twitter.mainInputField.onValueChanged.AddListener(twitter.ProcessPlayerName);
            twitter.mainInputField.onEndEdit.AddListener(v => twitter.SetPlayerName());
            SetupInstagram instagram = Field<SetupInstagram>(social, "InstagramInput");
            instagram.profile = profile;
            instagram.mainInputField.onValueChanged.AddListener(instagram.ProcessPlayerName);
            instagram.mainInputField.onEndEdit.AddListener(v => instagram.SetPlayerName());
            profile.twitchInputField = twitch.mainInputField;
            profile.youtubeInputField = youtube.mainInputField;
            profile.twitterInputField = twitter.mainInputField;
            profile.instagramInputField = instagram.mainInputField;
            profile.youtubeLinkTypeDropdown = Obj("YouTubeLinkType", social).AddComponent<Dropdown>();
            profile.youtubeLinkTypeDropdown.AddOptions(new List<string> { "user", "channel" });
            profile.youtubeLinkTypeDropdown.onValueChanged.AddListener(youtube.SetLinkType);

            foreach (GameObject hidden in new[] { panel, profile.RegisterLoginScreen, check.TermsOfUse, profile.LogoutScreen, profile.SetupScreen,
                profile.DisclaimerGO, profile.loadingSpinner, register, check.ShowLoginGO, login, resend.gameObject, screen, social })
            {
                hidden.SetActive(false);
            }
            return root;
        }

        // The search canvas: the search field, the result list and the mini-profile a user row opens.
        public static GameObject SearchCanvas()
        {
            GameObject canvas = Obj("searchcanvas");
            SearchMainMenu search = canvas.AddComponent<SearchMainMenu>();
            search.MAINCANVASgameObject = canvas;
            Sprites(canvas.AddComponent<CustomizeCharacterPref>(), 150);
            Sprites(canvas.AddComponent<CustomizeFlagsPref>(), 65);
            Sprites(canvas.AddComponent<CustomizePetsPref>(), 31);
            Sprites(canvas.AddComponent<CustomizeCharacterBoardPref>(), 150);
            Sprites(canvas.AddComponent<CustomizeCharacterJetpackPref>(), 150);
            Sprites(canvas.AddComponent<CustomizeCharacterFlyingCarPref>(), 15);
            Sprites(canvas.AddComponent<CustomizeCharacterSpaceshipPref>(), 15);
            search.searchCanvasTitle = Obj("SearchTitle", Obj("Title", canvas)).AddComponent<Text>();
            search.searchMenu = Obj("SearchMenu", canvas);
            search.searchInputField = Obj("SearchInput", search.searchMenu).AddComponent<InputField>();
            search.searchInputField.onValueChanged.AddListener(search.ProcessEntry);
            Labels(search.searchMenu, typeof(TranslateSearch), typeof(TranslateNameID), typeof(TranslateLevelSearch), typeof(TranslateUserSearch), typeof(TranslateMostDownloaded),
                typeof(TranslateMostLoved), typeof(TranslateTrending));
            var difficulty = new List<GameObject>();
            var time = new List<GameObject>();
            for (int i = 0; i < 7; i++)
            {
                difficulty.Add(Obj("DifficultyHighlight" + i, search.searchMenu));
            }
            for (int i = 0; i < 4; i++)
            {
                time.Add(Obj("TimeHighlight" + i, search.searchMenu));
            }
            Set(search, "difficultyHighlights", difficulty);
            Set(search, "timeHighlights", time);
            Set(search, "difficultyIcons", new List<Sprite>(Scenes.Sprites("difficulty", 7)));
            search.searchResults = Obj("SearchResults", canvas);
            search.resultsRect = Obj("Results", search.searchResults);
            search.pageText = Obj("Page", search.searchResults).AddComponent<Text>();
            search.leftButton = Obj("Left", search.searchResults);
            search.rightButton = Obj("Right", search.searchResults);
            Set(search, "searchResultsSpinner", Obj("Spinner", search.searchResults));
            Set(search, "searchResultsBackButton", Obj("Back", search.searchResults));
            search.numResultsPerPage = 10;
            search.userSearchResultPrefab = Resources.Load<GameObject>("Accounts/UserResult");
            search.miniProfile = MiniProfile(canvas, search);
            search.searchResults.SetActive(false);
            search.miniProfile.SetActive(false);
            return canvas;
        }

        public static GameObject MiniProfile(GameObject canvas, SearchMainMenu search)
        {
            GameObject panel = Obj("MiniProfile", canvas);
            panel.AddComponent<OutlineColorImageNumber>();
            MiniProfile mini = panel.AddComponent<MiniProfile>();
            GameObject contents = mini.profileContents = Obj("ProfileContents", panel);
            mini.usernameText = Obj("Username", contents).AddComponent<Text>();
            mini.idText = Obj("ID", contents).AddComponent<Text>();
            mini.expText = Obj("EXP", contents).AddComponent<Text>();
            mini.secretKeysText = Obj("SecretKeys", contents).AddComponent<Text>();
            mini.demonKeysText = Obj("DemonKeys", contents).AddComponent<Text>();
            mini.unlockedCharactersText = Obj("CharactersUnlocked", contents).AddComponent<Text>();
            mini.levelsFeaturedText = Obj("LevelsFeatured", contents).AddComponent<Text>();
            mini.levelsInSpotlightText = Obj("LevelsInSpotlight", contents).AddComponent<Text>();
            mini.trophiesObtainedText = Obj("TrophiesObtained", contents).AddComponent<Text>();
            mini.ghostLevelsCompletedText = Obj("GhostLevelsCompleted", contents).AddComponent<Text>();
            GameObject look = Obj("Look", contents);
            mini.characterPref = Pref<CustomizeCharacterPref>(look, "Character", 150);
            mini.flagPref = Pref<CustomizeFlagsPref>(look, "Flag", 65);
            mini.petPref = Pref<CustomizePetsPref>(look, "Pet", 31);
            mini.boardPref = Pref<CustomizeCharacterBoardPref>(look, "Board", 150);
            mini.jetpackPref = Pref<CustomizeCharacterJetpackPref>(look, "Jetpack", 150);
            mini.carPref = Pref<CustomizeCharacterFlyingCarPref>(look, "Car", 15);
            mini.spaceshipPref = Pref<CustomizeCharacterSpaceshipPref>(look, "Spaceship", 15);
            mini.characterOutlinePref = Pref<CustomizeCharacterPref>(look, "CharacterOutline", 150);
            mini.boardOutlinePref = Pref<CustomizeCharacterBoardPref>(look, "BoardOutline", 150);
            mini.jetpackOutlinePref = Pref<CustomizeCharacterJetpackPref>(look, "JetpackOutline", 150);
            mini.carOutlinePref = Pref<CustomizeCharacterFlyingCarPref>(look, "CarOutline", 15);
            mini.spaceshipOutlinePref = Pref<CustomizeCharacterSpaceshipPref>(look, "SpaceshipOutline", 15);
            GameObject levels = mini.userLevelsSectionContainer = Obj("UserLevels", panel);
            mini.userLevelsSectionSpinner = Obj("Spinner", panel);
            mini.userLevelsSectionGrid = Obj("Grid", levels);
            mini.userLevelsSectionLeftButton = Obj("Left", levels);
            mini.userLevelsSectionRightButton = Obj("Right", levels);
            mini.userLevelsSectionPageText = Obj("Page", levels).AddComponent<Text>();
            mini.difficultyIcons = Scenes.Sprites("difficulty", 7);
            mini.numResultsPerPage = 10;
            Set(mini, "searchMenu", search);
            levels.SetActive(false);
            mini.userLevelsSectionSpinner.SetActive(false);
            return panel;
        }

        // One row of the user search results (SearchMainMenu.userSearchResultPrefab).
        public static GameObject UserResult()
        {
            GameObject row = Obj("UserResult");
            row.AddComponent<OutlineColorImageNumber>();
            SearchResultUser result = row.AddComponent<SearchResultUser>();
            foreach (string name in new[] { "username", "exp", "secretKey", "demonKey", "trophies", "features" })
            {
                Set(result, name + "Text", Obj(char.ToUpper(name[0]) + name.Substring(1), row).AddComponent<Text>());
            }
            Set(result, "characterOutline", Pref<CustomizeCharacterPref>(row, "CharacterOutline", 150).GetComponent<Image>());
            Set(result, "boardOutline", Pref<CustomizeCharacterBoardPref>(row, "BoardOutline", 150).GetComponent<Image>());
            Set(result, "jetpackOutline", Pref<CustomizeCharacterJetpackPref>(row, "JetpackOutline", 150).GetComponent<Image>());
            return row;
        }

        // An input field with the game's component that reads it (its field mainInputField points at the field).
        private static T Field<T>(GameObject parent, string name) where T : Component
        {
            GameObject go = Obj(name, parent);
            InputField field = go.AddComponent<InputField>();
            T component = go.AddComponent<T>();
            typeof(T).GetField("mainInputField").SetValue(component, field);
            return component;
        }

        // A look whose sprites are named after its *Pref component.
        private static T Pref<T>(GameObject parent, string name, int count) where T : Component
        {
            return Look<T>(parent, name, typeof(T).Name, count).GetComponent<T>();
        }

        private static T Sprites<T>(T pref, int count) where T : Component
        {
            Set(pref, "colorSprites", Scenes.Sprites(typeof(T).Name, count));
            return pref;
        }

        private static OutlineColorImageNumber Outline(GameObject parent, string name)
        {
            GameObject go = Obj(name, parent);
            OutlineColorImageNumber outline = go.AddComponent<OutlineColorImageNumber>();
            outline.thisRenderer = go.AddComponent<Image>();
            return outline;
        }
    }
}
