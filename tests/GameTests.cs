/*
 * xUnit builds a new test-class instance per test, so the Scene constructor resets the static
 * Photon fields and GameManager.Instance each time.
 */
using Photon.Pun;
using UnityEngine;
using Xunit;

public class GameTests : Scene
{
    /// <summary>
    /// Only the first zone entry should score: RSZ credits blue, BSZ credits red, whichever player
    /// is local.
    /// </summary>
    [Theory]
    [InlineData(false, "RSZ")]
    [InlineData(false, "BSZ")]
    [InlineData(true, "RSZ")]
    [InlineData(true, "BSZ")]
    public void ZoneScoresOncePointForOtherSide(bool redHosts, string zone)
    {
        if (redHosts) PhotonNetwork.LocalPlayer = red;
        Enter(zone);
        Enter("RSZ");
        Assert.Equal((zone == "RSZ" ? 1 : 0, zone == "BSZ" ? 1 : 0), (Score(blue), Score(red)));
    }

    [Fact]
    public void HostAloneResetsBallAndScores()
    {
        var rb = ball.GetComponent<Rigidbody>();
        rb.velocity = new Vector3(0, 1.5f, 2);
        ball.PlayVelocitySound();
        // The velocity's length is 2.5; the test expects volume 0.5.
        Assert.Equal(0.5f, ball.ballSound.volume);
        PhotonNetwork.IsMasterClient = false;
        ball.transform.position = new Vector3(300, 0, 401);
        Frame();
        Enter("RSZ");
        Assert.Equal((new Vector3(300, 0, 401), 0), (ball.transform.position, Score(blue)));
        PhotonNetwork.IsMasterClient = true;
        Frame();
        Assert.Equal((new Vector3(0, 1, 0), Vector3.zero), (ball.transform.position, rb.velocity));
    }

    [Fact]
    public void CameraLooksLevel()
    {
        MultipleTargetCamera.Instance.shooter1.position = new Vector3(3, 7, 0);
        MultipleTargetCamera.Instance.shooter2.position = new Vector3(0, 1, 4);
        Frame();
        // shooter1 minus shooter2 is (3, 6, -4); zeroing y and dividing by length 5 gives the
        // expected (0.6, 0, -0.8).
        Assert.Equal(new Vector3(0.6f, 0, -0.8f), camera.transform.forward);
    }
}
