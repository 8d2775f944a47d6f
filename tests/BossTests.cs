/*
 * Runs a boss fight on a small scene: the woken boss waits facing the player, then charges, and a
 * door hit costs the door a life and stops it.
 */
using UnityEngine;
using Xunit;

public class BossTests : SceneTest
{
    [Fact]
    public void TheBossFacesThePlayerThenChargesAndADoorHitCostsALifeAndStopsIt()
    {
        PlayerPushMovement player = Player(0, 0);
        GameObject bossObject = Make(0, 8);
        BossCode boss = bossObject.AddComponent<BossCode>();
        boss.rb = Solid(bossObject);
        boss.playerPosition = player.transform;
        boss.maxTimer = 0.5f;
        boss.runningSpd = 500;
        GameObject door = Make(0, 4, "Door");
        // With no body here, the boss's body makes the pair a contact; neither being a trigger, it
        // is a collision.
        door.AddComponent<Collider>();
        doorLife life = door.AddComponent<doorLife>();
        life.maxLife = 2;
        bossObject.SendMessage("wakeyWakey");
        Frames(24);
        Assert.Equal(new Vector3(0, 0, 8), bossObject.transform.position);
        Assert.Equal(new Vector3(0, 0, -1), bossObject.transform.forward);
        // The charge comes after 25 frames and covers the 3 units to the door in 15 more.
        Frames(30);
        Assert.Equal(1, life.currentLife);
        Assert.Equal(new Vector3(), boss.rb.velocity);
        // Contact means under one unit apart, so z below 5.
        Assert.True(bossObject.transform.position.z < 5);
        Assert.Null(Application.loadedLevelName);
        door.SendMessage("TakeDamage");
        Assert.Equal("GG", Application.loadedLevelName);
    }
}
