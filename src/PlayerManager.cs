/*
 * One player's record: the Photon player, the team (Blue unless set) and the round score.
 */
using Photon.Realtime;

public class PlayerManager
{
    public enum Team { Blue, Red }
    public Team myTeam;
    public Player player;
    public int score;
}
