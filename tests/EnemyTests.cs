/*
 * Checks when the enemy chases the player and how it fires clones of its bullet.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests : SceneTest
{
    /// <summary>
    /// Inactive, the bullet is only a template; arma is the enemy itself, so shots start at its
    /// place.
    /// </summary>
    static EnemyMovement2 Enemy(float z, PlayerPushMovement player, float speed)
    {
        GameObject bullet = Make(0, 50);
        bullet.AddComponent<Rigidbody>();
        bullet.SetActive(false);
        EnemyMovement2 enemy = Make(0, z).AddComponent<EnemyMovement2>();
        enemy.playerPosition = player.transform;
        enemy.speed = speed;
        enemy.balas = new[] { bullet.transform };
        enemy.arma = enemy.transform;
        return enemy;
    }

    [Fact]
    public void TheEnemyChasesFromFiveKeepsOnUpToSevenAndGivesUpBeyond()
    {
        PlayerPushMovement player = Player(0, 0);
        EnemyMovement2 enemy = Enemy(5.5f, player, 5);
        Frames(5);
        Assert.Equal(5.5f, enemy.transform.position.z);
        player.transform.position = new Vector3(0, 0, 1);
        // At 4.5 apart, within five, it takes one step of 5 × 0.02 = 0.1.
        Frames(1);
        Assert.Equal(5.4f, enemy.transform.position.z, 4);
        player.transform.position = new Vector3(0, 0, -1.1f);
        // At 6.5 apart, past five but under seven, it is still chasing; at 7.3, next, it stops.
        Frames(1);
        Assert.Equal(5.3f, enemy.transform.position.z, 4);
        player.transform.position = new Vector3(0, 0, -2);
        Frames(2);
        Assert.Equal(5.3f, enemy.transform.position.z, 4);
    }

    [Fact]
    public void WithinFourTheEnemyFiresAPushedCloneOfTheFirstBulletOncePerSecond()
    {
        PlayerPushMovement player = Player(0, 0);
        EnemyMovement2 enemy = Enemy(3, player, 0);
        Frames(1);
        // Player, bullet and enemy come first; the clone is unmoved because objects made in a
        // frame join only the next.
        Rigidbody shot = Assert.Single(Engine.objects.Skip(3)).GetComponent<Rigidbody>();
        Assert.Equal(new Vector3(0, 0, 3), shot.transform.position);
        Assert.Equal(new Vector3(0, 0, -10), shot.velocity);
        Frames(49);
        // Fifty frames make one second, with no second shot yet; it comes within the next five.
        Assert.Equal(4, Engine.objects.Count);
        Frames(5);
        Assert.Equal(5, Engine.objects.Count);
    }
}
