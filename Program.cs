// The start: Unity cannot run here, so this example plays the engine's part.
using System;
using Photon.Pun;
using Photon.Realtime;
using UnityEngine;

// Creating the scene makes blue the local player and master client, and runs every script's Awake
// before any Start.
var scene = new Scene();
scene.ball.PlayKickPS();
scene.ball.GetComponent<Rigidbody>().velocity = new Vector3(0, 1.5f, 2);
// Calls OnCollisionEnter on every component in the ball's shared list that declares it, with the
// Collision as its one argument.
scene.ball.SendMessage("OnCollisionEnter", new Collision());
scene.ball.transform.position = new Vector3(600, 0, 0);
scene.camera.shooter1.position = new Vector3(3, 0, 0);
// The ball's Update runs before the camera's LateUpdate, matching Unity's frame order.
scene.Frame();
scene.Enter("RSZ");
Console.WriteLine($"ball {scene.ball.transform.position}, camera {scene.camera.transform.forward}, blue {scene.Score(scene.blue)}");

public class Scene
{
    public Player blue = new(), red = new();
    public Ball ball = new();
    public MultipleTargetCamera camera = new();

    public Scene()
    {
        PhotonNetwork.LocalPlayer = blue;
        PhotonNetwork.IsMasterClient = true;
        // Blue's manager keeps the default team, Blue (enum value 0); afterwards the GameManager
        // is reached only through GameManager.Instance, set in its Awake.
        var game = new GameManager { playerManagers = [new PlayerManager { player = blue }, new PlayerManager { player = red, myTeam = PlayerManager.Team.Red }] };
        ball.AddComponent<Rigidbody>();
        ball.ballSound = ball.AddComponent<AudioSource>();
        ball.kickDustPS = ball.AddComponent<ParticleSystem>();
        camera.AddComponent<Camera>();
        camera.shooter1 = new();
        camera.shooter2 = new();
        foreach (var message in new[] { "Awake", "Start" })
            foreach (var script in new Component[] { game, ball, camera })
                script.SendMessage(message);
    }

    public int Score(Player player)
    {
        // Throws NullReferenceException for a player with no manager, since the lookup then
        // returns null.
        return GameManager.Instance.GetPlayerManagerByPlayer(player).score;
    }

    public void Frame()
    {
        ball.SendMessage("Update");
        camera.SendMessage("LateUpdate");
    }

    public void Enter(string zone)
    {
        ball.SendMessage("OnTriggerEnter", new Collider { tag = zone });
    }
}
