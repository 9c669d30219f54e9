// Stand-in for Photon PUN classic: PhotonPlayer, the local client's player.
using ExitGames.Client.Photon;

public class PhotonPlayer
{
    internal readonly Hashtable CustomProperties = new Hashtable();

    public int ID { get; internal set; } = -1;

    public string name { get; set; } = "";

    public bool isMasterClient
    {
        get { return PhotonNetwork.inRoom && this == PhotonNetwork.player; }
    }

    public override string ToString()
    {
        return string.Format("#{0:00} '{1}'", ID, name);
    }
}
