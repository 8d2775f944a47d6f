/*
 * Checks the smaller movers: a key-driven pusher, the following camera, cubes shoved by touch, a
 * self-copying snake that steps on a timer, and a grid mover.
 */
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
        // The body does not move in the first frame, so only two frames of travel show.
        Frames(3, KeyCode.Z);
        // 1 a frame of speed: 0.02 + 0.04 travelled.
        Near(new Vector3(0, 0, 0.06f), pusher.transform.position);
    }

    [Fact]
    public void TheCameraStaysAboveThePlayerAtItsDistance()
    {
        cameraSimpleFollow camera = Make(0, 0).AddComponent<cameraSimpleFollow>();
        camera.PlayerPos = Make(2, 3).transform;
        // One frame puts the camera 15 above the player's x and z.
        Frames(1);
        Assert.Equal(new Vector3(2, 15, 3), camera.transform.position);
    }

    [Fact]
    public void ATouchedCubeMovesAwayFromTheSideItWasTouchedOn()
    {
        GameObject[] cubes = { Make(0, 0, "Cube"), Make(10, 0, "Cube") }, pushers = { Make(3, 0), Make(10, -3) };
        foreach (GameObject cube in cubes)
        {
            Solid(cube);
            cube.AddComponent<Cube_Logic>();
        }
        foreach (GameObject pusher in pushers)
        {
            pusher.AddComponent<Collider>();
            pusher.AddComponent<PuzzleCubePlayerLogic>();
        }
        // A first frame with the pushers 3 away starts every behaviour and records no contact.
        Frames(1);
        pushers[0].transform.position = new Vector3(0.9f, 0, 0);
        pushers[1].transform.position = new Vector3(10, 0, -0.9f);
        // At 0.9 apart the pairs overlap and, with no trigger, start as collisions; each cube goes
        // 0.1 away from its pusher.
        Frames(1);
        Near(new Vector3(-0.1f, 0, 0), cubes[0].transform.position);
        Near(new Vector3(10, 0, 0.1f), cubes[1].transform.position);
    }

    [Fact]
    public void TheSnakeCopiesItselfOnceTurnsAfterNineStepsAndIsGoneAtStepHundred()
    {
        GameObject snake = Make(0, 0);
        cube_2_movement movement = snake.AddComponent<cube_2_movement>();
        movement.basicCube = snake.transform;
        movement.movementSpeed = 1;
        movement.MoveInterval = 0.05f;
        // A step every third frame; the copy comes while it rests after its second step.
        Frames(8);
        // The copy stays at the start, not where the snake has got to.
        GameObject copy = Assert.Single(Engine.objects, o => o != snake);
        Assert.Equal(new Vector3(), copy.transform.position);
        // 27 frames make 9 steps of movementSpeed along z.
        Frames(19);
        Assert.Equal(new Vector3(0, 0, 9), snake.transform.position);
        Frames(6);
        Assert.Equal(new Vector3(-1, 0, 8), snake.transform.position);
        // 299 frames hold 99 steps, the last at frame 297; frame 300 brings step 100, and removal
        // waits for that frame's end.
        Frames(266);
        Assert.Contains(snake, Engine.objects);
        Frames(1);
        Assert.DoesNotContain(snake, Engine.objects);
    }

    [Fact]
    public void TheGridMoverMovesWhileAKeyIsHeldAndPublishesItsRoundedPlace()
    {
        basic_movement mover = Make(0, 0).AddComponent<basic_movement>();
        foreach ((KeyCode key, Vector3 place) in new[] { (KeyCode.S, new Vector3(0, 0, 0.6f)), (KeyCode.A, new Vector3(0.6f, 0, 0.6f)),
            (KeyCode.W, new Vector3(0.6f, 0, 0)), (KeyCode.D, new Vector3()) })
        {
            Frames(6, key);
            Frames(2);
            Near(place, mover.transform.position);
            // Six held frames move it 0.6, and it stays put once released; 0.6 rounds to 1.
            Assert.Equal((Mathf.RoundToInt(place.x), Mathf.RoundToInt(place.z)), (mover.x, mover.z));
        }
    }
}
