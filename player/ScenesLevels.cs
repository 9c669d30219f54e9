// The built-in levels (scenes 3-21 and 27, one builder by level number), the level select, the trophy room (2)
// and the prefabs these open. Spawned obstacles hang above the running line: a run that stays low passes under
// them, a jump or flight into one is a hit. Endless levels spawn theirs in the running line. The Assign classes
// show the looks saved by the customize screens (J7, J8) on the level, the player and the spawned pieces.
using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using static Player.Scenes;

namespace Player
{
    public static partial class Scenes
    {
        public const int PlayerLayer = 10;

        // Seconds from a level's start to its goal, as the level scripts time it (ProgressBarScript.levelLength).
        private static readonly float[] LevelLengths = { 0, 88, 100, 102, 104, 98, 96, 0, 0, 0, 0, 106, 100, 98, 98, 0, 90, 98, 0, 94, 88 };

        public static bool IsEndless(int level)
        {
            return level == 7 || level == 8 || level == 9 || level == 10 || level == 15 || level == 18;
        }

        static partial void RegisterLevels()
        {
            for (int n = 1; n <= 20; n++)
            {
                // Copied because a C# for-loop variable is shared by all iterations. Without the
                // copy, every lambda would read its final value of 21 and build Level(21).
                int level = n;
                // Only the lambda is registered, so Level(n) runs later when that scene is built,
                // not here.
                EngineHost.RegisterScene("Level" + n, () => Level(level));
            }
            EngineHost.RegisterScene("Trophy Room", TrophyRoom);
            EngineHost.RegisterPrefab("levelscanvas", () => LevelSelect("levelscanvas"));
            EngineHost.RegisterPrefab("levelscanvaslandscape", () => LevelSelect("levelscanvaslandscape"));
            EngineHost.RegisterPrefab("LevelCompleteCanvas", () => CompleteScreen<DashLevelCompleteScript>("LevelCompleteCanvas"));
            EngineHost.RegisterPrefab("LevelCompleteEndless", () => CompleteScreen<Level7CompleteCanvas>("LevelCompleteEndless"));
            EngineHost.RegisterPrefab("pausecanvas", () => { GameObject pause = Obj("pausecanvas"); pause.AddComponent<PauseDashScript>(); Labels(pause, typeof(TranslatePractice), typeof(TranslateProgressBar)); return pause; });
            // A 0.5 by 0.5 trigger lifted 2 units above its position by the offset, so a low run
            // passes under it. The endless version has no offset and sits in the running line.
            // Both carry the level-look pieces from Pieces.
            EngineHost.RegisterPrefab("Levels/Hazard", () => Pieces(Pickup("Hazard", "Respawn", new Vector2(0.5f, 0.5f), new Vector2(0, 2f))));
            EngineHost.RegisterPrefab("Levels/EndlessHazard", () => Pieces(Pickup("Hazard", "EndlessRespawn", new Vector2(0.5f, 0.5f), Vector2.zero)));
            for (int n = 1; n <= 4; n++)
            {
                // Declared inside the loop, so each lambda keeps its own name, SpeedBoost01 to
                // SpeedBoost04.
                string boost = "SpeedBoost0" + n;
                EngineHost.RegisterPrefab("Levels/" + boost, () => Look(Obj(boost), boost, 5));
            }
            foreach (string tag in new[] { "SecretKey", "DemonSecretKey", "NormalMode", "BoardMode", "FlappyMode", "SpaceshipMode", "FlyingcarMode" })
            {
                // The 0.5 wide, 40 high box is centred on the pickup, so a player reaching its x
                // position touches it at any height a run or flight reaches. The same box is used
                // for the goal and the trophy-room end.
                EngineHost.RegisterPrefab("Levels/" + tag, () => Pickup(tag, tag, new Vector2(0.5f, 40f), Vector2.zero));
            }
            for (int n = 1; n <= 20; n++)
            {
                // Same per-iteration copy as above, so EndLevel5 builds Goal(5).
                int level = n;
                EngineHost.RegisterPrefab("Levels/EndLevel" + n, () => Goal(level));
            }
        }

        // A built-in level: the ground, the player with its spawner, the canvas with the progress bar, music, sounds and the level's script.
        public static GameObject Level(int n)
        {
            GameObject ground = Obj("Ground");
            // The 100000-wide box centred at x 49990 spans x from -10 to 99990. With height 1
            // centred at y -1, its top surface is at y -0.5.
            ground.transform.position = new Vector3(49990f, -1f, 0f);
            ground.AddComponent<BoxCollider2D>().size = new Vector2(100000f, 1f);
            Look(ground, "FloorImage", 5);

            GameObject canvas = Obj("MainCanvas");
            canvas.tag = "MainCanvas";
            canvas.AddComponent<EndLevelScript>();
            Label<TriesCounter>(canvas, "Tries");
            GameObject wave = null;
            if (IsEndless(n))
            {
                // Level 7 uses "WaveCounter" and the others use "WaveCounterLv" plus the number,
                // e.g. 15 gives "WaveCounterLv15". Assembly.GetType needs the full name, so these
                // are looked up as types without a namespace.
                Type counter = typeof(DashPlayer).Assembly.GetType(n == 7 ? "WaveCounter" : "WaveCounterLv" + n);
                wave = Obj("Wave", canvas);
                wave.AddComponent<Text>();
                wave.AddComponent(counter);
            }
            else
            {
                GameObject progress = Obj("Progress", canvas);
                progress.AddComponent<Text>();
                ProgressBarScript bar = canvas.AddComponent<ProgressBarScript>();
                // Indexed directly by level number, so index 0 is never used. This branch runs
                // only for non-endless levels, whose entries are all nonzero.
                bar.levelLength = LevelLengths[n];
                bar.txt = progress.GetComponent<Text>();
                bar.thisObject = progress;
            }

            // The order of the tests matters. Levels 1 to 6 get SpawnLv1, 10 gets SpawnLevel10, 7
            // to 9 get SpawnLevel7, and 15 and 18 get SpawnLevel15. The rest (11 to 14, 16, 17, 19
            // and 20) get SpawnObjects.
            Type spawnType = n <= 6 ? typeof(SpawnLv1) : n == 10 ? typeof(SpawnLevel10) : n == 7 || n == 8 || n == 9 ? typeof(SpawnLevel7)
                : n == 15 || n == 18 ? typeof(SpawnLevel15) : typeof(SpawnObjects);
            DashPlayer dash = Runner(canvas, out GameObject main);
            // A child of the player, so it travels with the run.
            GameObject spawn = Spawner(dash.gameObject, "Spawner", spawnType, n);
            dash.SPAWNgameObject = spawn;
            dash.WAVETEXTgameObject = wave;
            dash.POOLgameObject = Obj("Pool");

            GameObject script = Obj("LevelScript");
            // The script class is found by name, e.g. level 12 gives "Level12Script". Its fields
            // are then filled by name with the objects built above.
            Component level = script.AddComponent(typeof(DashPlayer).Assembly.GetType("Level" + n + "Script"));
            dash.LEVELSCRIPTgameObject = script;
            Set(level, "PLAYERgameObject", dash.gameObject);
            Set(level, "MAINgameObject", main);
            // Level 20 is the one level whose script receives the SpawnObjects component itself in
            // SPAWNgameObject; every other level receives the spawner's GameObject.
            Set(level, "SPAWNgameObject", spawnType == typeof(SpawnObjects) && n == 20 ? (object)spawn.GetComponent<SpawnObjects>() : spawn);
            Set(level, "main", main.GetComponent<MainGradientScript>());
            // Level 12's script also gets a second SpawnObjects spawner on the player and two arm
            // objects under the script object.
            if (n == 12)
            {
                Set(level, "SPAWNgameObject2", Spawner(dash.gameObject, "Spawner2", typeof(SpawnObjects), n));
                Set(level, "leftArm", Obj("LeftArm", script).AddComponent<ArmSpawnScript>().gameObject);
                Set(level, "rightArm", Obj("RightArm", script).AddComponent<ArmSpawnScript>().gameObject);
            }
            // Runs after every explicit Set, so it only fills component fields that are still
            // null.
            FillMissing(level, script);
            return script;
        }

        // The player on the ground at the origin, with the objects DashPlayer looks up; main is the level's gradient.
        private static DashPlayer Runner(GameObject canvas, out GameObject main)
        {
            GameObject player = Obj("Player");
            player.tag = "Player";
            // Only Runner gives an object this layer.
            player.layer = PlayerLayer;
            player.AddComponent<BoxCollider2D>();
            player.AddComponent<Rigidbody2D>();
            // A mask value of 1 selects layer 0 alone, so the controller's collisions leave out
            // the player's own layer 10.
            player.AddComponent<Controller2D>().collisionMask = 1;
            player.AddComponent<TrailRenderer>();
            player.AddComponent<AssignTrailColorWave>();
            AssignTrailImage trail = player.AddComponent<AssignTrailImage>();
            trail.rend = player.GetComponent<TrailRenderer>();
            // Eight 1x1 textures named "trail 0" to "trail 7", one per trail colour the trail look
            // can show.
            trail.colorSprites = Enumerable.Range(0, 8).Select(i => new Texture2D(1, 1) { name = "trail " + i }).ToArray();
            GameObject particles = Obj("TrailParticles", player);
            // The particle system sits on a child object and is handed to AssignTrailColor in the
            // same statement.
            particles.AddComponent<AssignTrailColor>().particleSystem01 = particles.AddComponent<ParticleSystem>();
            player.AddComponent<FadePlayer>();
            DashPlayer dash = player.AddComponent<DashPlayer>();
            dash.player = player.transform;
            dash.ghostTrail = player.AddComponent<GhostSprites>();
            dash.powerUpGO = Look(Obj("PowerUp", player), "PowerUpImage", 8).AddComponent<AssignPowerUpColor>();
            dash.powerUpGO2 = Look(Obj("PowerUp2", player), "PowerUpImage", 8).AddComponent<AssignPowerUpColor>();
            // Reads back the SpriteRenderer that Look put on each power-up object, so these two
            // lines depend on Look running first.
            dash.powerUpGO.thisRenderer = dash.powerUpGO.GetComponent<SpriteRenderer>();
            dash.powerUpGO2.thisRenderer = dash.powerUpGO2.GetComponent<SpriteRenderer>();
            dash.MAINCANVASgameObject = canvas;

            // Returned through out so Level can hand the same gradient to its level script, and
            // TrophyRoom gets one too.
            main = Obj("MainGradient");
            main.AddComponent<Image>();
            main.AddComponent<MainGradientScript>();
            dash.MAINGRADIENTgameObject = main;
            dash.BACKGROUNDIMAGEgameObject = Look(Obj("BackgroundImage"), "BackgroundImage", 10);
            Look(Obj("BackgroundColor"), "BackgroundColor", 12);
            Look(Obj("Sign"), "Sign", 5);
            // The Animation is created and assigned to AssignSceneAnim in one statement.
            canvas.AddComponent<AssignSceneAnim>().thisRenderer = canvas.AddComponent<Animation>();
            GameObject music = Obj("Music");
            music.AddComponent<MusicOff>();
            music.AddComponent<PracticeMusic>().thisAudioSource = music.GetComponent<AudioSource>();
            dash.MUSICgameObject = music;
            dash.PRACTICEgameObject = Obj("Practice");
            // Practice starts inactive.
            dash.PRACTICEgameObject.SetActive(false);
            GameObject audio = Obj("PLAY AUDIO");
            audio.AddComponent<PlayAudioDash>();
            audio.AddComponent<VictoryMusic>();
            dash.AUDIOgameObject = audio;
            return dash;
        }

        // The spawner rides 10 units ahead of the player; its prefab fields get the hazards, pickups and goal.
        private static GameObject Spawner(GameObject player, string name, Type type, int n)
        {
            GameObject spawn = Obj(name, player);
            // 10 units ahead of the player along x, in the player's local space.
            spawn.transform.localPosition = new Vector3(10f, 0f, 0f);
            Component spawner = spawn.AddComponent(type);
            Transform hazard = Prefab(IsEndless(n) ? "Levels/EndlessHazard" : "Levels/Hazard");
            // Only public instance fields are visited, and each field is matched by its lowercased
            // name in the tests below.
            foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                string key = f.Name.ToLowerInvariant();
                if (f.FieldType == typeof(Transform[]))
                {
                    // Every Transform[] field gets a one-element array holding the hazard,
                    // whatever its name.
                    f.SetValue(spawner, new[] { hazard });
                }
                else if (f.FieldType == typeof(Transform) && (key.Contains("speed") || key.Contains("boost")))
                {
                    // All digits in the name are joined and wrapped into 1 to 4. For example,
                    // "speedboost3" gives (3-1)%4+1 = 3, so SpeedBoost03. "speed6" gives (6-1)%4+1
                    // = 2, so SpeedBoost02. A name with no digits gives SpeedBoost01.
                    string digits = new string(key.Where(char.IsDigit).ToArray());
                    f.SetValue(spawner, Prefab("Levels/SpeedBoost0" + (digits == "" ? 1 : (int.Parse(digits) - 1) % 4 + 1)));
                }
                else if (f.FieldType != typeof(Transform) || key.Contains("teleport") || key.Contains("doublejump") || key.Contains("upgrade"))
                {
                    continue;
                }
                else if (key == "endlevel")
                {
                    f.SetValue(spawner, Prefab("Levels/EndLevel" + n));
                }
                else
                {
                    // Demon is tested before secret, so "demonsecretkey" gives DemonSecretKey.
                    // "normaltrans" and "boardspike" match nothing and fall back to the hazard.
                    // Among flappy names, only those containing power or vehicle, or exactly
                    // "flappyspawn", give FlappyMode.
                    string tag = key.Contains("demon") ? "DemonSecretKey" : key.Contains("secret") ? "SecretKey" : key.StartsWith("normal") && !key.Contains("trans") ? "NormalMode"
                        : key.StartsWith("board") && !key.Contains("trans") && !key.Contains("spike") && !key.Contains("cube") ? "BoardMode"
                        : key.StartsWith("flappy") && (key.Contains("power") || key.Contains("vehicle") || key == "flappyspawn") ? "FlappyMode"
                        : key.StartsWith("spaceship") ? "SpaceshipMode" : key.StartsWith("flyingcar") ? "FlyingcarMode" : null;
                    f.SetValue(spawner, tag != null ? Prefab("Levels/" + tag) : hazard);
                }
            }
            return spawn;
        }

        // A look chosen in the customize screens: the Assign class of that name on the object, with its renderer and
        // placeholder sprites named as the customize screens name theirs (e.g. "speed boost01 2").
        private static GameObject Look(GameObject go, string name, int count)
        {
            // The Assign class is found by name, e.g. "FloorImage" gives AssignFloorImage.
            Component look = go.AddComponent(typeof(DashPlayer).Assembly.GetType("Assign" + name));
            // The first public field typed SpriteRenderer or Image. First throws if the class has
            // neither.
            FieldInfo renderer = look.GetType().GetFields().First(f => f.FieldType == typeof(SpriteRenderer) || f.FieldType == typeof(Image));
            // An existing renderer of that type is reused. Otherwise one is added.
            renderer.SetValue(look, go.GetComponent(renderer.FieldType) ?? go.AddComponent(renderer.FieldType));
            // Puts a space before each capital except the first character, then lowercases. For
            // example, "SpeedBoost01" becomes "speed boost01" and "PowerUpImage" becomes "power up
            // image".
            string kind = Regex.Replace(name, "(?<=.)([A-Z])", " $1").ToLowerInvariant();
            Set(look, "colorSprites", Sprites(kind, count));
            return go;
        }

        // The level-look pieces of an obstacle group.
        private static GameObject Pieces(GameObject group)
        {
            // Each of the eight pieces becomes a child of the group with five look sprites.
            foreach (string piece in new[] { "Battery", "BatterySlow", "BatterySpeed", "BatteryTeleport", "GravityBall", "JumpPad", "UpPortal", "DownPortal" })
            {
                Look(Obj(piece, group), piece, 5);
            }
            return group;
        }

        private static Transform Prefab(string path)
        {
            // The path must name something loadable; the names used in this class match those
            // registered in RegisterLevels.
            return Resources.Load<GameObject>(path).transform;
        }

        // A trigger that DashPlayer checks by its tag.
        public static GameObject Pickup(string name, string tag, Vector2 size, Vector2 offset)
        {
            GameObject go = Obj(name);
            go.tag = tag;
            BoxCollider2D box = go.AddComponent<BoxCollider2D>();
            box.isTrigger = true;
            box.size = size;
            box.offset = offset;
            return go;
        }

        // The level's goal: the EndLevel trigger with its EndLevelN component (endless levels have none).
        private static GameObject Goal(int n)
        {
            GameObject goal = Pickup("EndLevel", "EndLevel", new Vector2(0.5f, 40f), Vector2.zero);
            // Searches every type in the assembly by simple name, ignoring case. Unlike
            // Assembly.GetType, this also finds a type inside a namespace.
            Type end = typeof(DashPlayer).Assembly.GetTypes().FirstOrDefault(t => string.Equals(t.Name, "EndLevel" + n, StringComparison.OrdinalIgnoreCase));
            if (end != null)
            {
                goal.AddComponent(end);
            }
            return goal;
        }

        /// <summary>
        /// T must have public fields with the names set below. NextLevelGO is also read back as a
        /// public field.
        /// </summary>
        private static GameObject CompleteScreen<T>(string name) where T : Component
        {
            GameObject screen = Obj(name);
            T complete = screen.AddComponent<T>();
            GameObject audio = Obj("Audio", screen);
            audio.AddComponent<PlayAudioDash>();
            Set(complete, "AUDIOgameObject", audio);
            Set(complete, "LEVELCOMPLETEgameObject", screen);
            Set(complete, "text1", Obj("Text1", screen).AddComponent<Text>());
            Set(complete, "text2", Obj("Text2", screen).AddComponent<Text>());
            // Created and then switched off at once by reading the field back, so the next-level
            // button starts hidden.
            Set(complete, "NextLevelGO", Obj("NextLevel", screen));
            ((GameObject)typeof(T).GetField("NextLevelGO").GetValue(complete)).SetActive(false);
            Set(complete, "LevelComplete", Hidden("LevelComplete", screen));
            Set(complete, "PracticeComplete", Hidden("PracticeComplete", screen));
            Labels(screen, typeof(TranslateLevelComplete), typeof(TranslatePracticeComplete), typeof(TranslateNextLevel), typeof(TranslateNewBest));
            // Tries and deaths get separate Text objects on the screen.
            TriesCounterEND tries = screen.AddComponent<TriesCounterEND>();
            tries.txt = Obj("Tries", screen).AddComponent<Text>();
            tries.txt2 = Obj("Deaths", screen).AddComponent<Text>();
            return screen;
        }

        /// <summary>
        /// The portrait and landscape canvases are built the same way and differ only in name.
        /// </summary>
        private static GameObject LevelSelect(string name)
        {
            GameObject canvas = Obj(name);
            canvas.AddComponent<AudioSource>();
            canvas.AddComponent<PlaySoundsSlow>();
            TSUIButtons buttons = canvas.AddComponent<TSUIButtons>();
            buttons.LEVELSgameObject = canvas;
            GameObject image = Obj("LevelImage", canvas);
            // The Image is created and handed to ChangeLevelImage in one statement.
            image.AddComponent<ChangeLevelImage>().thisImage = image.AddComponent<Image>();
            buttons.LEVELIMAGEgameObject = image;
            Labels(canvas, typeof(TranslateEndless));
            return canvas;
        }

        // Scene 2: the player walks past the trophies to the end trigger; each trophy shows the sprite "lit" once earned.
        private static void TrophyRoom()
        {
            GameObject ground = Obj("Ground");
            // The 1000-wide box centred at x 490 spans x from -10 to 990. The end trigger at x 30
            // lies well inside it.
            ground.transform.position = new Vector3(490f, -1f, 0f);
            ground.AddComponent<BoxCollider2D>().size = new Vector2(1000f, 1f);
            GameObject canvas = Obj("MainCanvas");
            DashPlayer dash = Runner(canvas, out GameObject main);
            GameObject room = Obj("TrophyRoom");
            InitTrophyRoom init = room.AddComponent<InitTrophyRoom>();
            init.PLAYERgameObject = dash.gameObject;
            init.MAINCANVASgameObject = canvas;
            room.AddComponent<TrophyRoomScript>().PLAYERgameObject = dash.gameObject;
            // A single 1x1 sprite named "lit", shared by every trophy.
            Sprite lit = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f));
            lit.name = "lit";
            // Picks each type whose name starts with "Trophy" (ignoring case) and contains
            // "level", in text order of name, so "TrophyLevel10" comes before "TrophyLevel2".
            foreach (Type t in typeof(DashPlayer).Assembly.GetTypes().Where(t => t.Name.StartsWith("Trophy", StringComparison.OrdinalIgnoreCase) && t.Name.ToLowerInvariant().Contains("level")).OrderBy(t => t.Name))
            {
                GameObject trophy = Obj(t.Name, canvas);
                trophy.AddComponent<Image>();
                Set(trophy.AddComponent(t), "sprite", lit);
            }
            // Left untagged, so it is found through its EndTrophyRoom component rather than a tag.
            GameObject end = Pickup("EndTrophyRoom", "Untagged", new Vector2(0.5f, 40f), Vector2.zero);
            end.transform.position = new Vector3(30f, 0f, 0f);
            end.AddComponent<EndTrophyRoom>();
        }

        // The script's own-class and add-on fields that nothing set get an object with that component, as the scene gave them.
        private static void FillMissing(Component script, GameObject parent)
        {
            foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                // Covers public instance fields whose type is a concrete Component. The null test
                // goes through UnityEngine.Object, so a destroyed component also counts as unset.
                // GameObject fields are never filled here.
                if (typeof(Component).IsAssignableFrom(f.FieldType) && !f.FieldType.IsAbstract && f.GetValue(script) as UnityEngine.Object == null)
                {
                    // Each filler object is named after its field and parented under the script
                    // object.
                    GameObject holder = Obj(f.Name, parent);
                    if (f.FieldType == typeof(MainGradientScript))
                    {
                        // Gets an Image first, as Runner gives the main gradient.
                        holder.AddComponent<Image>();
                    }
                    f.SetValue(script, holder.AddComponent(f.FieldType));
                }
            }
        }
    }
}
