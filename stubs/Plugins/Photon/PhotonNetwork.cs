// Stand-in for Photon PUN classic: PhotonNetwork for one local client in process, with PUN's callbacks by name on the scene's behaviours (plain working replacement, no server).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class PhotonNetwork
{
    public static bool connected
    {
        get { return PhotonHandler.Get().connected; }
    }

    /// <summary>
    /// Internal in this stub; PUN classic has PhotonNetwork.inRoom as a public property.
    /// </summary>
    internal static bool inRoom
    {
        get { return PhotonHandler.Get().inRoom; }
    }

    public static PhotonPlayer player
    {
        get { return PhotonHandler.Get().localPlayer; }
    }

    public static PhotonPlayer[] playerList
    {
        get
        {
            PhotonHandler client = PhotonHandler.Get();
            if (!client.inRoom)
            {
                return new PhotonPlayer[0];
            }
            List<PhotonPlayer> players = new List<PhotonPlayer> { client.localPlayer };
            players.AddRange(client.others);
            return players.ToArray();
        }
    }

    public static bool ConnectUsingSettings(string gameVersion)
    {
        PhotonHandler client = PhotonHandler.Get();
        if (client.connected)
        {
            return false;
        }
        // The callbacks come on the handler's next Update and always end with OnConnectedToMaster,
        // with no lobby joined; PUN classic, with its default autoJoinLobby, joins the lobby and
        // calls OnJoinedLobby instead.
        client.pending.Enqueue(() =>
        {
            client.connected = true;
            SendMonoMessage("OnConnectedToPhoton");
            SendMonoMessage("OnConnectedToMaster");
        });
        return true;
    }

    public static bool JoinLobby()
    {
        PhotonHandler client = PhotonHandler.Get();
        if (!client.connected || client.inRoom)
        {
            return false;
        }
        client.pending.Enqueue(() => SendMonoMessage("OnJoinedLobby"));
        return true;
    }

    // The only client finds no room of that name, so it creates it and is its master client.
    public static bool JoinOrCreateRoom(string roomName, RoomOptions roomOptions, TypedLobby typedLobby)
    {
        PhotonHandler client = PhotonHandler.Get();
        if (!client.connected || client.inRoom)
        {
            return false;
        }
        client.pending.Enqueue(() =>
        {
            client.inRoom = true;
            client.maxPlayers = roomOptions.MaxPlayers;
            client.localPlayer.ID = 1;
            SendMonoMessage("OnCreatedRoom");
            SendMonoMessage("OnJoinedRoom");
        });
        return true;
    }

    public static bool LeaveRoom()
    {
        PhotonHandler client = PhotonHandler.Get();
        if (!client.inRoom)
        {
            return false;
        }
        client.pending.Enqueue(() =>
        {
            client.inRoom = false;
            client.others.Clear();
            SendMonoMessage("OnLeftRoom");
        });
        return true;
    }

    public static void LoadLevel(int levelNumber)
    {
        // Only loads the scene here; PUN also pauses its message queue and, with
        // automaticallySyncScene set on the master client, has the room's other clients load the
        // level too.
        SceneManager.LoadScene(levelNumber);
    }

    public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, byte group)
    {
        PhotonHandler client = PhotonHandler.Get();
        if (!client.inRoom)
        {
            Debug.LogError("Failed to Instantiate prefab: " + prefabName + ". Client should be in a room.");
            return null;
        }
        GameObject prefab = Resources.Load<GameObject>(prefabName);
        PhotonView[] prefabViews = prefab == null ? new PhotonView[0] : prefab.GetComponentsInChildren<PhotonView>(true);
        if (prefabViews.Length == 0)
        {
            Debug.LogError("Failed to Instantiate prefab: " + prefabName + ". It needs a PhotonView.");
            return null;
        }
        // The ids are set on the prefab while it is cloned, so that the clone's Awake sees them.
        foreach (PhotonView view in prefabViews)
        {
            client.lastViewNumber++;
            view.viewID = client.localPlayer.ID * 1000 + client.lastViewNumber;
            view.ownerId = client.localPlayer.ID;
        }
        GameObject instance = UnityEngine.Object.Instantiate(prefab, position, rotation);
        foreach (PhotonView view in prefabViews)
        {
            view.viewID = 0;
            view.ownerId = 0;
        }
        return instance;
    }

    // As PUN does: every behaviour in the scene that has a method of that name gets it.
    internal static void SendMonoMessage(string methodName, params object[] parameters)
    {
        foreach (MonoBehaviour behaviour in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>())
        {
            if (behaviour == null)
            {
                continue;
            }
            MethodInfo method = FindMethod(behaviour.GetType(), methodName, parameters.Length);
            if (method != null)
            {
                method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, parameters, null);
            }
        }
    }

    internal static MethodInfo FindMethod(Type type, string methodName, int parameterCount)
    {
        for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
        {
            foreach (MethodInfo method in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (method.Name == methodName && method.GetParameters().Length == parameterCount)
                {
                    return method;
                }
            }
        }
        return null;
    }
}
