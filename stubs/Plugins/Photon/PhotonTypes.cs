// Stand-in for Photon PUN classic: the small types (message info, targets, RPC attribute, room options, lobby, disconnect cause, score extensions).
using System;
using ExitGames.Client.Photon;

public struct PhotonMessageInfo
{
    public readonly PhotonPlayer sender;
    public readonly PhotonView photonView;

    public PhotonMessageInfo(PhotonPlayer player, PhotonView view)
    {
        sender = player;
        photonView = view;
    }
}

public enum PhotonTargets
{
    All
}

[AttributeUsage(AttributeTargets.Method)]
public class PunRPC : Attribute
{
}

public class RoomOptions
{
    public bool IsVisible { get; set; } = true;

    public byte MaxPlayers { get; set; }

    public bool isVisible
    {
        get { return IsVisible; }
        set { IsVisible = value; }
    }

    public byte maxPlayers
    {
        get { return MaxPlayers; }
        set { MaxPlayers = value; }
    }
}

public class TypedLobby
{
    public static readonly TypedLobby Default = new TypedLobby();
}

public enum DisconnectCause
{
}

public static class ScoreExtensions
{
    public static void AddScore(this PhotonPlayer player, int scoreToAddToCurrent)
    {
        // Only the local property table changes, where PUN's AddScore goes through
        // SetCustomProperties, which also sends the new score to the room.
        player.CustomProperties["score"] = player.GetScore() + scoreToAddToCurrent;
    }

    public static int GetScore(this PhotonPlayer player)
    {
        object score;
        return player.CustomProperties.TryGetValue("score", out score) ? (int)score : 0;
    }
}
