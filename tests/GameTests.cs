/*
 * Drives the example's scenes through Host.Run, Engine.Frame and Host.Contact and checks the state
 * the scripts leave behind. Each test loads a scene, which empties the live list. PlayerPrefs,
 * Input, GUI and the other static state carry over between tests in one process, so the tests run
 * one at a time, and stored totals are checked against values read earlier or against lower
 * bounds.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The game played through the example's scenes and the frame loop, as the host feeds it.
public class GameTests
{
    static void Start (string scene)
    {
        Scenes.Register();
        // A fixed seed makes the random choices the same on every run.
        UnityEngine.Random.InitState(1);
        Engine.Load(scene);
    }

    /// <summary>
    /// A semicolon followed by a space marks a line break, so one string can hold several host
    /// commands.
    /// </summary>
    static void Play (string lines) { Host.Run(new StringReader(lines.Replace("; ", "\n"))); }

    static T Find<T> (string tag) where T : Component { return (T)GameObject.FindGameObjectWithTag(tag).GetComponent(typeof(T)); }

    /// <summary>
    /// This needs the exact name, unlike the host's prefix match.
    /// </summary>
    static GameObject[] Named (string name) { return Engine.live.Where(g => g.name == name).ToArray(); }

    /// <summary>
    /// Single fails unless the last frame drew the fade exactly once.
    /// </summary>
    static float FadeAlpha () { return GUI.drawn.Single(d => d.what == "texture fade").alpha; }

    static bool Drawn (string what) { return GUI.drawn.Any(d => d.what == what); }

    /// <summary>
    /// Unlike the host's tap, this takes any phase; the touch lasts one frame.
    /// </summary>
    static void Touch (float x, float y, TouchPhase phase)
    {
        Input.touches = new[] { new Touch { position = new Vector2(x, y), phase = phase } };
        Engine.Frame();
    }

    [Fact]
    public void MenuPlayFadesInThenLoadsMain ()
    {
        Start("Menu");
        // The tap hits PlayButton. play is set after that frame's countdown check, so the 5 s
        // countdown starts on the next frame; 60 + 60 + 186 = 306 frames follow, a little over
        // 300, so Main has loaded by the end.
        Play("tap 320 260; wait 1");
        Assert.Equal("Menu", Find<SaveObject>("saveObject").whereAreWe);
        // An alpha of 0.2 after one second fits a fade speed of 0.2 a second.
        Assert.InRange(FadeAlpha(), 0.19f, 0.21f);
        Play("wait 1");
        Assert.InRange(FadeAlpha(), 0.39f, 0.41f);
        Play("wait 3.1");
        Assert.Equal("Main", Application.loadedLevelName);
    }

    [Fact]
    public void AdBannerHandsItsValuesToTheObserver ()
    {
        // The value is cleared first, so one left by an earlier test can't satisfy the check.
        AdBannerObserver.publisherId = null;
        Start("Menu");
        Play("wait 0.1");
        Assert.Equal(("YOUR_PUBLISHER_ID", "test_device_code_here", 60f), (AdBannerObserver.publisherId, AdBannerObserver.testDevice, AdBannerObserver.refreshRate));
    }

    [Fact]
    public void PlayerRunsAndPathIsLaidEndToEndUpToMax ()
    {
        Start("Main");
        Play("wait 1");
        var player = Find<PlayerMovement>("Player");
        Assert.InRange(player.transform.position.z, 9.9f, 10.1f);
        Assert.Equal(new Vector3(0, 0, player.transform.position.z), Named("Model")[0].transform.position);
        Assert.Equal("Game", Find<SaveObject>("saveObject").whereAreWe);
        var pieces = Engine.live.Select(g => (PathCreation)g.GetComponent(typeof(PathCreation))).Where(p => p != null).ToArray();
        Assert.Equal(player.maxPathBlocks, player.currentPathBlocks);
        // The count is the first piece plus the maxPathBlocks laid ones: 20 + 1 = 21.
        Assert.Equal(player.maxPathBlocks + 1, pieces.Length);
        foreach (var piece in pieces.Skip(1))
            Assert.Single(pieces, p => (p.emptyPlace.transform.position - piece.transform.position).Equals(new Vector3()) && p.emptyPlace.transform.rotation.Equals(piece.transform.rotation));
        Play("wait 1");
        Assert.Equal(pieces.Length, Engine.live.Count(g => g.GetComponent(typeof(PathCreation)) != null));
    }

    [Fact]
    public void QueuedTurnIsAppliedOnceAtAnAutoTurningTrigger ()
    {
        Start("Main");
        var turning = Find<TurningPoint>("Player");
        // x 100 is under half the 640 width, so a left turn is queued.
        Play("tap 100 100");
        Assert.True(turning.left && !turning.right);
        // Two hits make one turn: the heading is -90 rather than -180, and the queued flag is
        // cleared.
        Play("hit TurnTrigger; hit TurnTrigger");
        Assert.Equal(-90, turning.playerMovement.currentRotation);
        Assert.True(turning.turnSound.isPlaying && !turning.left);
        Vector3 before = turning.transform.position;
        Play("wait 1");
        // At heading -90 the player runs toward -x at 10 units a second, with no movement along z.
        Assert.InRange(turning.transform.position.x - before.x, -10.1f, -9.9f);
        Assert.InRange(turning.transform.position.z - before.z, -0.01f, 0.01f);
        // x 600 queues a right turn, and +90 brings the heading back to 0.
        Play("tap 600 100; hit TurnTrigger");
        Assert.Equal(0, turning.playerMovement.currentRotation);
    }

    [Fact]
    public void PickedCoinCountsGlidesUnderTheCameraAndGoes ()
    {
        Start("Main");
        Play("wait 0.1");
        int saved = Find<SaveObject>("saveObject").currentCoins;
        GameObject picked = Named("Coin")[0], untouched = Named("Coin")[1];
        Play("hit Coin; wait 0.5");
        Assert.Equal(1, Find<PlayerMovement>("Player").coinsThisRun);
        Assert.Equal(saved + 1, Find<SaveObject>("saveObject").currentCoins);
        Assert.Same(GameObject.FindGameObjectWithTag("MainCamera").transform, picked.transform.parent);
        Assert.InRange(picked.transform.localScale.x, 0.2f, 0.5f);
        Play("wait 0.6");
        Assert.DoesNotContain(picked, Engine.live);
        Play("wait 13.7");
        // The untouched coin must still be live 14.9 s after the load (894 frames) and gone by
        // 15.2 s (912 frames).
        Assert.Contains(untouched, Engine.live);
        Play("wait 0.3");
        Assert.DoesNotContain(untouched, Engine.live);
        // The total survives the reload because SaveObject writes it to PlayerPrefs each frame and
        // reads it back in Awake.
        Engine.Load("Main");
        Assert.Equal(saved + 1, Find<SaveObject>("saveObject").currentCoins);
    }

    [Fact]
    public void ObstacleEndsTheRunAndBumperFlagFollowsThePlayer ()
    {
        Start("Main");
        var player = Find<PlayerMovement>("Player");
        // LeftBumper is a trigger, so hit and leave send OnTriggerEnter and OnTriggerExit.
        Play("hit LeftBumper");
        Assert.True(player.leftBumper);
        Play("leave LeftBumper");
        Assert.False(player.leftBumper);
        Play("hit Obstacle");
        Assert.False(player.isPlayerAlive);
        Vector3 before = player.transform.position;
        Play("wait 1");
        Assert.Equal(before, player.transform.position);
    }

    [Fact]
    public void CameraFollowsSwitchesViewAndPitchesAfterDeath ()
    {
        Start("Main");
        var zoom = Find<CameraZoom>("MainCamera");
        Play("wait 2");
        Assert.Same(zoom.objectToFollow.transform, zoom.transform.parent);
        Assert.InRange((zoom.transform.localPosition - zoom.nonPovPosition).z, -0.01f, 0.01f);
        // 560, 440 lies on PovButton; being on the right half, the lifted touch also queues a
        // right turn in TurningPoint.
        Play("tap 560 440; wait 2");
        Assert.Same(zoom.objectToFollowInPov.transform, zoom.transform.parent);
        Assert.InRange((zoom.transform.localPosition - zoom.camPovPosition).z, -0.01f, 0.01f);
        Play("tap 560 440; hit Obstacle; wait 3");
        Assert.Same(zoom.objectToFollow.transform, zoom.transform.parent);
        Assert.InRange(zoom.xRotation, -90f, -80f);
        Assert.True(zoom.gameSound.isPlaying);
        Assert.Equal((640, 480), (Screen.width, Screen.height));
    }

    [Fact]
    public void ScoreCountsFramesAndEndTableComesAfterTheWait ()
    {
        Start("Main");
        var score = Find<Score>("MainCamera");
        Play("wait 1");
        Assert.Equal(60, score.currentScore);
        Assert.True(Drawn("label 60") && Drawn("label 0"));
        // The check is at least 60, since a higher value stored by an earlier test stays.
        Assert.True(PlayerPrefs.GetInt("HighScore") >= 60);
        Play("hit Obstacle; wait 1.9");
        Assert.False(Drawn("label Alltime highscore :"));
        // The end table is expected between 1.9 s and 2.1 s after death, in step with the die
        // menu's 2 s wait.
        Play("wait 0.2");
        Assert.True(Drawn("label 60") && Drawn("label Coins collected :") && Drawn("label Highscore run :") && Drawn("label Alltime highscore :"));
        int high = PlayerPrefs.GetInt("HighScore");
        Engine.Load("Main");
        Assert.Equal(high, Find<Score>("MainCamera").highScore);
    }

    [Fact]
    public void DieMenuComesOnceAndItsButtonsRestartOrGoToMenu ()
    {
        Start("Main");
        Play("hit Obstacle; wait 1.9");
        Assert.Empty(Named("DieMenu"));
        Play("wait 1");
        var buttons = GameObject.Find("Buttons").transform;
        Assert.All(new[] { "DieMenu", "RestartButton", "MenuButton" }, name => Assert.Same(buttons, Assert.Single(Named(name)).transform.parent));
        // 200, 190 lies on RestartButton.
        Play("tap 200 190; wait 0.5");
        Assert.Equal("Main", Application.loadedLevelName);
        Assert.True(Find<PlayerMovement>("Player").isPlayerAlive);
        // The score starts over: it reads 30 after the wait's 30 frames.
        Assert.Equal(30, Find<Score>("MainCamera").currentScore);
        // 440, 190 lies on the die menu's MenuButton, which covers x 360 to 519.
        Play("hit Obstacle; wait 3; tap 440 190");
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void ShopButtonLoadsShopAndItsMenuButtonLoadsMenu ()
    {
        Start("Menu");
        // 320, 140 lies on ShopButton, which covers y 100 to 179; the load happens at the end of
        // the tap's own frame.
        Play("tap 320 140");
        Assert.Equal("Shop", Application.loadedLevelName);
        Assert.Single(Named("WeAreInTheShop"));
        Play("tap 320 260");
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void TouchesThatDoNotLiftOrMissAButtonDoNothing ()
    {
        Start("Menu");
        // A touch that begins but does not lift does nothing. 10, 10 and 630, 470 miss both menu
        // buttons, and 6 s is more than the 5 s countdown would need.
        Touch(320, 260, TouchPhase.Began);
        Play("tap 10 10; tap 630 470; wait 6");
        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.False(Find<playButton>("playButton").play);
        Start("Main");
        // Neither PovOff nor TurningPoint reacts to a touch that has only begun.
        Touch(560, 440, TouchPhase.Began);
        Assert.False(Find<PovOff>("povOff").pov || Find<TurningPoint>("Player").left || Find<TurningPoint>("Player").right);
        Play("hit Obstacle; wait 3");
        Touch(200, 190, TouchPhase.Began);
        // 320, 400 misses both die menu buttons, so no restart happens.
        Play("tap 320 400");
        Assert.False(Find<PlayerMovement>("Player").isPlayerAlive);
    }

    [Fact]
    public void ContactsFromAnythingButThePlayerDoNothing ()
    {
        Start("Main");
        Play("wait 0.1");
        var rock = new GameObject("Rock");
        rock.AddComponent<Collider>();
        var coin = Named("Coin")[0];
        // The coin and the bumper are triggers and get OnTriggerEnter with the rock's collider,
        // and the obstacle gets OnCollisionStay; none of them may treat the rock as the player.
        foreach (var name in new[] { "Coin", "LeftBumper", "Obstacle" }) Host.Contact(rock, Named(name)[0], false);
        var player = Find<PlayerMovement>("Player");
        Assert.True(player.isPlayerAlive && !player.leftBumper && player.coinsThisRun == 0);
        Assert.Null(coin.transform.parent);
    }
}
