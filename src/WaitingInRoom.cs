/*
 * Puts every player into one shared Photon room, then runs a level roulette that picks a level and
 * has Photon load its scene. OnJoinedLobby joins or creates the fixed room, and UpdatePlayers or
 * waitForPlayers start SelectLevelEnum once two players are present. SelectLevelEnum flashes
 * random level names on txt, then calls levelChoice, which shows the final pick and starts
 * waitFiveSeconds; that coroutine calls one of the LevelN methods. The choice is never passed as
 * an argument: every step reads the static randomInt, and playOnce records that the roulette has
 * begun.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class WaitingInRoom : MonoBehaviour
{
    /// <summary>
    /// The room name is fixed, so every client that reaches OnJoinedLobby lands in the same room
    /// instead of creating a separate one.
    /// </summary>
    private string roomName = "DashySquare";
    /// <summary>
    /// Holds the index of the chosen level: 0 to 12 once drawn, -1 before the first draw. Because
    /// it is static it keeps its value across scene loads, and other classes can read it without a
    /// reference to this component.
    /// </summary>
    public static int randomInt = -1;
    private float timeWaited = 0;
    private float timeToWait = 10f;
    private int prevPlayerListSize = 0;
    /// <summary>
    /// Label that shows each drawn level name during the roulette and then the final choice.
    /// </summary>
    public Text txt;
    /// <summary>
    /// Played once, at the start of SelectLevelEnum.
    /// </summary>
    public Animation anim;
    /// <summary>
    /// Set to true when SelectLevelEnum starts; UpdatePlayers checks it so it does not start the
    /// roulette after it has begun.
    /// </summary>
    private bool playOnce = false;

    /// <summary>
    /// Leaves the room and clears PhotonJoin.isSet and Multiplayer.isMultiplayer before loading
    /// build index 1, so neither flag carries into that scene.
    /// </summary>
    public void LeaveRoom()
    {
        PhotonJoin.isSet = false;
        Multiplayer.isMultiplayer = false;
        PhotonNetwork.LeaveRoom();
        // Loads the scene locally, unlike the PhotonNetwork.LoadLevel calls that the LevelN
        // methods make while in a room.
        SceneManager.LoadScene(1);
    }

    /// <summary>
    /// Waits two seconds, then starts the roulette only if the room holds exactly two players, this
    /// client is the master client and the roulette has not begun. Otherwise it does nothing and
    /// does not poll again.
    /// </summary>
    IEnumerator UpdatePlayers()
    {
        yield return new WaitForSeconds(2f);
        if (PhotonNetwork.playerList.Length == 2 && PhotonNetwork.player.isMasterClient && !playOnce)
        {
            // Started by name, so the coroutine can also be stopped by name with StopCoroutine.
            StartCoroutine("SelectLevelEnum");
        }


    }

	void Awake () {
	}

    /// <summary>
    /// Photon calls this by name once the client is in the lobby. It joins the room under roomName
    /// if that room exists, and otherwise creates it as visible with room for four players.
    /// </summary>
    void OnJoinedLobby()
    {
        ExitGames.Client.Photon.Hashtable expectedCustomProps = new ExitGames.Client.Photon.Hashtable();
        RoomOptions roomOptions = new RoomOptions() { isVisible = true, maxPlayers = 4 };
        PhotonNetwork.JoinOrCreateRoom(roomName, roomOptions, TypedLobby.Default);
    }

    /// <summary>
    /// Each run checks the player count once. While fewer than eight players are listed, it waits
    /// half a second and starts a fresh copy of itself by name, so every check runs in its own
    /// short coroutine rather than in a loop.
    /// </summary>
    IEnumerator waitForPlayers()
    {
        
        if (timeWaited == 30f)
        {
            StartCoroutine("SelectLevelEnum");
        }
        // Exactly two players starts the roulette; this check looks at neither playOnce nor the
        // master client.
        if (PhotonNetwork.playerList.Length == 2)
        {
            Debug.Log("Starting Match");
            StartCoroutine("SelectLevelEnum");
        }
        if (PhotonNetwork.playerList.Length < 8)
        {
            yield return new WaitForSeconds(0.5f);
            Debug.Log("Restarting WaitForPlayers");
            StartCoroutine("waitForPlayers");
        }
    }

    /// <summary>
    /// Shows eight random draws separated by four gaps of 0.25 s, two of 0.5 s and one of 0.6 s,
    /// about 2.6 s in all, so the label changes faster at first and slower later. Only the last
    /// draw decides the level, since levelChoice reads randomInt afterwards.
    /// </summary>
    IEnumerator SelectLevelEnum()
    {
        // Set before anything else, so a later UpdatePlayers run sees that the roulette has begun.
        playOnce = true;
        anim.Play();
        // Random.Range with int arguments excludes the upper bound, giving 0 to 12. Each value has
        // one branch below, so the label is always overwritten.
        randomInt = Random.Range(0, 13);
        // This index-to-name table is repeated after every draw and again in levelChoice. Adding
        // or reordering an entry means changing every copy, the dispatch in waitFiveSeconds and
        // the matching LevelN method.
        if (randomInt == 0)
        {
            txt.text = "Level 1 Stereo Madness 2";
        }
        if (randomInt == 1)
        {
            txt.text = "Level 2 Neon Lights";
        }
        if (randomInt == 2)
        {
            txt.text = "Level 3 Level Up";
        }
        if (randomInt == 3)
        {
            txt.text = "Level 4 Neglected Perfection";
        }
        if (randomInt == 4)
        {
            txt.text = "Level 5 Xenogenesis";
        }
        if (randomInt == 5)
        {
            txt.text = "Level 6 Time Lapse";
        }
        if (randomInt == 6)
        {
            txt.text = "Level 11 Viper";
        }
        if (randomInt == 7)
        {
                txt.text = "Level 12 Haunted";
        }
        if (randomInt == 8)
        {
            txt.text = "Level 13 Pursuit";
        }
        if (randomInt == 9)
        {
            txt.text = "Level 14 Genesis";
        }
        if (randomInt == 10)
        {
            txt.text = "Level 16 Unarmed";
        }
        if (randomInt == 11)
        {
            txt.text = "Level 17 Absolution";
        }
        if (randomInt == 12)
        {
            txt.text = "Level 19 Bass Knight";
        }
        yield return new WaitForSeconds(0.25f);
        // Second draw; each draw replaces randomInt, so earlier values are lost.
        randomInt = Random.Range(0, 13);
        if (randomInt == 0)
        {
            txt.text = "Level 1 Stereo Madness 2";
        }
        if (randomInt == 1)
        {
            txt.text = "Level 2 Neon Lights";
        }
        if (randomInt == 2)
        {
            txt.text = "Level 3 Level Up";
        }
        if (randomInt == 3)
        {
            txt.text = "Level 4 Neglected Perfection";
        }
        if (randomInt == 4)
        {
            txt.text = "Level 5 Xenogenesis";
        }
        if (randomInt == 5)
        {
            txt.text = "Level 6 Time Lapse";
        }
        if (randomInt == 6)
        {
            txt.text = "Level 11 Viper";
        }
        if (randomInt == 7)
        {
            txt.text = "Level 12 Haunted";
        }
        if (randomInt == 8)
        {
            txt.text = "Level 13 Pursuit";
        }
        if (randomInt == 9)
        {
            txt.text = "Level 14 Genesis";
        }
        if (randomInt == 10)
        {
            txt.text = "Level 16 Unarmed";
        }
        if (randomInt == 11)
        {
            txt.text = "Level 17 Absolution";
        }
        if (randomInt == 12)
        {
            txt.text = "Level 19 Bass Knight";
        }
        yield return new WaitForSeconds(0.25f);
        randomInt = Random.Range(0, 13);
        if (randomInt == 0)
        {
            txt.text = "Level 1 Stereo Madness 2";
        }
        if (randomInt == 1)
        {
            txt.text = "Level 2 Neon Lights";
        }
        if (randomInt == 2)
        {
            txt.text = "Level 3 Level Up";
        }
        if (randomInt == 3)
        {
            txt.text = "Level 4 Neglected Perfection";
        }
        if (randomInt == 4)
        {
            txt.text = "Level 5 Xenogenesis";
        }
        if (randomInt == 5)
        {
            txt.text = "Level 6 Time Lapse";
        }
        if (randomInt == 6)
        {
            txt.text = "Level 11 Viper";
        }
        if (randomInt == 7)
        {
            txt.text = "Level 12 Haunted";
        }
        if (randomInt == 8)
        {
            txt.text = "Level 13 Pursuit";
        }
        if (randomInt == 9)
        {
            txt.text = "Level 14 Genesis";
        }
        if (randomInt == 10)
        {
            txt.text = "Level 16 Unarmed";
        }
        if (randomInt == 11)
        {
            txt.text = "Level 17 Absolution";
        }
        if (randomInt == 12)
        {
            txt.text = "Level 19 Bass Knight";
        }
        yield return new WaitForSeconds(0.25f);
        randomInt = Random.Range(0, 13);
        if (randomInt == 0)
        {
            txt.text = "Level 1 Stereo Madness 2";
        }
        if (randomInt == 1)
        {
            txt.text = "Level 2 Neon Lights";
        }
        if (randomInt == 2)
        {
            txt.text = "Level 3 Level Up";
        }
        if (randomInt == 3)
        {
            txt.text = "Level 4 Neglected Perfection";
        }
        if (randomInt == 4)
        {
            txt.text = "Level 5 Xenogenesis";
        }
        if (randomInt == 5)
        {
            txt.text = "Level 6 Time Lapse";
        }
        if (randomInt == 6)
        {
            txt.text = "Level 11 Viper";
        }
        if (randomInt == 7)
        {
            txt.text = "Level 12 Haunted";
        }
        if (randomInt == 8)
        {
            txt.text = "Level 13 Pursuit";
        }
        if (randomInt == 9)
        {
            txt.text = "Level 14 Genesis";
        }
        if (randomInt == 10)
        {
            txt.text = "Level 16 Unarmed";
        }
        if (randomInt == 11)
        {
            txt.text = "Level 17 Absolution";
        }
        if (randomInt == 12)
        {
            txt.text = "Level 19 Bass Knight";
        }
        yield return new WaitForSeconds(0.25f);
        randomInt = Random.Range(0, 13);
        if (randomInt == 0)
        {
            txt.text = "Level 1 Stereo Madness 2";
        }
        if (randomInt == 1)
        {
            txt.text = "Level 2 Neon Lights";
        }
        if (randomInt == 2)
        {
            txt.text = "Level 3 Level Up";
        }
        if (randomInt == 3)
        {
            txt.text = "Level 4 Neglected Perfection";
        }
        if (randomInt == 4)
        {
            txt.text = "Level 5 Xenogenesis";
        }
        if (randomInt == 5)
        {
            txt.text = "Level 6 Time Lapse";
        }
        if (randomInt == 6)
        {
            txt.text = "Level 11 Viper";
        }
        if (randomInt == 7)
        {
            txt.text = "Level 12 Haunted";
        }
        if (randomInt == 8)
        {
            txt.text = "Level 13 Pursuit";
        }
        if (randomInt == 9)
        {
            txt.text = "Level 14 Genesis";
        }
        if (randomInt == 10)
        {
            txt.text = "Level 16 Unarmed";
        }
        if (randomInt == 11)
        {
            txt.text = "Level 17 Absolution";
        }
        if (randomInt == 12)
        {
            txt.text = "Level 19 Bass Knight";
        }
        // The gaps lengthen from here: 0.5 s, 0.5 s, then 0.6 s before the final draw.
        yield return new WaitForSeconds(0.5f);
        randomInt = Random.Range(0, 13);
        if (randomInt == 0)
        {
            txt.text = "Level 1 Stereo Madness 2";
        }
        if (randomInt == 1)
        {
            txt.text = "Level 2 Neon Lights";
        }
        if (randomInt == 2)
        {
            txt.text = "Level 3 Level Up";
        }
        if (randomInt == 3)
        {
            txt.text = "Level 4 Neglected Perfection";
        }
        if (randomInt == 4)
        {
            txt.text = "Level 5 Xenogenesis";
        }
        if (randomInt == 5)
        {
            txt.text = "Level 6 Time Lapse";
        }
        if (randomInt == 6)
        {
            txt.text = "Level 11 Viper";
        }
        if (randomInt == 7)
        {
            txt.text = "Level 12 Haunted";
        }
        if (randomInt == 8)
        {
            txt.text = "Level 13 Pursuit";
        }
        if (randomInt == 9)
        {
            txt.text = "Level 14 Genesis";
        }
        if (randomInt == 10)
        {
            txt.text = "Level 16 Unarmed";
        }
        if (randomInt == 11)
        {
            txt.text = "Level 17 Absolution";
        }
        if (randomInt == 12)
        {
            txt.text = "Level 19 Bass Knight";
        }
        yield return new WaitForSeconds(0.5f);
        randomInt = Random.Range(0, 13);
        if (randomInt == 0)
        {
            txt.text = "Level 1 Stereo Madness 2";
        }
        if (randomInt == 1)
        {
            txt.text = "Level 2 Neon Lights";
        }
        if (randomInt == 2)
        {
            txt.text = "Level 3 Level Up";
        }
        if (randomInt == 3)
        {
            txt.text = "Level 4 Neglected Perfection";
        }
        if (randomInt == 4)
        {
            txt.text = "Level 5 Xenogenesis";
        }
        if (randomInt == 5)
        {
            txt.text = "Level 6 Time Lapse";
        }
        if (randomInt == 6)
        {
            txt.text = "Level 11 Viper";
        }
        if (randomInt == 7)
        {
            txt.text = "Level 12 Haunted";
        }
        if (randomInt == 8)
        {
            txt.text = "Level 13 Pursuit";
        }
        if (randomInt == 9)
        {
            txt.text = "Level 14 Genesis";
        }
        if (randomInt == 10)
        {
            txt.text = "Level 16 Unarmed";
        }
        if (randomInt == 11)
        {
            txt.text = "Level 17 Absolution";
        }
        if (randomInt == 12)
        {
            txt.text = "Level 19 Bass Knight";
        }
        yield return new WaitForSeconds(0.6f);
        // Final draw: this value of randomInt is the one levelChoice shows and waitFiveSeconds
        // loads.
        randomInt = Random.Range(0, 13);
        if (randomInt == 0)
        {
            txt.text = "Level 1 Stereo Madness 2";
        }
        if (randomInt == 1)
        {
            txt.text = "Level 2 Neon Lights";
        }
        if (randomInt == 2)
        {
            txt.text = "Level 3 Level Up";
        }
        if (randomInt == 3)
        {
            txt.text = "Level 4 Neglected Perfection";
        }
        if (randomInt == 4)
        {
            txt.text = "Level 5 Xenogenesis";
        }
        if (randomInt == 5)
        {
            txt.text = "Level 6 Time Lapse";
        }
        if (randomInt == 6)
        {
            txt.text = "Level 11 Viper";
        }
        if (randomInt == 7)
        {
            txt.text = "Level 12 Haunted";
        }
        if (randomInt == 8)
        {
            txt.text = "Level 13 Pursuit";
        }
        if (randomInt == 9)
        {
            txt.text = "Level 14 Genesis";
        }
        if (randomInt == 10)
        {
            txt.text = "Level 16 Unarmed";
        }
        if (randomInt == 11)
        {
            txt.text = "Level 17 Absolution";
        }
        if (randomInt == 12)
        {
            txt.text = "Level 19 Bass Knight";
        }
        // Called directly rather than through an RPC, so it runs on this client with this client's
        // randomInt.
        levelChoice();
    }

    /// <summary>
    /// Marked as a Photon RPC so it can be invoked remotely. It takes no parameter, so on any
    /// client it shows and loads whatever randomInt holds on that client.
    /// </summary>
    [PunRPC]
    public void levelChoice()
    {
        // Shows the settled choice before the pause in waitFiveSeconds; for example, randomInt 6
        // gives Level 11 Viper.
        if (randomInt == 0)
        {
            txt.text = "Level 1 Stereo Madness 2";
        }
        if (randomInt == 1)
        {
            txt.text = "Level 2 Neon Lights";
        }
        if (randomInt == 2)
        {
            txt.text = "Level 3 Level Up";
        }
        if (randomInt == 3)
        {
            txt.text = "Level 4 Neglected Perfection";
        }
        if (randomInt == 4)
        {
            txt.text = "Level 5 Xenogenesis";
        }
        if (randomInt == 5)
        {
            txt.text = "Level 6 Time Lapse";
        }
        if (randomInt == 6)
        {
            txt.text = "Level 11 Viper";
        }
        if (randomInt == 7)
        {
            txt.text = "Level 12 Haunted";
        }
        if (randomInt == 8)
        {
            txt.text = "Level 13 Pursuit";
        }
        if (randomInt == 9)
        {
            txt.text = "Level 14 Genesis";
        }
        if (randomInt == 10)
        {
            txt.text = "Level 16 Unarmed";
        }
        if (randomInt == 11)
        {
            txt.text = "Level 17 Absolution";
        }
        if (randomInt == 12)
        {
            txt.text = "Level 19 Bass Knight";
        }
        // Starts the delayed load; the label keeps the chosen name during the wait.
        StartCoroutine("waitFiveSeconds");
    }

    /// <summary>
    /// Waits two seconds, then sends randomInt to its LevelN method. If randomInt is outside 0 to
    /// 12, such as the initial -1, no branch matches and nothing loads.
    /// </summary>
    IEnumerator waitFiveSeconds()
    {
        yield return new WaitForSeconds(2f);
        // Indexes 0 to 5 map to Level1 to Level6, and 6 to 12 map to Level11, Level12, Level13,
        // Level14, Level16, Level17 and Level19, in the same order as the name table.
        if (randomInt == 0)
        {
            Level1();
        }
        if (randomInt == 1)
        {
            Level2();
        }
        if (randomInt == 2)
        {
            Level3();
        }
        if (randomInt == 3)
        {
            Level4();
        }
        if (randomInt == 4)
        {
            Level5();
        }
        if (randomInt == 5)
        {
            Level6();
        }
        if (randomInt == 6)
        {
            Level11();
        }
        if (randomInt == 7)
        {
            Level12();
        }
        if (randomInt == 8)
        {
            Level13();
        }
        if (randomInt == 9)
        {
            Level14();
        }
        if (randomInt == 10)
        {
            Level16();
        }
        if (randomInt == 11)
        {
            Level17();
        }
        if (randomInt == 12)
        {
            Level19();
        }
    }

    /// <summary>
    /// Each LevelN method clears DashPlayer.inPractice and sets its own LevelNScript flag before
    /// loading, so those static values are in place when the new scene starts. The build index is
    /// the level number plus two; for example, Level1 loads 3 and Level19 loads 21.
    /// </summary>
    public void Level1()
    {
        DashPlayer.inPractice = false;
        Level1Script.Level1Bool = true;
        // Uses Photon's scene load for use inside a room rather than SceneManager.
        PhotonNetwork.LoadLevel(3);
    }

    public void Level2()
    {
        DashPlayer.inPractice = false;
        Level2Script.Level2Bool = true;
        PhotonNetwork.LoadLevel(4);
    }

    public void Level3()
    {
        DashPlayer.inPractice = false;
        Level3Script.Level3Bool = true;
        PhotonNetwork.LoadLevel(5);
    }

    public void Level4()
    {
        DashPlayer.inPractice = false;
        Level4Script.Level4Bool = true;
        PhotonNetwork.LoadLevel(6);
    }

    public void Level5()
    {
        DashPlayer.inPractice = false;
        Level5Script.Level5Bool = true;
        PhotonNetwork.LoadLevel(7);
    }

    public void Level6()
    {
        DashPlayer.inPractice = false;
        Level6Script.Level6Bool = true;
        PhotonNetwork.LoadLevel(8);
    }

    public void Level11()
    {
        DashPlayer.inPractice = false;
        Level11Script.Level11Bool = true;
        // Worked example: randomInt 6 shows Level 11 Viper, reaches Level11 and loads build index
        // 11 + 2 = 13.
        PhotonNetwork.LoadLevel(13);
    }

    public void Level12()
    {
        DashPlayer.inPractice = false;
        Level12Script.Level12Bool = true;
        PhotonNetwork.LoadLevel(14);
    }

    public void Level13()
    {
        DashPlayer.inPractice = false;
        Level13Script.Level13Bool = true;
        PhotonNetwork.LoadLevel(15);
    }

    public void Level14()
    {
        DashPlayer.inPractice = false;
        Level14Script.Level14Bool = true;
        PhotonNetwork.LoadLevel(16);
    }

    public void Level16()
    {
        DashPlayer.inPractice = false;
        Level16Script.Level16Bool = true;
        // Level 16 loads 18, following the level-plus-two pattern. The levels listed here skip 7
        // to 10, 15 and 18, so this class never loads build indexes 9 to 12, 17 or 20.
        PhotonNetwork.LoadLevel(18);
    }

    public void Level17()
    {
        DashPlayer.inPractice = false;
        Level17Script.Level17Bool = true;
        PhotonNetwork.LoadLevel(19);
    }

    public void Level19()
    {
        DashPlayer.inPractice = false;
        Level19Script.Level19Bool = true;
        // Last mapping: index 12, Level 19, build index 21.
        PhotonNetwork.LoadLevel(21);
    }

}
