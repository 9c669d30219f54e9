// Stand-in for Photon PUN classic: the hidden behaviour that holds the local client's state, runs PUN's callbacks and sends each owned view's state ten times a second.
using System;
using System.Collections.Generic;
using UnityEngine;

internal class PhotonHandler : MonoBehaviour
{
    internal readonly PhotonPlayer localPlayer = new PhotonPlayer();
    internal readonly List<PhotonPlayer> others = new List<PhotonPlayer>();
    internal readonly Queue<Action> pending = new Queue<Action>();
    internal bool connected;
    internal bool inRoom;
    internal int maxPlayers;
    internal int lastViewNumber;
    private float sinceSerialize;

    // The client lives as long as the engine's objects do, so a fresh engine starts disconnected.
    internal static PhotonHandler Get()
    {
        PhotonHandler handler = UnityEngine.Object.FindObjectOfType<PhotonHandler>();
        if (handler == null)
        {
            GameObject go = new GameObject("PhotonMono");
            UnityEngine.Object.DontDestroyOnLoad(go);
            handler = go.AddComponent<PhotonHandler>();
        }
        return handler;
    }

    private void Update()
    {
        int count = pending.Count;
        for (int i = 0; i < count; i++)
        {
            pending.Dequeue()();
        }
        sinceSerialize += Time.unscaledDeltaTime;
        if (sinceSerialize >= 0.1f && inRoom)
        {
            sinceSerialize = 0f;
            foreach (PhotonView view in UnityEngine.Object.FindObjectsOfType<PhotonView>())
            {
                if (view.isMine)
                {
                    view.Serialize(new PhotonStream(true));
                }
            }
        }
    }
}
