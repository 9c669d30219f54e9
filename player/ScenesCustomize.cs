// Builders for the options, customize and prize-box screens (jobs J3, J5-J9): just the objects their code looks up.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using static Player.Scenes;

namespace Player
{
    public static partial class Scenes
    {
        /// <summary>
        /// Hands registration to CustomizeScreens, so every builder below is hooked up through this
        /// one call.
        /// </summary>
        static partial void RegisterCustomize()
        {
            CustomizeScreens.Register();
        }

        // Kept in a class of its own so that its helpers do not clash with other areas' builders.
        private static class CustomizeScreens
        {
            public static void Register()
            {
                // ExtendScene and ExtendPrefab take builders that return nothing, and for a prefab
                // the builder receives its root; RegisterPrefab takes builders that create and
                // return the root themselves.
                EngineHost.ExtendScene("NewMainMenu", MainMenuScene);
                // Both main canvas prefabs get the same quick picker, built by QuickPicker on
                // whichever root is passed in.
                EngineHost.ExtendPrefab("mainlandscapecanvas", QuickPicker);
                EngineHost.ExtendPrefab("maincanvas", QuickPicker);
                EngineHost.RegisterPrefab("optionscanvas", OptionsCanvas);
                EngineHost.RegisterPrefab("characterselectlandscape", CharacterSelect);
                // One builder serves both extras prefabs, and the lambda passes each prefab's path
                // so the root is named after it.
                EngineHost.RegisterPrefab("characterextras", () => CharacterExtras("characterextras"));
                EngineHost.RegisterPrefab("characterextraslandscape", () => CharacterExtras("characterextraslandscape"));
                EngineHost.RegisterPrefab("levelcustomize", LevelCustomize);
                // Each listed number gets its own prefab path, and foreach gives every lambda its
                // own n. For example, n = 45 registers "Unlocks/Unlock45", whose popup root is
                // named "Unlock45".
                foreach (int n in new[] { 45, 46, 47, 48, 49, 50, 51, 52, 53, 54, 111, 112, 113, 114, 115 })
                {
                    EngineHost.RegisterPrefab("Unlocks/Unlock" + n, () => PrizeUnlock("Unlock" + n));
                }
            }

            // The menu scene's music and the two backgrounds that the customize screens refresh by tag, and the quick picker.
            private static void MainMenuScene()
            {
                // Looks up the landscape canvas in the scene by its exact name and hangs the quick
                // picker on it.
                QuickPicker(GameObject.Find("mainlandscapecanvas"));
                GameObject music = Obj("MainMusic");
                // The tag strings here and on the two backgrounds are how other code finds these
                // objects, so they must stay exactly as written, odd ones included.
                music.tag = "MainMusic";
                AudioSource source = music.AddComponent<AudioSource>();
                // A single AudioSource is shared: UpdateSetVolume and AssignMenuSong both receive
                // the one created just above.
                music.AddComponent<UpdateSetVolume>().musicPlayer = source;
                music.AddComponent<MusicOff>();
                music.AddComponent<AssignMenuSong>().thisRenderer = source;
                GameObject color = Obj("BackgroundColor");
                color.tag = "Smelly";
                AssignBackgroundColor backgroundColor = color.AddComponent<AssignBackgroundColor>();
                backgroundColor.thisRenderer = color.AddComponent<Image>();
                // The 12 colour sprites and the 10 image sprites below match the 12 and 10 choices
                // that LevelCustomize offers for the same two backgrounds.
                backgroundColor.colorSprites = Sprites("background color", 12);
                GameObject image = Obj("BackgroundImage");
                image.tag = "Dangerous";
                AssignBackgroundImage backgroundImage = image.AddComponent<AssignBackgroundImage>();
                backgroundImage.thisRenderer = image.AddComponent<Image>();
                backgroundImage.colorSprites = Sprites("background image", 10);
                // AssignMenuAnim drives an Animation added to the background image object itself.
                image.AddComponent<AssignMenuAnim>().thisRenderer = image.AddComponent<Animation>();
            }

            // The menu's quick character picker on the main canvas.
            private static void QuickPicker(GameObject canvas)
            {
                // The picker gets a lock overlay and two previews, both drawn from the "character"
                // set of 150, like the character picker in CharacterSelect.
                CustomizeButtonsMM picker = Obj("QuickPicker", canvas).AddComponent<CustomizeButtonsMM>();
                picker.UNLOCKgameObject = Hidden("Lock", picker.gameObject);
                picker.MAINCHARACTERgameObject = Look<CustomizeCharacterPref>(picker.gameObject, "MainCharacter", "character", 150);
                picker.CHARACTERgameObject = Look<CustomizeCharacterPref>(picker.gameObject, "Character", "character", 150);
            }

            private static GameObject OptionsCanvas()
            {
                GameObject canvas = Obj("optionscanvas");
                // OptionsScript sits on a child of the canvas but keeps the canvas root itself in
                // MAINCANVASgameObject.
                OptionsScript options = Obj("Options", canvas).AddComponent<OptionsScript>();
                options.MAINCANVASgameObject = canvas;
                // Only Main is built with Obj here; the sub-screens, both confirmation steps and
                // the achievements panel are built with Hidden.
                options.MAINgameObject = Obj("Main", canvas);
                options.SCREENRESgameObject = Hidden("ScreenResolutions", canvas);
                options.SONGSgameObject = Hidden("Songs", canvas);
                options.SPECIALTHANKSgameObject = Hidden("SpecialThanks", canvas);
                options.AreYouSure = Hidden("AreYouSure", canvas);
                options.ReallySure = Hidden("ReallySure", canvas);
                options.updateachievementsGO = Hidden("UpdateAchievements", canvas);
                // UpdateAchievements lives on the achievements panel object, so it is created
                // together with that panel.
                options.updateachievementsGO.AddComponent<UpdateAchievements>();
                options.volumeDisplayText = Obj("Volume", options.MAINgameObject).AddComponent<Text>();
                options.txt = Obj("Detail", options.MAINgameObject).AddComponent<Text>();
                // The options' AudioSource goes on the Options object, the same one that holds
                // OptionsScript.
                options.audioSource = options.gameObject.AddComponent<AudioSource>();
                GameObject plane = Obj("PlaneAR", canvas);
                // The AR plane object carries both the MeshRenderer that OptionsScript keeps and
                // an ARScript.
                options.planeAR = plane.AddComponent<MeshRenderer>();
                plane.AddComponent<ARScript>();
                Labels(canvas, typeof(TranslateOptions), typeof(TranslateVolume), typeof(TranslateReset), typeof(TranslateResetStats), typeof(TranslateYouCantUndoThis),
                    typeof(TranslateUpdateAchievements), typeof(TranslateSongs), typeof(TranslateSpecialThanks), typeof(TranslateHowToPlay), typeof(TranslateEveryplay));
                return canvas;
            }

            private static GameObject CharacterSelect()
            {
                GameObject canvas = Obj("characterselectlandscape");
                // The canvas root holds an AudioSource next to PlaySounds on the same object.
                canvas.AddComponent<AudioSource>();
                canvas.AddComponent<PlaySounds>();
                CharacterUnselect back = Obj("Back", canvas).AddComponent<CharacterUnselect>();
                back.MAINCANVASgameObject = canvas;
                // The back button's TEXTgameObject is the Message label, which carries an
                // UnlockNumber component.
                back.TEXTgameObject = Label<UnlockNumber>(canvas, "Message").gameObject;
                back.source = back.gameObject.AddComponent<AudioSource>();
                Obj("Extras", canvas).AddComponent<CustomizeExtrasButton>().MAINCANVASgameObject = canvas;
                Obj("LevelLook", canvas).AddComponent<CustomizeLevelsButton>().MAINCANVASgameObject = canvas;

                // Each Picker call passes its name lowercased as the sprite kind, together with a
                // count, and returns the picker's own object. For example, "Pet" gives the kind
                // "pet" with 31.
                Picker<CustomizeButtons, CustomizeCharacterPref, CharacterNumber>(canvas, "Character", 150);
                Picker<CustomizeButtonsPets, CustomizePets, CharacterPetNumber>(canvas, "Pet", 31);
                Picker<CustomizeButtonsFlags, CustomizeFlags, CharacterFlagNumber>(canvas, "Flag", 65);
                // The back button keeps only the four vehicle pickers' objects; the character, pet
                // and flag pickers are not handed to it.
                back.JetpackGameObject = Picker<CustomizeButtonsJetpack, CustomizeCharacterJetpackPref, CharacterJetpackNumber>(canvas, "Jetpack", 150);
                back.BoardGameObject = Picker<CustomizeButtonsBoard, CustomizeCharacterBoardPref, CharacterBoardNumber>(canvas, "Board", 150);
                back.SpaceshipGameObject = Picker<CustomizeButtonsSpaceship, CustomizeCharacterSpaceshipPref, CharacterSpaceshipNumber>(canvas, "Spaceship", 15);
                back.FlyingCarGameObject = Picker<CustomizeButtonsFlyingCar, CustomizeCharacterFlyingCar, CharacterFlyingCarNumber>(canvas, "FlyingCar", 15);
                // The flying car picker also needs a left and a right preview, built from the same
                // "flyingcar" set of 15 as its main preview.
                CustomizeButtonsFlyingCar car = back.FlyingCarGameObject.GetComponent<CustomizeButtonsFlyingCar>();
                car.LEFTCHARACTERgameObject = Look<CustomizeCharacterFlyingCar>(car.gameObject, "LeftCharacter", "flyingcar", 15);
                car.RIGHTCHARACTERgameObject = Look<CustomizeCharacterFlyingCar>(car.gameObject, "RightCharacter", "flyingcar", 15);

                CustomizeOutlineColor outline = Obj("Outline", canvas).AddComponent<CustomizeOutlineColor>();
                // Each name must be a public field of CustomizeOutlineColor, or GetField returns
                // null and SetValue throws. The child is named by swapping the suffix, so
                // "CHARgameObject" becomes "CHAROutline".
                foreach (string field in new[] { "CHARgameObject", "JETPACKgameObject", "BOARDgameObject", "SPACESHIPgameObject", "FLYINGCARgameObject" })
                {
                    GameObject go = Obj(field.Replace("gameObject", "Outline"), outline.gameObject);
                    // Every outline child gets an Image, which its OutlineColorImageNumber holds
                    // as thisRenderer.
                    go.AddComponent<OutlineColorImageNumber>().thisRenderer = go.AddComponent<Image>();
                    typeof(CustomizeOutlineColor).GetField(field).SetValue(outline, go);
                }

                // The prize box picker points back at the canvas and owns the box and the ad
                // button as its children.
                CharacterBoxPick box = Obj("PrizeBox", canvas).AddComponent<CharacterBoxPick>();
                box.MAINCANVASgameObject = canvas;
                box.LennyBoxGO = Obj("LennyBox", box.gameObject);
                box.UnityAdsButtonChar = Obj("PrizeButton", box.gameObject);
                Labels(canvas, typeof(TranslateCustomizeExtras), typeof(TranslateCustomizeLevels), typeof(TranslateVehicle), typeof(TranslateTapToChangeColor));
                return canvas;
            }

            // A picker object with its lock overlay, two previews (each an Image and the preview class with its sprites),
            // the unlock hint and the number label, as the picker's fields expect. Unused fields stay blank.
            private static GameObject Picker<TPicker, TLook, TNumber>(GameObject canvas, string name, int count)
                where TPicker : Component where TLook : Component where TNumber : Component
            {
                // All children hang under the picker object and take their names from the name
                // argument. For "Pet" they are PetLock, MainPet, PetPreview, PetHint and
                // PetNumber.
                GameObject go = Obj(name, canvas);
                TPicker picker = go.AddComponent<TPicker>();
                Set(picker, "UNLOCKgameObject", Hidden(name + "Lock", go));
                // Both previews are TLook components using the sprite kind name.ToLower() and the
                // given count.
                Set(picker, "MAINCHARACTERgameObject", Look<TLook>(go, "Main" + name, name.ToLower(), count));
                Set(picker, "CHARACTERgameObject", Look<TLook>(go, name + "Preview", name.ToLower(), count));
                // The hint label always carries UnlockNumber, while the number label carries the
                // picker-specific TNumber.
                Set(picker, "TEXTgameObject", Label<UnlockNumber>(go, name + "Hint").gameObject);
                Set(picker, "NUMBERgameObject", Label<TNumber>(go, name + "Number").gameObject);
                return go;
            }

            private static GameObject CharacterExtras(string name)
            {
                // The root is named after the prefab path passed in, so the two registrations
                // produce differently named roots.
                GameObject canvas = Obj(name);
                canvas.AddComponent<BackButtonExtras>().MAINCANVASgameObject = canvas;
                // Every Choice here has a number type, so each display is built by Display from
                // that type; the last argument is the number of options.
                Choice<CustomizePracticeSong>(canvas, "PracticeSong", typeof(PracticeSongNumber), 7);
                Choice<CustomizeMenuSong>(canvas, "MenuSong", typeof(MenuSongNumber), 14);
                GameObject death = Choice<CustomizeDeathSound>(canvas, "DeathSound", typeof(DeathSoundNumber), 18);
                // The death sound picker gets a second display, DeathImage, whose sprite kind is
                // passed as "death sound" rather than derived from a name.
                death.GetComponent<CustomizeDeathSound>().IMAGEgameObject = Display(death, "DeathImage", typeof(DeathImageNumber), "death sound", 18);
                Choice<CustomizeVictorySong>(canvas, "VictorySong", typeof(VictorySongNumber), 15);
                Choice<CustomizeTrail>(canvas, "Trail", typeof(TrailNumber), 8);
                Choice<CustomizeTrailColor>(canvas, "TrailColor", typeof(TrailColorNumber), 36);
                Choice<CustomizePowerUpImage>(canvas, "PowerUpImage", typeof(PowerUpImageNumber), 8);
                Choice<CustomizePowerUpColor>(canvas, "PowerUpColor", typeof(PowerUpColorNumber), 36);
                Choice<CustomizeSceneAnim>(canvas, "SceneAnim", typeof(SceneAnimNumber), 7);
                Choice<CustomizeTrophySound>(canvas, "TrophySound", typeof(TrophySoundNumber), 6);
                Choice<CustomizePlaySounds>(canvas, "PlaySound", typeof(PlaySoundsNumber), 6);
                Choice<CustomizeHoverboardAnimation>(canvas, "HoverboardAnimation", typeof(HoverboardAnimationNumber), 6);
                Labels(canvas, typeof(TranslateTrail), typeof(TranslateTrailColor), typeof(TranslateDeathSound), typeof(TranslateGameOverSound), typeof(TranslateTrophySound),
                    typeof(TranslatePlaySounds), typeof(TranslateSceneAnim), typeof(TranslateHoverboardAnimation), typeof(TranslatePowerUp), typeof(TranslatePowerUpImage),
                    typeof(TranslatePracticeMenuSong), typeof(TranslateVictorySongs));
                return canvas;
            }

            private static GameObject LevelCustomize()
            {
                GameObject canvas = Obj("levelcustomize");
                Obj("Back", canvas).AddComponent<BackButtonLevel>().MAINCANVASgameObject = canvas;
                // With a null number type the picker displays itself: Show gives it an Image and 5
                // sprites whose kind comes from Words, e.g. "GravityBall" gives "gravity ball".
                Choice<CustomizeBattery>(canvas, "Battery", null, 5);
                Choice<CustomizeBatterySlow>(canvas, "BatterySlow", null, 5);
                Choice<CustomizeBatterySpeed>(canvas, "BatterySpeed", null, 5);
                Choice<CustomizeBatteryTeleport>(canvas, "BatteryTeleport", null, 5);
                Choice<CustomizeGravityBall>(canvas, "GravityBall", null, 5);
                Choice<CustomizeJumpPad>(canvas, "JumpPad", null, 5);
                Choice<CustomizeUpPortal>(canvas, "UpPortal", null, 5);
                Choice<CustomizeDownPortal>(canvas, "DownPortal", null, 5);
                Choice<CustomizeSign>(canvas, "Sign", null, 5);
                Choice<CustomizeSpeedBoost01>(canvas, "SpeedBoost01", null, 5);
                Choice<CustomizeSpeedBoost02>(canvas, "SpeedBoost02", null, 5);
                Choice<CustomizeSpeedBoost03>(canvas, "SpeedBoost03", null, 5);
                Choice<CustomizeSpeedBoost04>(canvas, "SpeedBoost04", null, 5);
                Choice<CustomizeFloorImage>(canvas, "FloorImage", null, 5);
                // The two backgrounds use number objects instead, and their counts of 12 and 10
                // match the sprite sets that MainMenuScene gives the menu backgrounds.
                Choice<CustomizeBackgroundColor>(canvas, "BackgroundColor", typeof(BackgroundColorNumber), 12);
                Choice<CustomizeBackgroundImage>(canvas, "BackgroundImage", typeof(BackgroundImageNumber), 10);
                Labels(canvas, typeof(TranslateGround));
                return canvas;
            }

            // A one-choice picker: its display is its own Image and sprites, or a number object (a text or an image).
            private static GameObject Choice<T>(GameObject canvas, string name, Type number, int count) where T : Component
            {
                GameObject go = Obj(name, canvas);
                T picker = go.AddComponent<T>();
                if (number != null)
                {
                    // The display is a child named name + "Number", such as "TrailNumber", and it
                    // goes into the picker's NUMBERgameObject.
                    Set(picker, "NUMBERgameObject", Display(go, name + "Number", number, Words(name), count));
                }
                else
                {
                    Show(picker, go, Words(name), count);
                }
                return go;
            }

            private static GameObject Display(GameObject parent, string name, Type type, string kind, int count)
            {
                GameObject go = Obj(name, parent);
                Component display = go.AddComponent(type);
                // Type.GetField finds only public fields, so a number type with a public txt field
                // becomes a text display; any other type gets an Image and sprites.
                if (type.GetField("txt") != null)
                {
                    Set(display, "txt", go.AddComponent<Text>());
                }
                else
                {
                    Show(display, go, kind, count);
                }
                return go;
            }

            private static void Show(Component c, GameObject go, string kind, int count)
            {
                // Both values go in by field name through Set, whatever the component's type, and
                // the Image is added to go, the display's own object.
                Set(c, "colorSprites", Sprites(kind, count));
                Set(c, "thisRenderer", go.AddComponent<Image>());
            }

            // The popup of a prize character, whose SlotMachineUnlocks awards it on Start.
            private static GameObject PrizeUnlock(string name)
            {
                GameObject popup = Obj(name);
                // The popup's only child is the Name text, which SlotMachineUnlocks receives as
                // txt2.
                popup.AddComponent<SlotMachineUnlocks>().txt2 = Obj("Name", popup).AddComponent<Text>();
                return popup;
            }

            private static string Words(string name)
            {
                return string.Concat(name.Select((ch, i) => i > 0 && char.IsUpper(ch) ? " " + char.ToLower(ch) : char.ToLower(ch).ToString()));
            }
        }
    }
}
