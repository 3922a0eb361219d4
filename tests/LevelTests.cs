/*
 * Checks each level component through the shared objects from Program. xUnit builds a new class
 * instance per test, so the constructor's Load gives every test a fresh scene. AssertDied checks
 * both players' animations, that the named player was moved onto the hazard, and that the camera
 * is gone, which here means the level reloaded.
 */
using UnityEngine;
using Xunit;
using static Program;

public class LevelTests
{
    public LevelTests() => Load();

    static void AssertDied(GameObject player, GameObject at, string animA, string animB)
    {
        Assert.Equal(animA, pA.GetComponent<Animator>().played);
        Assert.Equal(animB, pB.GetComponent<Animator>().played);
        Assert.Equal(at.transform.position, player.transform.position);
        Assert.Null(Camera.main);
    }

    [Fact]
    public void LethalZoneKillsBothPlayers()
    {
        Send(zone, "OnTriggerEnter2D", pB);
        AssertDied(pB, zone, "ExplosionP1", "FallP2");
    }

    [Fact]
    public void TileFallsOnContactAndKillsOnceDeadly()
    {
        Send(tile, "OnTriggerEnter2D", pA);
        Assert.True(tile.GetComponent<Animator>().bools["Fall"]);
        // Contact alone must not kill yet, since a reload would have removed the camera.
        Assert.NotNull(Camera.main);
        tile.SendMessage("Destroy");
        Send(tile, "OnTriggerStay2D", pA);
        AssertDied(pA, tile, "FallP1", "ExplosionP2");
    }

    [Fact]
    public void FinalTriggerSetsCameraAndSpeedAndOnlyPlayerASwapsMusic()
    {
        AudioSource source = music.GetComponent<AudioSource>();
        // Player B gets the camera and speed changes but must leave the music clip untouched.
        Send(final, "OnTriggerEnter2D", pB);
        Assert.Equal(10, Camera.main.orthographicSize);
        Assert.Equal(8, pB.GetComponent<Character>().speed);
        Assert.Null(source.clip);
        Send(final, "OnTriggerEnter2D", pA);
        Assert.Equal(8, pA.GetComponent<Character>().speed);
        Assert.Same(final.GetComponent<TriggerFinal>().Clip2, source.clip);
        Assert.True(source.isPlaying);
    }

    [Theory]
    [InlineData(true, 1)]
    [InlineData(false, -1)]
    public void VacuumMovesPlayerOnlyWhileInside(bool attract, float towardsCentre)
    {
        vacum.GetComponent<Vacum>().attract = attract;
        Send(vacum, "OnTriggerEnter2D", pA);
        float x = pA.transform.position.x;
        pA.SendMessage("Update");
        // The vacuum object stays at the origin and players start at x 1, so towardsCentre 1
        // expects x to shrink and -1 expects it to grow.
        Assert.True((x - pA.transform.position.x) * towardsCentre > 0);
        Send(vacum, "OnTriggerExit2D", pA);
        x = pA.transform.position.x;
        pA.SendMessage("Update");
        Assert.Equal(x, pA.transform.position.x);
    }
}
