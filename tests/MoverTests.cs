using UnityEngine;
using Xunit;

public class MoverTests : SceneTest
{
    [Fact]
    public void ZPushesTheBodyAlongZWithItsSpeed()
    {
        GameObject pusher = Make(0, 0);
        betterBossCode code = pusher.AddComponent<betterBossCode>();
        code.rb = pusher.AddComponent<Rigidbody>();
        code.speed = 50;
        Frames(3, KeyCode.Z);
        // 1 a frame of speed: 0.02 + 0.04 travelled.
        Near(new Vector3(0, 0, 0.06f), pusher.transform.position);
    }
}
