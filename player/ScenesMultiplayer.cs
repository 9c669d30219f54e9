// The multiplayer race (J28): the join button on the main menu, scene 22 (Photon connect and lobby), the waiting
// room, the racer prefab that PhotonNetwork.Instantiate clones, the results canvas, and the multiplayer parts of
// the levels the waiting room loads.
using UnityEngine;
using UnityEngine.UI;

namespace Player
{
    public static partial class Scenes
    {
        private static readonly int[] RaceLevels = { 1, 2, 3, 4, 5, 6, 11, 12, 13, 14, 16, 17, 19 };

        static partial void RegisterMultiplayer()
        {
            EngineHost.ExtendScene("NewMainMenu", () => Label<PhotonJoin>(Obj("MultiplayerButton"), "Connecting"));
            EngineHost.RegisterScene("Multiplayer", () => Obj("NetworkManager").AddComponent<DashyNetworkManager>());
            EngineHost.RegisterScene("MultiplayerWaitingRoom", WaitingRoom);
            EngineHost.RegisterPrefab("DashMultiPlayer", Racer);
            EngineHost.RegisterPrefab("levelcompletemultiplayercanvas", RaceResults);
            foreach (int n in RaceLevels)
            {
                EngineHost.ExtendScene("Level" + n, RaceParts);
            }
        }

        private static void WaitingRoom()
        {
            GameObject room = Obj("WaitingRoom");
            Label<WaitingInRoom>(room, "LevelName");
            Label<PlayersWaiting>(room, "Players");
        }

        // The level's single player and its canvas are single-player only; Multiplayer spawns the racer. In a race the
        // level's spawners ride on the camera that follows the racer (CameraFollow), from the racer's start.
        private static void RaceParts()
        {
            GameObject single = GameObject.FindGameObjectWithTag("Player");
            single.AddComponent<multiplayerCheck>();
            GameObject.FindGameObjectWithTag("MainCanvas").AddComponent<multiplayerCheck>();
            Obj("Multiplayer").AddComponent<Multiplayer>();
            if (Multiplayer.isMultiplayer)
            {
                GameObject camera = Obj("Main Camera");
                camera.transform.position = new Vector3(-2.1f, 0f, 0f);
                camera.AddComponent<CameraFollow>();
                for (int i = single.transform.childCount - 1; i >= 0; i--)
                {
                    Transform child = single.transform.GetChild(i);
                    if (child.name.StartsWith("Spawner"))
                    {
                        child.SetParent(camera.transform, false);
                    }
                }
            }
        }

        // The networked racer: a DashPlayer (off until DashyMultiPlayer finds the view is this client's) with the
        // objects it looks up, its own camera and canvas (off likewise), the Controller2D and the PhotonView.
        private static GameObject Racer()
        {
            GameObject racer = Obj("DashMultiPlayer");
            racer.tag = "DashMultiplayer";
            racer.layer = PlayerLayer;
            racer.AddComponent<BoxCollider2D>();
            racer.AddComponent<Rigidbody2D>();
            Controller2D controller = racer.AddComponent<Controller2D>();
            controller.collisionMask = 1;
            racer.AddComponent<TrailRenderer>();
            racer.AddComponent<AssignTrailColorWave>();
            racer.AddComponent<FadePlayer>();
            racer.AddComponent<PhotonView>();
            DashPlayer dash = racer.AddComponent<DashPlayer>();
            dash.enabled = false;
            dash.player = racer.transform;
            dash.ghostTrail = racer.AddComponent<GhostSprites>();
            dash.powerUpGO = Obj("PowerUp", racer).AddComponent<AssignPowerUpColor>();
            dash.powerUpGO2 = Obj("PowerUp2", racer).AddComponent<AssignPowerUpColor>();
            GameObject canvas = Obj("Canvas", racer);
            canvas.SetActive(false);
            dash.MAINCANVASgameObject = canvas;
            dash.MAINGRADIENTgameObject = Obj("MainGradient", racer);
            dash.MAINGRADIENTgameObject.AddComponent<Image>();
            dash.MAINGRADIENTgameObject.AddComponent<MainGradientScript>();
            dash.BACKGROUNDIMAGEgameObject = Obj("BackgroundImage", racer);
            dash.MUSICgameObject = Obj("Music", racer);
            dash.MUSICgameObject.AddComponent<MusicOff>();
            dash.MUSICgameObject.AddComponent<PracticeMusic>();
            dash.PRACTICEgameObject = Obj("Practice", racer);
            dash.PRACTICEgameObject.SetActive(false);
            dash.AUDIOgameObject = Obj("PLAY AUDIO", racer);
            dash.AUDIOgameObject.AddComponent<PlayAudioDash>();
            dash.AUDIOgameObject.AddComponent<VictoryMusic>();

            DashyMultiPlayer multi = racer.AddComponent<DashyMultiPlayer>();
            multi.myPlayer = dash;
            multi.myController = controller;
            multi.myCanvas = canvas;
            multi.myCamera = Obj("Camera", racer);
            multi.myCamera.AddComponent<Camera>();
            multi.myCamera.SetActive(false);
            return racer;
        }

        // Shown by the level's goal in a race: waits until every player finished, then ranks them; Leave goes to the menu.
        private static GameObject RaceResults()
        {
            GameObject canvas = Obj("levelcompletemultiplayercanvas");
            canvas.AddComponent<MultiplayerLevelEndWaiting>().waitingForPlayersText = Obj("Waiting", canvas).AddComponent<Text>();
            MultiplayerScoreResults results = canvas.AddComponent<MultiplayerScoreResults>();
            results.firstPlaceText = Obj("FirstPlace", canvas).AddComponent<Text>();
            results.secondPlaceText = Obj("SecondPlace", canvas).AddComponent<Text>();
            results.thirdPlaceText = Obj("ThirdPlace", canvas).AddComponent<Text>();
            Obj("Leave", canvas).AddComponent<WaitingInRoom>();
            return canvas;
        }
    }
}
