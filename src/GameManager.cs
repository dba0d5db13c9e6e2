/*
 * Holds the player records behind a static instance set in Awake; ending a round adds one to the
 * winner's score.
 */
using System;
using Photon.Realtime;
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager Instance;
    public PlayerManager[] playerManagers;

    void Awake()
    {
        Instance = this;
    }

    public PlayerManager GetPlayerManagerByPlayer(Player player)
    {
        return Array.Find(playerManagers, pm => pm.player == player);
    }

    public Player GetOtherPlayer(Player player)
    {
        // With no record for a different player, Find returns null and .player throws.
        return Array.Find(playerManagers, pm => pm.player != player).player;
    }

    public void EndRound(Player winner, Player loser)
    {
        GetPlayerManagerByPlayer(winner).score++;
    }
}
