using UnityEngine;
using Xunit;

public class ProgressTests : SceneTest
{
    [Fact]
    public void ACubeLockedOnItsGoalClearsTheRoomAndUnlocksTheNextLevel()
    {
        PlayerPushMovement player = Player(0, 0);
        GameObject controller = Make(0, 0);
        gameControls controls = controller.AddComponent<gameControls>();
        controls.player = player.gameObject;
        room1Data room = Make(0, 0, parent: controller).AddComponent<room1Data>();
        room.roomN = 1;
        room.totalCubesToWin = 1;
        StandarCubeLogic cube = Cube(3.3f, 3.2f, room.gameObject, true);
        Trigger(3, 3).AddComponent<basicCubeGoal>();
        loadLevels exit = Trigger(0, -3).AddComponent<loadLevels>();
        exit.nextLvl = 2;
        exit.god = controller;
        Frames(2);
        Assert.Equal(new Vector3(3, 0.5f, 3), cube.transform.position);
        Assert.True(room.LevelCompleted);
        Assert.True(controls.room1Clear);
        Frames(35, KeyCode.UpArrow);
        Assert.Equal("Mroom2", Application.loadedLevelName);
    }
}
