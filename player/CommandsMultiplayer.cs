// The race's commands (J28) beyond button presses: the room's players with their scores, and another client's race.
using System;
using UnityEngine;

namespace Player
{
    public partial class Session
    {
        partial void AddMultiplayerCommands()
        {
            Add("players", "the room's players with their scores (deaths)", a =>
            {
                foreach (PhotonPlayer p in PhotonNetwork.playerList)
                {
                    output.WriteLine($"player {p}{(p.isMasterClient ? " master" : "")}: score {p.GetScore()}");
                }
            });
            Add("rival", "Name deaths: another player in the room finishes the running race with that many deaths", a => Report(() => Rival(a[0], int.Parse(a[1]))));
        }

        // The rival's finish arrives as its newPlayerFinished RPC, which every client's copy runs alike.
        private void Rival(string name, int deaths)
        {
            PhotonView racer = Find<DashyMultiPlayer>()?.photonView ?? throw new InvalidOperationException("no race running");
            PhotonHost.JoinOther(name).AddScore(deaths);
            racer.RPC("newPlayerFinished", PhotonTargets.All);
        }
    }
}
