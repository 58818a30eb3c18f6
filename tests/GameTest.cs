using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// GlobalData and the stand-in's scene are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts in a fresh "Game" scene as the example builds it, with the fields it reads set.
public abstract class GameTest
{
    static GameTest()
    {
        Scenes.Register();
    }

    protected GameTest()
    {
        GlobalData.TargetTower = 0;
        GlobalData.NumberRound = 0;
        GlobalData.ThisNumberLevel = 1;
        GlobalData.Money = 200;
        GlobalData.MyHealth = 100;
        EnemySpawner.Game = false;
        Load("Game");
    }

    protected static void Load(string scene)
    {
        Application.LoadLevel(scene);
        Host.Run(1);
    }

    protected static void Seconds(float seconds)
    {
        Host.Run((int)(seconds * 60));
    }

    protected static T Find<T>() where T : Object
    {
        return Object.FindObjectOfType<T>();
    }

    protected static int Count(string tag)
    {
        return GameObject.FindGameObjectsWithTag(tag).Length;
    }

    // Places one of the spawner's prefabs (0, 1 regular, 2 boss) as the spawner does, and starts it.
    protected static EnemyAi Spawn(int prefab, float x, float y, float heading = 0)
    {
        var enemy = Object.Instantiate(Find<EnemySpawner>().Enemy[prefab], new Vector2(x, y), Quaternion.Euler(0, 0, heading));
        Host.Run(1);
        return enemy.GetComponent<EnemyAi>();
    }
}
