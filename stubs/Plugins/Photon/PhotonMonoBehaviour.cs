// Stand-in for Photon PUN classic: Photon.MonoBehaviour, a behaviour with its object's PhotonView.
namespace Photon
{
    public class MonoBehaviour : UnityEngine.MonoBehaviour
    {
        public PhotonView photonView
        {
            get { return GetComponent<PhotonView>(); }
        }
    }
}
