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
}
