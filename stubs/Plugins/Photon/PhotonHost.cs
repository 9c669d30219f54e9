// Stand-in for Photon PUN classic: the host's hook (not PUN's API) for the room's other clients, which one local client has no server to meet.
using System;

public static class PhotonHost
{
    // Another client joins the local client's room under that name.
    public static PhotonPlayer JoinOther(string name)
    {
        PhotonHandler client = PhotonHandler.Get();
        if (!client.inRoom)
        {
            throw new InvalidOperationException("not in a room");
        }
        if (client.maxPlayers != 0 && client.others.Count + 1 >= client.maxPlayers)
        {
            throw new InvalidOperationException("the room is full");
        }
        PhotonPlayer other = new PhotonPlayer { name = name, ID = client.localPlayer.ID + client.others.Count + 1 };
        client.others.Add(other);
        return other;
    }
}
