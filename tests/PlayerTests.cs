/*
 * Checks the player's push movement, lives and respawn, and how Space frees a touching cube.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : SceneTest
{
    [Theory]
    [InlineData(KeyCode.UpArrow, 0, -1)]
    [InlineData(KeyCode.S, 0, 1)]
    [InlineData(KeyCode.LeftArrow, 1, 0)]
    [InlineData(KeyCode.D, -1, 0)]
    public void AnAxisKeyPushesThePlayerUpToMaxSpeed(KeyCode key, int x, int z)
    {
        PlayerPushMovement player = Player(0, 0);
        // Each key pushes against its axis sign: UpArrow, +1 vertical, sends the player toward −z,
        // and LeftArrow toward +x.
        Frames(10, key);
        // Thrust adds 2 a frame and maxSpeed caps it at 5: 0.04 + 0.08 + 7 × 0.1 travelled.
        Near(new Vector3(x * 0.82f, 0, z * 0.82f), player.transform.position);
        // The player's forward turns to its direction of travel.
        Near(new Vector3(x, 0, z), player.transform.forward);
    }

    [Fact]
    public void EachHitCostsALifeAndTheLastSendsThePlayerToTheCheckpointItWalkedInto()
    {
        PlayerPushMovement player = Player(0, 0);
        player.CurrentLife = 2;
        player.maxLife = 3;
        player.resetPos = Make(-5, -5).transform;
        GameObject checkpoint = Trigger(2, 0);
        checkpoint.AddComponent<triggerWarning>().player = player.gameObject;
        // LeftArrow moves it toward +x; past x = 1 it overlaps the checkpoint trigger, which it
        // reaches well within 20 frames.
        Frames(20, KeyCode.LeftArrow);
        player.gameObject.SendMessage("TakeDamage");
        Assert.Equal(1, player.CurrentLife);
        Assert.NotEqual(checkpoint.transform.position, player.transform.position);
        player.gameObject.SendMessage("TakeDamage");
        // The last life sends the player to the checkpoint it walked into, not to resetPos, and
        // refills life to maxLife.
        Assert.Equal(checkpoint.transform.position, player.transform.position);
        Assert.Equal(3, player.CurrentLife);
    }

    [Fact]
    public void DiagonalInputAddsNoForce()
    {
        PlayerPushMovement player = Player(0, 0);
        Frames(5, KeyCode.UpArrow, KeyCode.LeftArrow);
        Assert.Equal(new Vector3(), player.transform.position);
    }

    [Fact]
    public void SpaceHeldAgainstACubeFreesItAndLettingGoOrLeavingItMakesItHeavy()
    {
        Player(0, 0);
        StandarCubeLogic cube = Cube(0, 0.5f, null, false);
        Frames(1, KeyCode.Space);
        Assert.Equal((1f, 0f), (cube.rb.mass, cube.rb.drag));
        // Releasing Space restores the heavy mass and drag while the cube is still touching.
        Frames(1);
        Assert.Equal((9999f, 9999f), (cube.rb.mass, cube.rb.drag));
        Frames(1, KeyCode.Space);
        // Space is held again, then the cube is moved off so the next frame ends the contact.
        cube.transform.position = new Vector3(5, 0, 5);
        Frames(1, KeyCode.Space);
        Assert.Equal((9999f, 9999f), (cube.rb.mass, cube.rb.drag));
    }
}
