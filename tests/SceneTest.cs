/*
 * Base class for xUnit scene tests: each test gets a cleared scene, then static helpers build
 * ground-level objects with colliders, rigidbodies and configured player or cube components,
 * advance frames with keys held, and compare vectors within a tolerance.
 */
using UnityEngine;
using Xunit;

// Tests share the stand-in's static scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene and builds what it needs, wired as the inspector would.
/// </summary>
public abstract class SceneTest
{
    /// <summary>
    /// xUnit builds a new instance for every test, so this clear runs before each one.
    /// </summary>
    protected SceneTest() => Engine.Clear();

    protected static GameObject Make(float x, float z, string tag = "Untagged", GameObject parent = null)
    {
        var made = new GameObject { tag = tag };
        // Y is fixed at zero, so x and z place objects on the ground plane.
        made.transform.position = new Vector3(x, 0, z);
        made.transform.parent = parent?.transform;
        return made;
    }

    protected static Rigidbody Solid(GameObject made)
    {
        made.AddComponent<Collider>();
        return made.AddComponent<Rigidbody>();
    }

    protected static PlayerPushMovement Player(float x, float z)
    {
        GameObject player = Make(x, z, "Player");
        Solid(player);
        PlayerPushMovement movement = player.AddComponent<PlayerPushMovement>();
        movement.thrust = 100;
        movement.maxSpeed = 5;
        return movement;
    }

    protected static GameObject Trigger(float x, float z)
    {
        GameObject made = Make(x, z);
        made.AddComponent<Collider>().isTrigger = true;
        return made;
    }

    protected static StandarCubeLogic Cube(float x, float z, GameObject room, bool objective)
    {
        GameObject made = Make(x, z, "Cube", room);
        StandarCubeLogic cube = made.AddComponent<StandarCubeLogic>();
        // The rigidbody from Solid is assigned to rb by hand.
        cube.rb = Solid(made);
        cube.ObjectiveCube = objective;
        return cube;
    }

    protected static void Frames(int count, params KeyCode[] held)
    {
        // Each pass calls Engine.Frame once with the same held keys, and a count of zero runs no
        // frames.
        for (int i = 0; i < count; i++)
            Engine.Frame(held);
    }

    /// <summary>
    /// Passes when the distance is under 0.001, so (1,0,0) against (1,0,0.0005) passes.
    /// </summary>
    protected static void Near(Vector3 expected, Vector3 actual) => Assert.True(Vector3.Distance(expected, actual) < 1e-3f, $"{actual} is not {expected}");
}
