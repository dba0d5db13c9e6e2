/*
 * Runs a networked ball. Only the master client decides scoring, when the ball enters a trigger
 * tagged as a score zone, and resets the ball when it strays too far. Every client plays the
 * impact sound and the kick dust effect. The scored flag makes EndRound fire at most once, because
 * nothing in this class clears it.
 */
using Photon.Pun;
using Photon.Realtime;
using UnityEngine;

public class Ball : MonoBehaviour
{
    public AudioSource ballSound;
    public ParticleSystem kickDustPS;
    private Rigidbody rb;
    private bool scored = false;

    private void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

    private void Update()
    {
        if (PhotonNetwork.IsMasterClient) CheckBounds();
    }

    private void OnTriggerEnter(Collider other)
    {
        // Non-master clients return before any lookups, so only one machine reports each goal.
        if(!PhotonNetwork.IsMasterClient) return;
        if(scored) return;
        
        Player other_player = GameManager.Instance.GetOtherPlayer(PhotonNetwork.LocalPlayer);
        PlayerManager.Team myTeam = GameManager.Instance.GetPlayerManagerByPlayer(PhotonNetwork.LocalPlayer).myTeam;
        
        // The master's own team sets the argument order: in RSZ, blue passes the local player
        // first and red passes the other player first; BSZ reverses this.
        if (other.CompareTag("RSZ"))
        {
            if (myTeam == PlayerManager.Team.Blue)
            {
                GameManager.Instance.EndRound(PhotonNetwork.LocalPlayer, other_player);
                scored = true;
            }
            else
            {
                GameManager.Instance.EndRound(other_player, PhotonNetwork.LocalPlayer);
                scored = true;
            }
        }
        else if (other.CompareTag("BSZ"))
        {
            if (myTeam == PlayerManager.Team.Blue)
            {
                GameManager.Instance.EndRound(other_player, PhotonNetwork.LocalPlayer);
                scored = true;
            }
            else
            {
                GameManager.Instance.EndRound(PhotonNetwork.LocalPlayer, other_player);
                scored = true;
            }
        }
    }

    private void OnCollisionEnter(Collision collision)
    {
        PlayVelocitySound();
    }

    public void PlayVelocitySound()
    {
        // Volume scales with impact speed: a speed of 2.5 gives a volume of 0.5.
        ballSound.volume = rb.velocity.magnitude / 5.0f;
        ballSound.PlayOneShot(ballSound.clip);
    }
    
    public void PlaySound(float volume)
    {
        ballSound.volume = volume;
        ballSound.PlayOneShot(ballSound.clip);
    }
    
    public void PlayKickPS()
    {
        kickDustPS.Play();
    }

    private void CheckBounds()
    {
        // This is the distance from the world origin, so the ball goes back to one unit above the
        // origin with all motion cleared.
        if (transform.position.magnitude > minOutOfBoundsDistance)
        {
            rb.velocity = Vector3.zero;
            rb.angularVelocity = Vector3.zero;
            transform.position = Vector3.zero + Vector3.up;
        }
    }
    
    public float minOutOfBoundsDistance = 500f;
}
