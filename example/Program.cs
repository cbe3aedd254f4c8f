// The host's part, which the Unity engine plays on a device: it starts the game at "Menu", runs the
// frames, feeds taps and contacts from standard input, one command a line, and prints what the game shows.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Host
{
    public static void Main ()
    {
        // Number already parses with the invariant culture; this also makes the numbers that Show
        // and Print interpolate use a dot, whatever the machine's locale.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // Load looks the name up in the table that Register fills, so Register must come first.
        Scenes.Register();
        Engine.Load("Menu");
        Run(Console.In);
    }

    public static void Run (TextReader input)
    {
        for (string line; (line = input.ReadLine()) != null; )
        {
            // Empty entries are dropped, so a blank or all-space line has no words and falls to
            // the empty case, which does nothing.
            string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // A bad line is reported and reading goes on: an unknown command or an unparsable
            // number gives FormatException, a missing argument IndexOutOfRangeException, and an
            // unmatched name or a missing Collider ArgumentException; other kinds of exception end
            // Run.
            try
            {
                switch (word.Length == 0 ? "" : word[0])
                {
                    case "": break;
                    case "tap":
                        // Frame clears Input.touches at its end, so a tap is one lifted touch that
                        // only one frame's scripts see.
                        Input.touches = new[] { new Touch { position = new Vector2(Number(word[1]), Number(word[2])), phase = TouchPhase.Ended } };
                        Engine.Frame();
                        break;
                    // Hit and leave run no frame: the messages reach the scripts at once. With no
                    // Player in the scene, as in the menu, the line is skipped.
                    case "hit": Contact(Named("Player"), Named(word[1]), false); break;
                    case "leave": Contact(Named("Player"), Named(word[1]), true); break;
                    // At the fixed 1/60 s step, wait 0.5 runs 30 frames and wait 3.1 runs 186;
                    // zero or a negative number runs none.
                    case "wait": for (int frames = (int)Math.Round(Number(word[1]) * 60); frames > 0; frames--) Engine.Frame(); break;
                    case "show": Show(); break;
                    default: throw new FormatException();
                }
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
            {
                Console.WriteLine("skipped: " + line);
            }
        }
    }

    static float Number (string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

    /// <summary>
    /// Matches by prefix and takes the first match in the order objects joined the scene.
    /// </summary>
    static GameObject Named (string name) { return Engine.live.Find(g => g.name.StartsWith(name)) ?? throw new ArgumentException(name); }

    static Collider ColliderOf (GameObject g) { return (Collider)g.GetComponent(typeof(Collider)) ?? throw new ArgumentException(g.name); }

    // As the physics engine reports a contact: where either collider is a trigger both objects get
    // OnTriggerEnter (OnTriggerExit on leaving) with the other's Collider, else both get OnCollisionStay.
    public static void Contact (GameObject a, GameObject b, bool leaving)
    {
        Collider ca = ColliderOf(a), cb = ColliderOf(b);
        // Leaving always sends OnTriggerExit, even between two solid colliders.
        if (leaving || ca.isTrigger || cb.isTrigger)
        {
            a.SendMessage(leaving ? "OnTriggerExit" : "OnTriggerEnter", cb);
            b.SendMessage(leaving ? "OnTriggerExit" : "OnTriggerEnter", ca);
        }
        else
        {
            a.SendMessage("OnCollisionStay", new Collision { gameObject = b });
            b.SendMessage("OnCollisionStay", new Collision { gameObject = a });
        }
    }

    /// <summary>
    /// Relies on the tagged save object that every scene builds; the player line appears only where
    /// a Player-tagged object is live.
    /// </summary>
    static void Show ()
    {
        var save = (SaveObject)GameObject.FindGameObjectWithTag("saveObject").GetComponent(typeof(SaveObject));
        Console.WriteLine($"scene {Application.loadedLevelName} at {Screen.width}x{Screen.height}, whereAreWe {save.whereAreWe}, currentCoins {save.currentCoins}");
        var player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            var movement = (PlayerMovement)player.GetComponent(typeof(PlayerMovement));
            var turning = (TurningPoint)player.GetComponent(typeof(TurningPoint));
            Console.WriteLine($"player alive {movement.isPlayerAlive}, speed {movement.runningSpeed}, heading {movement.currentRotation}, leftBumper {movement.leftBumper}, "
                + $"turn queued left {turning.left} right {turning.right}, waitForDieMenu {movement.waitForDieMenu:0.##}, path blocks {movement.currentPathBlocks}");
        }
        // Lists only what the last frame drew, since each frame clears GUI.drawn before its OnGUI
        // pass.
        foreach (var drawn in GUI.drawn) Console.WriteLine($"{drawn.what} at {drawn.rect.x}, {drawn.rect.y} alpha {drawn.alpha:0.##}");
        foreach (var root in Engine.live.Where(g => g.transform.parent == null).ToList()) Print(root, "");
    }

    // An object's local position, heading and pitch, then its children that carry a script.
    static void Print (GameObject g, string indent)
    {
        // Heading and pitch come from where the local rotation turns +z, so they are relative to
        // the parent: Euler(0, -90, 0) turns it to (-1, 0, 0), heading -90; Euler(30, 0, 0) gives
        // y = -0.5, pitch 30. The format's third section prints 0 instead of -0.
        Vector3 p = g.transform.localPosition, forward = g.transform.localRotation * new Vector3(0, 0, 1);
        var sound = (AudioSource)g.GetComponent(typeof(AudioSource));
        Console.WriteLine($"{indent}{g.name} ({p.x:0.##}, {p.y:0.##}, {p.z:0.##}) heading {Math.Atan2(forward.x, forward.z) * 180 / Math.PI:0.#;-0.#;0} pitch {-Math.Asin(forward.y) * 180 / Math.PI:0.#;-0.#;0}"
            + (sound != null && sound.isPlaying ? " playing" : ""));
        // Children with no script, such as a road's EmptyPlace, are skipped along with everything
        // below them.
        foreach (var child in Engine.live.Where(c => c.transform.parent == g.transform && c.GetComponent(typeof(MonoBehaviour)) != null).ToList()) Print(child, indent + "  ");
    }
}
