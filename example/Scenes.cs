// The scenes that the engine would load from scene files, built in code from blank placeholders: the
// names, tags, fields and prefabs that the scripts look up or instantiate, with a designer's tunables.
using System;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// The keys are the names passed to Application.LoadLevel, so the game scene is registered as
    /// Main.
    /// </summary>
    public static void Register ()
    {
        Engine.scenes["Menu"] = Menu;
        Engine.scenes["Main"] = Game;
        Engine.scenes["Shop"] = Shop;
    }

    // What every scene holds: "Buttons", the save object and the scene's marker script.
    static void Begin<T> (string scene) where T : Component, new()
    {
        Console.WriteLine("scene " + scene);
        // Buttons stays empty here; the tests expect the die menu and its buttons to end up under
        // it, found by name.
        new GameObject("Buttons");
        new GameObject("SaveObject") { tag = "saveObject" }.AddComponent<SaveObject>();
        // The marker object is named after its script type, for example WeAreInTheShop, which a
        // test looks up by name.
        new GameObject(typeof(T).Name).AddComponent<T>();
    }

    // A 160x80 button whose lower left corner lies at screen pixel x, y.
    static T Button<T> (string name, float x, float y) where T : Component, new()
    {
        var button = new GameObject(name);
        // HitTest covers x to x + 160 and y to y + 80, upper edges excluded. PlayButton at 240,
        // 220 takes taps with x 240 to 399 and y 220 to 299, so tap 320 260 hits it.
        button.AddComponent<GUITexture>().pixelInset = new Rect(x, y, 160, 80);
        return button.AddComponent<T>();
    }

    static GameObject Thing (string name, float x, float z, bool trigger)
    {
        var thing = new GameObject(name);
        thing.transform.localPosition = new Vector3(x, 1, z);
        // The engine has no physics pass, so positions cause no contacts; only the host's hit and
        // leave commands do. A trigger gets OnTriggerEnter and OnTriggerExit from them, a solid
        // collider OnCollisionStay.
        thing.AddComponent<Collider>().isTrigger = trigger;
        return thing;
    }

    static void Menu ()
    {
        Begin<WeAreInTheMenu>("Menu");
        Button<playButton>("PlayButton", 240, 220).gameObject.tag = "playButton";
        // The texture is named fade, so its draws show as texture fade, and the tests read the
        // alpha from that entry.
        new GameObject("Fade").AddComponent<fadeInScript>().fadeTexture = new Texture2D { name = "fade" };
        Button<GoToShop>("ShopButton", 240, 100).positioning = new Vector3(35, -20, 8);
        new GameObject("AdBanner").AddComponent<AdmobBanner>();
    }

    static void Shop ()
    {
        Begin<WeAreInTheShop>("Shop");
        // This uses the same rectangle as the menu's PlayButton, so the same tap point works in
        // both scenes.
        Button<goToMenuButton>("MenuButton", 240, 220).positioning = new Vector3(0, -20, 8);
    }

    static void Game ()
    {
        Begin<WeAreInTheGame>("Main");
        var player = Thing("Player", 0, 0, false);
        // The tag lets TurningPoint.Awake and Show find the player, and its name lets the host's
        // contacts find it.
        player.tag = "Player";
        var movement = player.AddComponent<PlayerMovement>();
        // PlayerMovement moves runningSpeed units a second, so one second of frames carries the
        // player from z 0 to about z 10.
        movement.runningSpeed = 10;
        movement.maxPathBlocks = 20;
        // The die menu comes once this has dropped below zero, about 2 s after death.
        movement.waitForDieMenu = 2;
        // DieMenu returns a template kept out of the scene, which PlayerMovement copies to the
        // player's place.
        movement.dieMenu = DieMenu();
        player.AddComponent<TurningPoint>().turnSound = player.AddComponent<AudioSource>();
        player.AddComponent<AutoTurner>();

        var model = new GameObject("Model");
        model.AddComponent<AnimationFollow>().player = player;

        var camera = new GameObject("Camera") { tag = "MainCamera" };
        camera.transform.localPosition = new Vector3(0, 4, -5);
        var zoom = camera.AddComponent<CameraZoom>();
        zoom.objectToFollow = player;
        zoom.objectToFollowInPov = model;
        zoom.nonPovPosition = new Vector3(0, 3, -6);
        zoom.camPovPosition = new Vector3(0, 1.6f, 0.3f);
        zoom.overtime = 0.3f;
        zoom.timer = 1;
        zoom.timeForCamToGoUpAfterDead = 1;
        zoom.gameSound = camera.AddComponent<AudioSource>();
        var score = camera.AddComponent<Score>();
        score.scoreSize = new Vector2(200, 30);
        score.scorePos = new Vector2(10, 10);
        score.coinDisplayPosition = new Vector2(10, 40);
        score.tableScorePos = new Vector2(400, 150);
        score.tableHScorePos = new Vector2(400, 200);
        score.coinTableDisplayPosition = new Vector2(400, 250);
        score.textX = new Vector3(200, 200, 200);
        score.textY = new Vector3(250, 150, 200);
        // The button covers x 480 to 639 and y 400 to 479, the top right corner of the 640x480
        // screen.
        Button<PovOff>("PovButton", 480, 400).gameObject.tag = "povOff";

        var coin = new GameObject("Coin");
        var coins = coin.AddComponent<Coins>();
        coins.coinToGo = new Vector2(-2.5f, 1.8f);
        coins.coinSize = new Vector2(0.2f, 0.2f);
        coins.coinTime = 0.3f;
        coins.coinPickUpSound = coin.AddComponent<AudioSource>();
        coin.AddComponent<Collider>().isTrigger = true;
        // The first piece stays in the scene; the other three become templates and are taken out
        // below.
        PathCreation first = Road("Road", 0, coin), straight = Road("Road", 0, coin), left = Road("RoadLeft", -90, coin), right = Road("RoadRight", 90, coin);
        foreach (var road in new[] { first, straight, left, right })
        {
            // Every slot except the left and right ones names the straight piece. Instantiate
            // points references into the copied hierarchy at the copies, so a copy of the straight
            // piece has these slots naming itself.
            road.iRoad = road.iRoad2 = road.iRoad3 = road.iRoad4 = road.lBroken = road.rBroken = road.tRoad = straight.gameObject;
            road.lRoad = left.gameObject;
            road.rRoad = right.gameObject;
        }
        // These are taken out before Load's Awake pass, so the templates never wake, update or get
        // found; only their copies join the scene.
        foreach (var prefab in new[] { coin, straight.gameObject, left.gameObject, right.gameObject }) Engine.TakeOut(prefab);

        // Obstacle is solid, so a hit gives OnCollisionStay; LeftBumper and TurnTrigger are
        // triggers, and TurnTrigger carries the autoTurning tag.
        Thing("Obstacle", 0, 60, false).AddComponent<ObstacleDetection>();
        Thing("LeftBumper", -2, 20, true).AddComponent<LeftBumper>();
        Thing("TurnTrigger", 0, 40, true).tag = "autoTurning";
    }

    // A road piece 10 long, its emptyPlace at the far end turned by turn degrees, and a coin spawner.
    static PathCreation Road (string name, float turn, GameObject coin)
    {
        var road = new GameObject(name).AddComponent<PathCreation>();
        road.emptyPlace = new GameObject("EmptyPlace");
        // The parent is set first and the local values after it, so the end point lies 10 ahead
        // along the road's own +z.
        road.emptyPlace.transform.parent = road.transform;
        road.emptyPlace.transform.localPosition = new Vector3(0, 0, 10);
        // A turn of -90 makes the next piece head toward -x, and a turn of 90 toward +x.
        road.emptyPlace.transform.localRotation = Quaternion.Euler(0, turn, 0);
        var spawn = new GameObject("CoinSpawn").AddComponent<CoinSpawn>();
        spawn.coin = coin;
        spawn.transform.parent = road.transform;
        spawn.transform.localPosition = new Vector3(0, 1, 5);
        return road;
    }

    static GameObject DieMenu ()
    {
        var menu = new GameObject("DieMenu").AddComponent<dieMenu>();
        // Restart covers x 120 to 279, and the menu button x 360 to 519, both at y 150 to 229.
        var restart = Button<restartLevel>("RestartButton", 120, 150);
        restart.positioning = new Vector3(-35, -20, 8);
        var toMenu = Button<goToMenuButton>("MenuButton", 360, 150);
        toMenu.positioning = new Vector3(35, -20, 8);
        // The button templates are not children of the menu, so a copy of the menu still refers to
        // these templates rather than to copies.
        menu.restartButton = Engine.TakeOut(restart.gameObject);
        menu.menuButton = Engine.TakeOut(toMenu.gameObject);
        return Engine.TakeOut(menu.gameObject);
    }
}
