// The start's scenes: builds in code the objects that loading a scene made in Unity's editor would create, and sets
// the [SerializeField] fields as Unity's loader would. Build index 0 is the menu; 1 to 10 share one level layout.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

static class Scenes
{
    internal static void Build(int index)
    {
        if (index == 0)
        {
            Menu();
        }
        else
        {
            Level();
        }
    }

    static void Menu()
    {
        MainCamera(0);
        var manager = Make("GameManager");
        var menu1 = Make("Menu1");
        var menu2 = Make("Menu2");
        var gold1 = Make("GoldMenu1");
        var gold2 = Make("GoldMenu2");
        gold1.SetActive(false);
        gold2.SetActive(false);
        var levels = new GameObject[10];
        var game = Add<GameManager>(manager, "Menu1", menu1, "Menu2", menu2, "GoldMenu1", gold1, "GoldMenu2", gold2,
            "GoldA", Make("GoldA"), "kn_lvl", levels, "colorForKnopka", new Color(1, 0.84f, 0), "knopka", Sound("knopka"), "cepy", Sound("cepy"));
        Button("Play", menu1, game.OneToTwo);
        Button("Knopka", menu1, game.KnopkaPlay);
        Button("Exit", menu1, game.ExitGame);
        Button("Back", menu2, game.TwoToOne);
        Button("Chains", menu2, game.AudioCepi);
        for (int i = 0; i < 10; i++)
        {
            int level = i + 1;
            levels[i] = Button("Level" + level, menu2, () => game.Scen(level));
            Add<Image>(levels[i]);
        }
    }

    static void Level()
    {
        var camera = MainCamera(3.5f);
        var orientir = Make("orientir", 0, -3.53f, camera);
        Box("Ground", 20, -1, 60, 2, false).layer = 8;
        var playerCan = Make("Player_Can");
        var finishCan = Make("Finish_Can");
        Scens scens = null;
        scens = Add<Scens>(Button("Menu", finishCan, () => scens.Scen(0)));

        var player = Box("player", 0, 1, 1, 2, false, "Player");
        Add<Rigidbody2D>(player);
        Add<Player>(player, "player", player, "Camera", camera, "knopka", Sound("knopka"), "speed", 5f, "cameraXmax", 3f, "cameraYmax", 5f,
            "jump", 400f, "JumpAu", Sound("JumpAu"), "groundCheck", Make("groundCheck", 0, -1, player).transform,
            "whatIsGround", (LayerMask)(1 << 8), "radiusGrCh", 0.2f);
        Add<AnimationP>(player, "animator", Add<Animator>(player));
        var icons = new GameObject[16];
        Add<Inventory>(player, "prefabs", icons, "PredmatAu", Sound("PredmatAu"), "Finish_Can", finishCan, "Player_Can", playerCan,
            "Pobeda", Sound("Pobeda"), "PredmetUI", Sound("PredmetUI"), "orientir", orientir);

        var items = new GameObject[16];
        for (byte id = 1; id <= 4; id++)
        {
            Add<Predmet>(Box("Predmet" + id, 3 * id + 1, 1, 1, 1, true, "Predmet"), "id", id);
            icons[id - 1] = Prefab(Make("Icon" + id));
            Add<Prefabs>(icons[id - 1]);
            Add<SpriteRenderer>(icons[id - 1]);
            items[id - 1] = Prefab(Box("PredmetUI" + id, 0, 0, 1, 1, true, "PredmetUI"));
            Add<Predmet_UI>(items[id - 1], "id", id);
            Add<SpriteRenderer>(items[id - 1]);
        }
        Box("End", 20, 2, 1, 4, true, "End");
        Add<Case>(Box("EndOne", 26, 2, 1, 1, true, "EndOne"), "id", (byte)1);
        Add<Case>(Box("EndTwo", 30, 2, 1, 1, true, "EndTwo"), "id", (byte)2);
        var door = Box("door", 35, 3, 1, 10, false);
        Box("GoingMenu", 38, 2, 1, 4, true, "GoingMenu");
        Add<LevelEndCheck>(Make("LevelEndCheck"), "door", door, "Pusto", Make("Pusto"), "doorAudio", Sound("doorAudio"),
            "newColor", new Color(0, 1, 0), "prefab", items);
        var metka = Box("metka", 0, 0, 0.2f, 0.2f, true);
        Add<Metka>(metka, "obj_p", Make("obj_p"));
        Add<SetToMouse>(metka, "metka", metka);
    }

    static GameObject Make(string name, float x = 0, float y = 0, GameObject parent = null, string tag = "Untagged")
    {
        var made = new GameObject(name) { tag = tag };
        made.transform.parent = parent?.transform;
        made.transform.localPosition = new Vector3(x, y, 0);
        return made;
    }

    static T Add<T>(GameObject owner, params object[] fields) where T : Component, new()
    {
        var component = owner.AddComponent<T>();
        for (int i = 0; i < fields.Length; i += 2)
        {
            typeof(T).GetField((string)fields[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(component, fields[i + 1]);
        }
        return component;
    }

    static GameObject MainCamera(float y)
    {
        var camera = Make("Main Camera", tag: "MainCamera");
        camera.transform.localPosition = new Vector3(0, y, -10);
        Add<Camera>(camera);
        return camera;
    }

    static GameObject Box(string name, float x, float y, float width, float height, bool trigger, string tag = "Untagged")
    {
        var box = Make(name, x, y, null, tag);
        Add<BoxCollider2D>(box, "size", new Vector2(width, height), "isTrigger", trigger);
        return box;
    }

    static GameObject Button(string name, GameObject parent, Action click)
    {
        var button = Make(name, 0, 0, parent);
        Add<Button>(button, "onClick", click);
        return button;
    }

    static AudioSource Sound(string name) => Add<AudioSource>(Make(name));

    static GameObject Prefab(GameObject prefab)
    {
        Engine.objects.Remove(prefab);
        return prefab;
    }
}
