using UnityEngine;
using System;

/// <summary>
/// The run's objects: GameController (GameAttribute, GameController, PatternSystem with its
/// pickup and obstacle prefabs and side buildings), SoundManager with the clips the code plays,
/// the weather, and CameraFollow on the camera.
/// </summary>
public static partial class Scene
{
    static readonly string[] Sounds = { "Button", "Claim_Button", "Close_Button", "GameOver", "GetCoin", "HighwaySurfer", "Jump",
        "Mission_Skip", "PowerUp_End", "Roll", "SaveMeSound", "SideHit", "SideHit2", "Step", "Upgrade_Sound" };

    static partial void BuildRun()
    {
        // Prefabs: an inactive holder, so its children act as assets that Instantiate copies.
        GameObject prefabs = Obj("RunPrefabs");
        prefabs.SetActive(false);
        GameObject cam = GameObject.Find("Camera");
        Add<CameraFollow>(cam, c => c.target = GameObject.Find("Player").transform);
        Add<SoundManager>(Obj("SoundManager"), s => s.clips = Array.ConvertAll(Sounds, n => new AudioClip { name = n }));

        // Weather around the camera: child 0 snow, child 1 rain, each an emitter with one child emitter.
        GameObject weather = Obj("Snow_n_Rain");
        foreach (string name in new[] { "Snow", "Rain" })
        {
            GameObject fall = Obj(name, weather);
            fall.AddComponent<ParticleEmitter>();
            Obj(name + "_Small", fall).AddComponent<ParticleEmitter>();
            fall.SetActive(false);
        }
        Add<Snow_n_Rain>(weather, w => { w.Main_Camera = cam; w.Snow_Camera = cam; });

        // Prefabs in the order of PatternSystem's pattern letters (kinds): items are triggers tagged "Item" one unit up.
        GameObject movingCoin = Obj("MovingCoin", prefabs);
        movingCoin.AddComponent<MovingCoin>();
        Item.TypeItem[] items = { Item.TypeItem.Coin, Item.TypeItem.Magnet, Item.TypeItem.JumpDouble, Item.TypeItem.Rocket,
            Item.TypeItem.Multiply, Item.TypeItem.Sprint, Item.TypeItem.Slow, Item.TypeItem.Heart, Item.TypeItem.Face };
        float[] durations = { 0f, 10f, 10f, 6f, 10f, 4f, 4f, 0f, 0f };
        GameObject[] templates = new GameObject[14];
        for (int i = 0; i < items.Length; i++)
        {
            GameObject item = Box(Obj(items[i].ToString(), prefabs, "Item"), Vector3.zero, Vector3.one, true);
            item.transform.position = new Vector3(0f, 1f, 0f);
            Item it = item.AddComponent<Item>();
            it.typeItem = items[i];
            it.duration = durations[i];
            if (i == 0)
            {
                it.effect = movingCoin;
                it.itemRotate = item.AddComponent<ItemRotate>();
            }
            else if (items[i] <= Item.TypeItem.Slow) item.AddComponent<PowerUp>(); // the powers spin
            templates[i] = item;
        }
        // Obstacles are triggers tagged "Ground" that count their kind; only a train's sides are
        // solid, between the lanes, so they stop a lane change but never a runner head-on.
        templates[9] = Obstacle(prefabs, "Barrier", Collision_Test.CollideWith.Barrier, new Vector3(0f, 0.5f, 0f), new Vector3(2f, 1f, 0.5f));
        templates[10] = Obstacle(prefabs, "Box", Collision_Test.CollideWith.Box, new Vector3(0f, 0.75f, 0f), new Vector3(1.5f, 1.5f, 1.5f));
        GameObject train = templates[11] = Obstacle(prefabs, "Train", Collision_Test.CollideWith.TaTa_407, new Vector3(0f, 1.5f, 6f), new Vector3(2f, 3f, 12f));
        Obstacle(train, "Train_Jump", Collision_Test.CollideWith.Tata_407_Jump, new Vector3(0f, 3.5f, 6f), new Vector3(2f, 1f, 12f));
        Box(Obj("Side_Left", train), new Vector3(-1f, 1.5f, 6.5f), new Vector3(0.1f, 3f, 11f), false);
        Box(Obj("Side_Right", train), new Vector3(1f, 1.5f, 6.5f), new Vector3(0.1f, 3f, 11f), false);
        GameObject car = templates[12] = Obstacle(prefabs, "Car", Collision_Test.CollideWith.Car, new Vector3(0f, 0.75f, 2f), new Vector3(2f, 1.5f, 4f));
        car.AddComponent<AudioSource>();
        Add<CarHorn>(car, h => h.HornSound = Array.ConvertAll(new[] { "Horn_Left", "Horn_Middle", "Horn_Right" }, n => new AudioClip { name = n }));
        GameObject tunnel = templates[13] = Obstacle(prefabs, "Tunnel", Collision_Test.CollideWith.Tunnel, new Vector3(0f, 2.5f, 7.5f), new Vector3(2f, 5f, 15f));
        Obstacle(tunnel, "Tunnel_Stone", Collision_Test.CollideWith.Tunne_Stone, new Vector3(0f, 2.5f, 1f), new Vector3(2f, 5f, 2f)); // the mouth

        GameObject controller = Obj("GameController");
        controller.AddComponent<GameAttribute>();
        controller.AddComponent<GameController>();
        Building[] buildings = new Building[8];
        for (int i = 0; i < buildings.Length; i++)
        {
            buildings[i] = Obj("Building_" + (i + 1)).AddComponent<Building>();
        }
        Add<PatternSystem>(controller, p => { p.templates = templates; p.buildings = buildings; });
    }

    static GameObject Obstacle(GameObject parent, string name, Collision_Test.CollideWith kind, Vector3 center, Vector3 size)
    {
        GameObject go = Box(Obj(name, parent, "Ground"), center, size, true);
        go.AddComponent<Collision_Test>().col_with = kind;
        return go;
    }

    static GameObject Box(GameObject go, Vector3 center, Vector3 size, bool trigger)
    {
        BoxCollider box = go.AddComponent<BoxCollider>();
        box.center = center;
        box.size = size;
        box.isTrigger = trigger;
        return go;
    }
}
