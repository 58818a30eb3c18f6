// The start: plays the host's part and no more. It makes the scenes' objects as the editor's scenes
// would, runs frames, presses what a player presses and prints what the screen would show.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Scenes
{
    public static void Register()
    {
        Host.AddScene("Menu", () => Make<MainMenu>("MainMenu", 0, 0));
        Host.AddScene("Game", Game);
    }

    static void Game()
    {
        var ui = Make<InterFace>("Canvas", 0, 0);
        ui.SelectTower = new[] { Make<Image>("Select1", 0, 0), Make<Image>("Select2", 0, 0), Make<Image>("Select3", 0, 0) };
        ui.Windows = new[] { Hidden("RoundWindow"), Hidden("GameOverWindow") };
        ui.MoneyTitle = Make<Text>("Money", 0, 0);
        ui.HealthTitle = Make<Text>("Health", 0, 0);

        var spawner = Make<EnemySpawner>("EnemySpawner", 0, 0);
        spawner.RoundTitle = Make<Text>("Round", 0, 0);
        spawner.Enemy = new[] { Enemy("Enemy1", "Enemy"), Enemy("Enemy2", "Enemy"), Enemy("Boss", "Boss") };

        // Level 1's path: right, down at Rot1, left at Rot2, down at Rot3, into the CreateZone. An enemy
        // turns where it first touches a marker, half a box before the marker's centre.
        Box("Rot1", 3.5f, 0, "Untagged", 0.5f);
        Box("Rot2", 3, -2.5f, "Untagged", 0.5f);
        Box("Rot3", 0.5f, -2, "Untagged", 0.5f);
        Box("CreateZone", 1, -4.5f, "CreateZone", 0.5f);

        var spot = Make<CreateTower>("BuildSpot", 5, -2);
        spot.Tower = new[] { Hidden("Tower1"), Hidden("Tower2"), Hidden("Tower3") };

        var ground = new GameObject("Ground").transform;
        ground.localScale = new Vector2(10, 6);
        var background = Make<CameraCript>("Background", 0, 0);
        background.Ground = ground;
        background.ScaleX = 2;
    }

    static T Make<T>(string name, float x, float y) where T : Component, new()
    {
        var go = new GameObject(name);
        go.transform.position = new Vector2(x, y);
        return go.AddComponent<T>();
    }

    static GameObject Hidden(string name)
    {
        var go = new GameObject(name);
        go.SetActive(false);
        return go;
    }

    // A prefab, kept inactive: its EnemyAi points at the enemy itself and its own health slider.
    static GameObject Enemy(string name, string tag)
    {
        var enemy = Box(name, 0, 0, tag, 0.5f);
        var ai = enemy.AddComponent<EnemyAi>();
        ai.Enemy = enemy;
        ai.HealthTitle = enemy.AddComponent<Slider>();
        enemy.AddComponent<SpriteRenderer>();
        enemy.SetActive(false);
        return enemy;
    }

    public static GameObject Box(string name, float x, float y, string tag, float size)
    {
        var box = Make<Collider2D>(name, x, y).gameObject;
        box.tag = tag;
        box.transform.localScale = new Vector2(size, size);
        return box;
    }

    // What a tower would fire ("Bullet" or "FrostBullet"): the host places it.
    public static Bullet Shot(string tag, float x, float y)
    {
        return Box(tag, x, y, tag, 0.2f).AddComponent<Bullet>();
    }
}

public static class Program
{
    static void Show(string step)
    {
        var ui = Object.FindObjectOfType<InterFace>();
        if (ui == null)
        {
            Console.WriteLine($"[{step}] scene {Application.loadedLevel}: the menu");
            return;
        }
        var enemies = GameObject.FindGameObjectsWithTag("Enemy").Concat(GameObject.FindGameObjectsWithTag("Boss")).ToArray();
        var windows = string.Join(", ", ui.Windows.Where(w => w.activeInHierarchy).Select(w => w.name));
        var line = $"[{step}] {Object.FindObjectOfType<EnemySpawner>().RoundTitle.text} | {ui.MoneyTitle.text} | {ui.HealthTitle.text} | windows: {(windows == "" ? "none" : windows)} | enemies: {enemies.Length}";
        if (enemies.Length > 0)
        {
            var first = enemies[0].transform;
            var ahead = first.rotation * new Vector3(1, 0, 0);
            var heading = (Math.Round(Math.Atan2(ahead.y, ahead.x) * 180 / Math.PI) + 360) % 360;
            line += $", first at ({first.position.x:0.00}, {first.position.y:0.00}) heading {heading} health {first.GetComponent<EnemyAi>().HealthEnemy:0.0}";
        }
        Console.WriteLine(line);
    }

    static void Main()
    {
        Scenes.Register();
        Application.LoadLevel("Menu");
        Host.Run(1);
        Show("Menu");
        var menu = Object.FindObjectOfType<MainMenu>();
        menu.MoreGames();
        menu.ADS();
        menu.StartGame();
        Host.Run(1);
        Show("Start Game");

        var ui = Object.FindObjectOfType<InterFace>();
        ui.Tower1();
        Object.FindObjectOfType<CreateTower>().gameObject.SendMessage("OnMouseEnter");
        Host.Press(0);
        Host.Run(2);
        Show("Tower1 placed");

        Object.FindObjectOfType<EnemySpawner>().StartRound();
        Host.Run(2);
        Show("Start Round");
        // Until the between-rounds window opens: the round is over and no enemy is left.
        for (int second = 1; second < 30 && (second < 2 || !ui.Windows[0].activeInHierarchy); second++)
        {
            Host.Run(60);
            Show(second + " s");
            if (second == 3)
            {
                var target = GameObject.FindGameObjectWithTag("Enemy").transform.position;
                Scenes.Shot("Bullet", target.x + 0.3f, target.y);
                Scenes.Shot("FrostBullet", target.x - 0.3f, target.y);
                Host.Run(1);
                Show("bullet and frost bullet hit");
            }
        }

        ui.ResetButton();
        Host.Run(1);
        Show("Reset");
        Object.FindObjectOfType<InterFace>().MainMenu();
        Host.Run(1);
        Show("Main Menu");
    }
}
