/*
 * Runs the Curved World example scene built by CurvedWorldScene.Build, feeding input through
 * Command and moving game time forward with Wait. The tests check the camera, the NPC agent and
 * the runner cars and chunks, and each one ends by requiring that no script raised an exception.
 */
using System.Linq;
using UnityEngine;
using VacuumShaders.CurvedWorld.Example;
using Xunit;

// Jobs 21-23: the Curved World example scene.
public class CurvedWorldTests
{
    [Fact]
    public void TheCameraPansWithTheAxesWithinThirtyFive()
    {
        var c = CurvedWorldScene.Build();
        c.Command(new[] { "key", "Horizontal", "1" });
        c.Command(new[] { "key", "Vertical", "-1" });
        c.Wait(2);
        // Full axes move the camera 10 a second, so it is at 20 after 2 s, and it is held at 35 on
        // both axes by 5 s.
        Assert.Equal(20, c.camera.transform.position.x, 1);
        c.Wait(3);
        Assert.Equal(35, c.camera.transform.position.x);
        Assert.Equal(-35, c.camera.transform.position.z);
        Assert.Equal(0, Engine.exceptions);
    }

    [Fact]
    public void TheNpcWalksToARandomPointAndPicksANewOneWhenItStops()
    {
        // A fixed seed makes the NPC's random destinations the same on every run.
        Random.InitState(3);
        var c = CurvedWorldScene.Build();
        c.Wait(0.1f);
        var first = c.agent.destination;
        Assert.True(first.magnitude > 0 && System.Math.Abs(first.x) <= 35 && System.Math.Abs(first.z) <= 35);
        // Waits up to 3000 steps of 0.02 s, which is 60 s of game time, for the destination to
        // change.
        for (int i = 0; i < 3000 && c.agent.destination.Equals(first); i++) c.Wait(0.02f);
        Assert.NotEqual(first, c.agent.destination);
        Assert.True((c.npc.transform.position - first).magnitude < 0.2f);
        Assert.Equal(0, Engine.exceptions);
    }

    [Fact]
    public void ChunksAndCarsScrollAtTheSceneSpeedAndChunksGoPastMinusHundred()
    {
        var c = CurvedWorldScene.Build();
        c.Wait(0.05f);
        var car = Engine.FindAll<Runner_Car>().First();
        var chunk = Engine.FindAll<Runner_Chunk>().First();
        float z = car.transform.position.z, chunkZ = chunk.transform.position.z;
        Assert.InRange(car.speed, 2, 6);
        c.Wait(1);
        // In one second a car moves 10 times its speed toward minus z and a chunk moves 10.
        Assert.Equal(z - 10 * car.speed, car.transform.position.z, 1);
        Assert.Equal(chunkZ - 10, chunk.transform.position.z, 1);
        // After 10.55 s in all, that first chunk is gone and three chunks remain.
        c.Wait(9.5f);
        Assert.False(chunk);
        Assert.Equal(3, Engine.FindAll<Runner_Chunk>().Count());
        Assert.Equal(0, Engine.exceptions);
    }
}
