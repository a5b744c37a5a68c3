// The start, in the engine's place: builds the scenes, runs a frame for each typed command and
// prints what a player sees and hears.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Play
{
    /// <summary>
    /// Takes the first scene object with that exact name and returns its first component of type T;
    /// a missing object or component gives null, so callers use ?. or expect null in the other
    /// scene.
    /// </summary>
    public static T Get<T>(string name) where T : Component => GameObject.scene.Find(g => g.name == name)?.GetComponent<T>();

    public static void Mine()
    {
        var gm = new GameManager { gems = 3 };
        // Tagged so that FindGameObjectWithTag("GameManager") finds it.
        new GameObject("GameManager", gm) { tag = "GameManager" };
        var normal = new Material { name = "normal" };
        var rotate = new DrillRotate { drillSound = new AudioSource() };
        var overheat = new Overheat { Drillrotate = rotate, normalMaterial = normal, overheatedMaterial = new Material { name = "hot" }, overHeatSFX = new AudioClip { name = "hiss" } };
        var weapons = new WeaponSelect
        {
            drill1 = new GameObject("drill1", new MeshRenderer { material = normal }, new BoxCollider(), rotate, rotate.drillSound, overheat),
            drill2 = new GameObject("drill2", new MeshRenderer(), new MeshCollider()),
            singleGem = new GameObject("held gem", new MeshRenderer())
        };
        var gem = new GameObject("gem", new Rigidbody());
        // The gem is only a template for copies; left in the scene, its Rigidbody would be counted
        // as a thrown gem on every printed line.
        GameObject.scene.Remove(gem);
        new GameObject("player", new Controller(), new AudioSource(), new Collider(), weapons,
            new Shooting { singleGem = gem, shootSpeed = 10, mThrow = new AudioClip { name = "throw" } }) { tag = "Player" };
        new GameObject("exit", new Victory { gm = gm });
    }

    public static void Victory()
    {
        new GameObject("shop", new AudioSource(), new VictorySceneManager { gemText = new Text(), moneyText = new Text(), gemPriceText = new Text(), cashRegister = new AudioClip { name = "cash register" } });
    }

    // Loads the level and runs its first frame
    public static void LoadGame()
    {
        // Builders must be registered before LoadScene, which ignores unknown names.
        SceneManager.scenes["Mine"] = Mine;
        SceneManager.scenes["Victory"] = Victory;
        SceneManager.LoadScene("Mine");
        // A zero-second frame runs every script's Start without moving the clock.
        Engine.Frame(0);
    }

    // Runs a frame for one typed command
    public static void Run(string command)
    {
        var word = command.Split(' ');
        // Each command advances 0.1 s unless it is "wait N"; a failed parse sets seconds to 0, so
        // a bare "wait" runs a frame of 0 s.
        var seconds = 0.1f;
        // Null in the mine, so the shop commands do nothing there.
        var shop = Get<VictorySceneManager>("shop");
        switch (word[0])
        {
            // Input set here lasts one frame, since Frame clears it afterwards.
            case "1": Input.key = KeyCode.Alpha1; break;
            case "2": Input.key = KeyCode.Alpha2; break;
            case "click": Input.mouseButton = 0; break;
            case "overheat": Get<Overheat>("drill1")?.GetOverheated(); break;
            case "wait": float.TryParse(word.Last(), out seconds); break;
            // Acts as the player touching the exit by calling OnTriggerStay with the player's
            // collider.
            case "exit": Engine.Send(Get<Victory>("exit"), "OnTriggerStay", Get<Collider>("player")); break;
            case "exchange": shop?.ExchangeGemToMoney(); break;
            case "load": shop?.Levelload(word.Last()); break;
            case "quit": shop?.Quit(); break;
        }
        Engine.Frame(seconds);
    }

    static void Main()
    {
        LoadGame();
        for (string line; (line = Console.ReadLine()) != null;)
        {
            Run(line);
            // Gathers every clip played this frame, then clears the lists so each printed line
            // shows only new sounds.
            var sounds = GameObject.scene.SelectMany(g => g.components.OfType<AudioSource>()).ToList();
            var heard = string.Join(" ", sounds.SelectMany(a => a.played).Select(c => c.name));
            sounds.ForEach(a => a.played.Clear());
            var shop = Get<VictorySceneManager>("shop");
            var gm = Get<GameManager>("GameManager");
            var drill = Get<MeshRenderer>("drill1");
            var thrown = GameObject.scene.SelectMany(g => g.components.OfType<Rigidbody>());
            // In the victory scene it prints the shop's three texts, otherwise mine state; the
            // angle is taken modulo 360 because it keeps growing, so 396° prints as 36°.
            Console.WriteLine($"{Time.time:0.0}s [{heard}] " + (shop != null ? $"{shop.gemText.text}, {shop.gemPriceText.text}, {shop.moneyText.text}"
                : $"gems {gm.gems}, weapon {gm.weaponNumber}, drills shown {drill.enabled}, held gem shown {Get<MeshRenderer>("held gem").enabled}, "
                    + $"drill {drill.transform.eulerAngles.z % 360:0}° {drill.material.name}, thrown {thrown.Count()} {thrown.LastOrDefault()?.velocity}"));
        }
    }
}
