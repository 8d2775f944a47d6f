/*
 * Checks progress through the game: the title screen, cubes locking onto goals, rooms reporting
 * clear, levels unlocking, R resetting unfinished rooms, and the debug keys; a level load shows as
 * Application.loadedLevelName.
 */
using UnityEngine;
using Xunit;

public class ProgressTests : SceneTest
{
    /// <summary>
    /// The controller, with somewhere to teleport the player to and a boss to wake.
    /// </summary>
    static gameControls Controller(PlayerPushMovement player)
    {
        // teleportTo is where the boss fight puts the player, at (40, 0, 0), and the boss is told
        // where the player is.
        gameControls controls = Make(0, 0).AddComponent<gameControls>();
        controls.player = player.gameObject;
        controls.teleportTo = Make(40, 0);
        controls.bigBadBoss = Make(40, 8);
        controls.bigBadBoss.AddComponent<BossCode>().playerPosition = player.transform;
        return controls;
    }

    static room1Data Room(gameControls controls, int roomN, int totalCubesToWin)
    {
        // The room is made a child of the controller, so messages that travel along parents link
        // the room and the controller.
        room1Data room = Make(0, 0, parent: controls.gameObject).AddComponent<room1Data>();
        room.roomN = roomN;
        room.totalCubesToWin = totalCubesToWin;
        return room;
    }

    [Fact]
    public void PlayLoadsTheFirstRoomAndInstructionsSwapTheImages()
    {
        TitleScreen title = Make(0, 0).AddComponent<TitleScreen>();
        title.PlayButton = Make(0, 0).AddComponent<UnityEngine.UI.Button>();
        title.MainIMG = Make(0, 0);
        title.instructionIMG = Make(0, 0);
        title.instructionIMG.SetActive(false);
        // One frame runs the title screen's Start before its buttons are used.
        Frames(1);
        title.instructMe();
        Assert.Equal((false, true), (title.MainIMG.activeSelf, title.instructionIMG.activeSelf));
        title.instructMe();
        Assert.Equal((true, false), (title.MainIMG.activeSelf, title.instructionIMG.activeSelf));
        title.StartGame();
        Assert.Equal("Mroom1", Application.loadedLevelName);
    }

    [Fact]
    public void ACubeLockedOnItsGoalClearsTheRoomAndUnlocksTheNextLevel()
    {
        PlayerPushMovement player = Player(0, 0);
        gameControls controls = Controller(player);
        room1Data room = Room(controls, 1, 1);
        // The objective cube starts 0.3 and 0.2 off the goal, about 0.36 away, inside the
        // half-unit reach.
        StandarCubeLogic cube = Cube(3.3f, 3.2f, room.gameObject, true);
        Trigger(3, 3).AddComponent<basicCubeGoal>();
        loadLevels exit = Trigger(0, -3).AddComponent<loadLevels>();
        exit.nextLvl = 2;
        exit.god = controls.gameObject;
        Frames(2);
        // Locking puts the cube on the goal's x and z and raises y to 0.5.
        Assert.Equal(new Vector3(3, 0.5f, 3), cube.transform.position);
        Assert.True(room.LevelCompleted);
        Assert.True(controls.room1Clear);
        // UpArrow drives the player toward −z at up to 0.1 a frame; it comes within the exit's
        // reach past z = -2 near frame 22.
        Frames(35, KeyCode.UpArrow);
        Assert.Equal("Mroom2", Application.loadedLevelName);
    }

    [Fact]
    public void OnlyAnObjectiveCubeWithinHalfAUnitLocksOntoAGoal()
    {
        Player(-10, -10);
        // At 0.6 off, it still overlaps the goal trigger but is past half a unit, and it stays
        // where it was.
        StandarCubeLogic tooFar = Cube(0.6f, 0, null, true);
        StandarCubeLogic notObjective = Cube(10.2f, 0, null, false);
        Trigger(0, 0).AddComponent<basicCubeGoal>();
        Trigger(10, 0).AddComponent<basicCubeGoal>();
        Frames(2);
        Assert.False(tooFar.objectiveReached || notObjective.objectiveReached);
        Assert.Equal(new Vector3(0.6f, 0, 0), tooFar.transform.position);
    }

    [Fact]
    public void RSendsUnsolvedCubesOfUnfinishedRoomsBackAndThePlayerToTheSpotNSaved()
    {
        PlayerPushMovement player = Player(0, 0);
        gameControls controls = Controller(player);
        // Room 1 needs two goals and gets one; room 2 needs one and gets it, so only room 1 is
        // unfinished.
        room1Data open = Room(controls, 1, 2), done = Room(controls, 2, 1);
        StandarCubeLogic solved = Cube(10.2f, 10, open.gameObject, true), loose = Cube(20, 20, open.gameObject, false);
        Cube(-10.2f, 10, done.gameObject, true);
        StandarCubeLogic kept = Cube(-20, 20, done.gameObject, false);
        Trigger(10, 10).AddComponent<basicCubeGoal>();
        Trigger(-10, 10).AddComponent<basicCubeGoal>();
        Frames(10, KeyCode.UpArrow);
        Frames(1, KeyCode.N);
        // N saves the spot after 10 frames of travel; 10 more frames take the player on before R.
        Vector3 saved = player.transform.position;
        Frames(10, KeyCode.UpArrow);
        loose.transform.position = kept.transform.position = new Vector3(0, 0, 30);
        Frames(1, KeyCode.R);
        Assert.Equal(saved, player.transform.position);
        // The loose cube of the unfinished room goes back to where it began.
        Assert.Equal(new Vector3(20, 0, 20), loose.transform.position);
        Assert.Equal(new Vector3(10, 0.5f, 10), solved.transform.position);
        // The done room's cube is left where it was moved.
        Assert.Equal(new Vector3(0, 0, 30), kept.transform.position);
        Assert.False(open.LevelCompleted);
    }

    [Fact]
    public void ALevelLoadsOnlyOnceTheRoomBeforeIsClearAndTheFifthClearStartsTheBossFight()
    {
        PlayerPushMovement player = Player(0, 0);
        gameControls controls = Controller(player);
        // Engine.Send hands the 4 to a receiver that takes a parameter; with no room clear, level
        // 4 stays locked.
        controls.gameObject.SendMessage("changeLevel", 4);
        Assert.Null(Application.loadedLevelName);
        controls.gameObject.SendMessage("RoomClear", 3);
        controls.gameObject.SendMessage("changeLevel", 4);
        // Level 4 opens once room 3 is clear.
        Assert.Equal("BossLevel", Application.loadedLevelName);
        Application.loadedLevelName = null;
        controls.gameObject.SendMessage("RoomClear", 5);
        controls.gameObject.SendMessage("changeLevel", 666);
        Assert.Equal("BossLevel", Application.loadedLevelName);
        controls.gameObject.SendMessage("RoomClear", 1);
        controls.gameObject.SendMessage("RoomClear", 2);
        Assert.Equal(new Vector3(), player.transform.position);
        controls.gameObject.SendMessage("RoomClear", 4);
        // Rooms 3, 5, 1 and 2 were reported with the player unmoved; room 4, the fifth, teleports
        // it and wakes the boss.
        Assert.Equal(new Vector3(40, 0, 0), player.transform.position);
        Assert.True(controls.bigBadBoss.GetComponent<BossCode>().wakeUp);
    }

    [Fact]
    public void DebugKeysLoadLevelsThroughTheSafeBoxStartTheBossFightAndQuit()
    {
        PlayerPushMovement player = Player(0, 0);
        gameControls controls = Controller(player);
        Make(0, 50, "safeBox").AddComponent<safeBoxDaa>();
        foreach ((KeyCode key, string level) in new[] { (KeyCode.F1, "Mroom1"), (KeyCode.F2, "Mroom2"), (KeyCode.F3, "Mroom3"),
            (KeyCode.F4, "BossLevel"), (KeyCode.L, "Mroom1"), (KeyCode.K, "Mroom2") })
        {
            // Each key gets its own frame, and held keys are replaced every frame, so each one is
            // a fresh press.
            Frames(1, key);
            Assert.Equal(level, Application.loadedLevelName);
        }
        Frames(1, KeyCode.B);
        Assert.Equal(new Vector3(40, 0, 0), player.transform.position);
        Assert.True(controls.bigBadBoss.GetComponent<BossCode>().wakeUp);
        bool quit = false;
        System.Action quitting = () => quit = true;
        Application.quitting += quitting;
        Frames(1, KeyCode.Escape);
        // The quitting event is static, so the handler is removed to keep it out of later tests.
        Application.quitting -= quitting;
        Assert.True(quit);
    }
}
