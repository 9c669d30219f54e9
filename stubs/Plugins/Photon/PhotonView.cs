// Stand-in for Photon PUN classic: PhotonView, a networked object's id, owner and RPCs (one local client: RPCs run here).
using System.Reflection;
using UnityEngine;

public class PhotonView : Photon.MonoBehaviour
{
    public int viewID;
    public int ownerId;

    public bool isMine
    {
        get { return ownerId == PhotonNetwork.player.ID || (ownerId == 0 && PhotonNetwork.player.isMasterClient); }
    }

    // Every behaviour on this object that has a [PunRPC] method of that name runs it; a trailing
    // PhotonMessageInfo parameter receives the sender.
    public void RPC(string methodName, PhotonTargets target, params object[] parameters)
    {
        PhotonMessageInfo info = new PhotonMessageInfo(PhotonNetwork.player, this);
        foreach (UnityEngine.MonoBehaviour behaviour in GetComponents<UnityEngine.MonoBehaviour>())
        {
            MethodInfo method = PhotonNetwork.FindMethod(behaviour.GetType(), methodName, parameters.Length);
            object[] args = parameters;
            if (method == null)
            {
                method = PhotonNetwork.FindMethod(behaviour.GetType(), methodName, parameters.Length + 1);
                if (method == null || method.GetParameters()[parameters.Length].ParameterType != typeof(PhotonMessageInfo))
                {
                    // When no behaviour has a matching method, nothing happens, where PUN logs an
                    // error naming the missing [PunRPC] method.
                    continue;
                }
                args = new object[parameters.Length + 1];
                parameters.CopyTo(args, 0);
                args[parameters.Length] = info;
            }
            if (method.GetCustomAttribute<PunRPC>() != null)
            {
                method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
        }
    }

    internal void Serialize(PhotonStream stream)
    {
        PhotonMessageInfo info = new PhotonMessageInfo(PhotonNetwork.player, this);
        foreach (UnityEngine.MonoBehaviour behaviour in GetComponents<UnityEngine.MonoBehaviour>())
        {
            // Every enabled behaviour with this method is called, where PUN calls only the
            // components in the view's observed list.
            MethodInfo method = PhotonNetwork.FindMethod(behaviour.GetType(), "OnPhotonSerializeView", 2);
            if (method != null && behaviour.enabled)
            {
                method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, new object[] { stream, info }, null);
            }
        }
    }
}
