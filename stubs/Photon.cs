// Stand-in for the Photon PUN network, which cannot run here: the caller sets both fields.
namespace Photon.Realtime { public class Player { } }

namespace Photon.Pun
{
    public static class PhotonNetwork
    {
        public static Photon.Realtime.Player LocalPlayer;
        public static bool IsMasterClient;
    }
}
