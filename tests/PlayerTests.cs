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
        Frames(10, key);
        // Thrust adds 2 a frame and maxSpeed caps it at 5: 0.04 + 0.08 + 7 × 0.1 travelled.
        Near(new Vector3(x * 0.82f, 0, z * 0.82f), player.transform.position);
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
        Frames(20, KeyCode.LeftArrow);
        player.gameObject.SendMessage("TakeDamage");
        Assert.Equal(1, player.CurrentLife);
        Assert.NotEqual(checkpoint.transform.position, player.transform.position);
        player.gameObject.SendMessage("TakeDamage");
        Assert.Equal(checkpoint.transform.position, player.transform.position);
        Assert.Equal(3, player.CurrentLife);
    }
}
