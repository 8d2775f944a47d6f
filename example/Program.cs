// The start: it does Unity's part for one scene. It builds the scene in code, wired as the inspector would,
// then plays frames typed on standard input, one line a frame: the words name the keys held (KeyCode names),
// a leading number holds them for that many frames, Play and Instructions click the title screen's buttons,
// and TakeDamage sends that message to the player. After each line it prints each object that moved, showed,
// hid or changed its body's mass.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

GameObject Make(string name, float x, float z, string tag = "Untagged", GameObject parent = null)
{
    var made = new GameObject(name) { tag = tag };
    made.transform.position = new Vector3(x, 0, z);
    made.transform.parent = parent?.transform;
    return made;
}

Rigidbody Solid(GameObject made)
{
    made.AddComponent<Collider>();
    return made.AddComponent<Rigidbody>();
}

T Trigger<T>(string name, float x, float z) where T : Component
{
    GameObject made = Make(name, x, z);
    made.AddComponent<Collider>().isTrigger = true;
    return made.AddComponent<T>();
}

// The title screen.
GameObject title = Make("Title", 0, 100);
TitleScreen titleScreen = title.AddComponent<TitleScreen>();
titleScreen.Mcanvas = title.AddComponent<Canvas>();
titleScreen.MainIMG = Make("MainImage", 0, 100, parent: title);
titleScreen.instructionIMG = Make("InstructionImage", 0, 100, parent: title);
titleScreen.instructionIMG.SetActive(false);
titleScreen.PlayButton = Make("PlayButton", 0, 100, parent: title).AddComponent<Button>();

// The player, its respawn point and the camera.
GameObject player = Make("Player", 0, 0, "Player");
PlayerPushMovement movement = player.AddComponent<PlayerPushMovement>();
Solid(player).drag = 5;
movement.thrust = 100;
movement.maxSpeed = 5;
movement.CurrentLife = movement.maxLife = 3;
movement.resetPos = Make("Spawn", 0, 0).transform;
Make("Camera", 0, 0).AddComponent<cameraSimpleFollow>().PlayerPos = player.transform;

// The controller holds room 1, which holds an objective cube a little off its goal and a cube on no goal.
GameObject controller = Make("Controller", 0, 0);
gameControls controls = controller.AddComponent<gameControls>();
controls.player = player;
room1Data room = Make("Room1", 0, 0, parent: controller).AddComponent<room1Data>();
room.roomN = room.totalCubesToWin = 1;
Trigger<basicCubeGoal>("Goal", 3, 3);
foreach ((string name, float x, float z, bool objective) in new[] { ("GoalCube", 3.3f, 3.2f, true), ("Cube", 0f, 2f, false) })
{
    GameObject cube = Make(name, x, z, "Cube", room.gameObject);
    StandarCubeLogic logic = cube.AddComponent<StandarCubeLogic>();
    logic.rb = Solid(cube);
    logic.rb.mass = logic.rb.drag = 9999;
    logic.ObjectiveCube = objective;
}

// The exit to level 2, a checkpoint, the safe box and the teleporter to the boss.
loadLevels exit = Trigger<loadLevels>("Exit", 0, -3);
exit.nextLvl = 2;
exit.god = controller;
Trigger<triggerWarning>("Checkpoint", 3, -3).player = player;
Make("SafeBox", 0, -50, "safeBox").AddComponent<safeBoxDaa>();
Trigger<tpCode>("Teleporter", -4, -3).god = controller;

// The boss, with a door between it and where the player lands, and a wall.
controls.teleportTo = Make("Arena", 40, 0);
GameObject door = Make("Door", 40, 4, "Door");
door.AddComponent<Collider>();
door.AddComponent<doorLife>().maxLife = 1;
Make("Wall", 39, -2, "Wall").AddComponent<Collider>();
controls.bigBadBoss = Make("Boss", 40, 8);
BossCode boss = controls.bigBadBoss.AddComponent<BossCode>();
boss.rb = Solid(controls.bigBadBoss);
boss.playerPosition = player.transform;
boss.maxTimer = 1;
boss.runningSpd = 500;

// The enemy, with an inactive bullet to clone, as a prefab.
GameObject bullet = Make("Bullet", 0, 60);
bullet.AddComponent<Rigidbody>().drag = 2;
bullet.SetActive(false);
GameObject enemyObject = Make("Enemy", 0, 12);
EnemyMovement2 enemy = enemyObject.AddComponent<EnemyMovement2>();
enemy.playerPosition = player.transform;
enemy.speed = 2;
enemy.balas = new[] { bullet.transform };
enemy.arma = enemyObject.transform;

// The small movers.
GameObject mover = Make("Mover", 20, -20);
mover.AddComponent<basic_movement>();
mover.AddComponent<Collider>();
mover.AddComponent<PuzzleCubePlayerLogic>();
GameObject puzzleCube = Make("PuzzleCube", 18, -20, "Cube");
Solid(puzzleCube);
puzzleCube.AddComponent<Cube_Logic>();
GameObject snake = Make("Snake", 30, 30);
snake.AddComponent<cube_2_movement>().basicCube = snake.transform;
GameObject pusher = Make("Pusher", -30, 30);
betterBossCode push = pusher.AddComponent<betterBossCode>();
push.rb = pusher.AddComponent<Rigidbody>();
push.rb.drag = 1;
push.speed = 100;

var seen = new Dictionary<GameObject, (string state, bool shown)>();
string State(GameObject o) => "at " + o.transform.position + (o.GetComponent<Rigidbody>() is Rigidbody body ? ", mass " + body.mass : "");
void Report(bool print)
{
    foreach (GameObject gone in seen.Keys.Except(Engine.objects).ToList())
    {
        Console.WriteLine("  " + gone.name + " destroyed");
        seen.Remove(gone);
    }
    foreach (GameObject o in Engine.objects)
    {
        bool known = seen.TryGetValue(o, out var was);
        string state = State(o);
        if (print && (!known || was.state != state))
            Console.WriteLine("  " + o.name + " " + state);
        if (print && known && was.shown != o.activeInHierarchy)
            Console.WriteLine("  " + o.name + (o.activeInHierarchy ? " shown" : " hidden"));
        seen[o] = (state, o.activeInHierarchy);
    }
}

bool quit = false;
Application.quitting += () => quit = true;
Report(false);
string line;
while (!quit && (line = Console.ReadLine()) != null)
{
    List<string> words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).ToList();
    int frames = 1;
    if (words.Count > 0 && int.TryParse(words[0], out int count))
    {
        frames = count;
        words.RemoveAt(0);
    }
    if (words.Remove("Play"))
        titleScreen.StartGame();
    if (words.Remove("Instructions"))
        titleScreen.instructMe();
    if (words.Remove("TakeDamage"))
    {
        player.SendMessage("TakeDamage");
        Console.WriteLine("  Player life " + movement.CurrentLife);
    }
    var keys = new List<KeyCode>();
    foreach (string word in words)
        if (Enum.TryParse(word, out KeyCode key))
            keys.Add(key);
        else
            Console.WriteLine("  no key " + word);
    for (int i = 0; i < frames && !quit; i++)
        Engine.Frame(keys.ToArray());
    Report(true);
}
if (quit)
    Console.WriteLine("Quit");
