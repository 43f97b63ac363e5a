// The host's part: the build list. Each builder makes a scene's objects, gives them the components
// that their scripts look up and sets the fields that the scripts read, as the Inspector would.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Holds the build list and the click table that Host.Command's click looks up; the table outlives
/// scene loads, and only the menu builder clears and refills it.
/// </summary>
public static class Scenes
{
    /// <summary>TimeKeeper's scene names put level slot i at build index i + 1.</summary>
    public static readonly string[] Names =
    {
        "Menu", "Shift_Scene_03_V1", "Scene6", "Scene 4", "Shift_Scene_04_V1", "Scene7", "Scene 9",
        "Shift_Scene_9.5_V1", "Shift_Scene_10_V2", "Scene 11_02", "scene8", "End",
    };

    /// <summary>The menu buttons' handlers, as their onClick is wired in the Inspector.</summary>
    public static readonly Dictionary<GameObject, Action> Clicks = new();

    /// <summary>
    /// Each builder runs anew on every load of its index, so a reload rebuilds the whole scene from
    /// nothing; AddScene replaces by index, so calling Register again after Engine.Reset gives the
    /// same list.
    /// </summary>
    public static void Register()
    {
        Engine.AddScene(0, Names[0], Menu);
        for (int i = 1; i <= 10; i++)
        {
            // A copy of the loop variable: C# shares one i across a for loop's iterations, so
            // without it every level lambda would see i = 11 when it runs and build Level(11).
            int level = i;
            Engine.AddScene(i, Names[i], () => Level(level));
        }
        // The end scene holds a single object, Back, carrying levelMenu.
        Engine.AddScene(11, Names[11], () => Make("Back").AddComponent<levelMenu>());
    }

    /// <summary>
    /// The GameObject constructor registers the object with the engine at once, so later lines in
    /// the same builder can find it by name.
    /// </summary>
    static GameObject Make(string name, float x = 0, float y = 0, float z = 0, string tag = "Untagged")
    {
        var made = new GameObject(name) { tag = tag };
        made.transform.position = new Vector3(x, y, z);
        return made;
    }

    /// <summary>
    /// Adds a plain, enabled Collider; isTrigger decides whether Engine.Touch sends OnTriggerEnter
    /// or OnCollisionEnter to both objects' scripts.
    /// </summary>
    static Collider Solid(GameObject owner, bool trigger = false)
    {
        var collider = owner.AddComponent<Collider>();
        collider.isTrigger = trigger;
        return collider;
    }

    static void Menu()
    {
        // The menu is rebuilt on each return to it, so the previous menu's entries are dropped
        // before the new buttons are added.
        Clicks.Clear();
        // One distinct loader script per button, in button order; each entry adds its script to
        // the button and returns that script's button_click as the handler.
        Func<GameObject, Action>[] loaders =
        {
            b => b.AddComponent<LevelLoader1>().button_click, b => b.AddComponent<LevelLoader2>().button_click,
            b => b.AddComponent<LevelLoader3>().button_click, b => b.AddComponent<LevelLoader4>().button_click,
            b => b.AddComponent<LevelLoader5>().button_click, b => b.AddComponent<LevelLoader6>().button_click,
            b => b.AddComponent<LevelLoader7>().button_click, b => b.AddComponent<LevelLoader8>().button_click,
            b => b.AddComponent<LevelLoader9>().button_click, b => b.AddComponent<LevelLoader10>().button_click,
        };
        var labels = new Text[10];
        // Button i + 1 sits at x = i with its time label one unit below, e.g. i = 2 makes Level3
        // at (2, 0, 0) and Time3 at (2, -1, 0).
        for (int i = 0; i < 10; i++)
        {
            var button = Make("Level" + (i + 1), x: i);
            Clicks[button] = loaders[i](button);
            // Level1 gets no lock; from Level2 on, UnlockLevel gets LevelIndex i, one less than
            // the button's number, and the button's own Image as its lock icon.
            if (i > 0)
            {
                var unlock = button.AddComponent<UnlockLevel>();
                unlock.LevelIndex = i;
                unlock.lockIcon = button.AddComponent<Image>();
            }
            labels[i] = Make("Time" + (i + 1), x: i, y: -1).AddComponent<Text>();
        }
        var play = Make("Play", y: 2);
        Clicks[play] = play.AddComponent<NextScene>().button_click;
        var reset = Make("Reset", 1, 2);
        Clicks[reset] = reset.AddComponent<runOnce>().onClick;
        var quit = Make("Quit", 2, 2);
        Clicks[quit] = quit.AddComponent<Quit>().quit;
        // showTime and the Keeper's GetTime are handed the same ten labels, so both write to what
        // Time1 to Time10 show.
        var times = Make("Times", 3, 2).AddComponent<showTime>();
        times.timerText = labels;
        Clicks[times.gameObject] = times.show;
        Make("Keeper", tag: "Keeper").AddComponent<GetTime>().timerText = labels;
        var events = Make("EventSystem");
        // Level1 was made in the loop above and is active, so Find returns it here.
        var pad = events.AddComponent<controllerDontDelete>();
        pad.fix = events.AddComponent<EventSystem>();
        pad.level1 = GameObject.Find("Level1");
        // Music, Respawn, Keeper and Saved are made again on every menu load; the tests expect
        // just one copy of each to survive across loads.
        var music = Make("Music", tag: "Music");
        music.AddComponent<AudioSource>();
        music.AddComponent<dontDestroy>();
        Make("Respawn", tag: "Respawn").AddComponent<dummydontdelet>();
        var saved = Make("Saved", tag: "Portal");
        var canvas = saved.AddComponent<Canvas>();
        // Saved's Canvas starts switched off; the tests find it on after a return from a level and
        // off again about a second after OK.
        canvas.enabled = false;
        saved.AddComponent<saveText>().Canvasorg = canvas;
        // The first Saved stays and later copies destroy themselves, so OK acts on the live one.
        Clicks[Make("OK", 4, 2)] = () => GameObject.FindGameObjectsWithTag("Portal")[0].GetComponent<saveText>().onClick();
    }

    /// <summary>
    /// Every level has the same layout; n only chooses the exit script (lastLevel for 10), the
    /// number of pickups and the pickup-counting script, and adds Sideways on level 3.
    /// </summary>
    static void Level(int n)
    {
        // The player starts at depth z = -4, the same depth as the pickups, Dummy and Portal.
        var player = Make("Player", z: -4, tag: "Player");
        player.AddComponent<Rigidbody>();
        player.AddComponent<AudioSource>();
        player.AddComponent<Renderer>();
        Solid(player);
        var move = player.AddComponent<CharacterMovement>();
        var shift = player.AddComponent<teleportTwo>();
        shift.frontSound = new AudioClip("front");
        shift.backSound = new AudioClip("back");
        var color = player.AddComponent<currentColor>();
        color.frontMaterial = new Material("front");
        color.backMaterial = new Material("back");

        var gravity = Make("Gravity", y: 3);
        gravity.AddComponent<AudioSource>();
        var flip = gravity.AddComponent<GravitySwitch>();
        // Up starts inactive and Down active; the gravity tests expect GravitySwitch to swap them
        // on each flip.
        flip.up = Make("Up", y: 4);
        flip.up.SetActive(false);
        flip.down = Make("Down", y: 2);
        Make("Camera", 0, 1, -10).AddComponent<CameraScroll>().target = player;
        Make("Label", y: 1).AddComponent<FollowPlayer>();

        var clock = Make("Timer", y: 5);
        clock.AddComponent<AudioSource>();
        var countdown = clock.AddComponent<timer>();
        countdown.timerText = clock.AddComponent<Text>();
        countdown.box = clock.AddComponent<Image>();
        var big = Make("BigTimer", y: 6);
        countdown.bigTimerText = big.AddComponent<Text>();
        // BigTimer is switched off after its Text is handed over, so Find cannot see it until the
        // countdown turns it on.
        big.SetActive(false);
        countdown.maxTime = 90;
        countdown.deathSound = new AudioClip("death");
        clock.AddComponent<TimeKeeper>().score = countdown;

        var exit = Make("Exit", x: 9);
        var door = Solid(exit);
        // This is the exit's only collider and it starts disabled, so Engine.Touch ignores touches
        // on Exit until the pickup-counting script enables it.
        door.enabled = false;
        var effect = exit.AddComponent<ParticleSystem>();
        exit.AddComponent<AudioSource>();
        // dynamic lets one set of field assignments serve either exit script by name; a field
        // missing on the chosen type throws at run time when the level is built.
        dynamic finish = n == 10 ? exit.AddComponent<lastLevel>() : exit.AddComponent<nextLevel>();
        finish.particles = new[] { effect };
        finish.player = player;
        finish.CM = move;
        finish.GS = flip;
        finish.TP = shift;
        finish.time = countdown;

        // Level 1 has one pickup and the others three; pickup i sits at x = 2i, depth -4, e.g.
        // Pickup3 at (6, 0, -4), and is a trigger, so touches send OnTriggerEnter.
        int pickups = n == 1 ? 1 : 3;
        for (int i = 1; i <= pickups; i++)
        {
            var pickup = Make("Pickup" + i, x: 2 * i, z: -4, tag: "Pick Up");
            Solid(pickup, trigger: true);
            // The first pickup spins with Rotator, the others with cubeRotator at 15, 30 and 45 on
            // x, y and z.
            if (i == 1) pickup.AddComponent<Rotator>();
            else
            {
                var spin = pickup.AddComponent<cubeRotator>();
                spin.x = 15;
                spin.y = 30;
                spin.z = 45;
            }
        }
        // Level 1 counts with onePickUp, level 2 with disableLayerShift and later levels with
        // playerPickUp; each gets the exit's collider and particle effect.
        dynamic counter = n == 1 ? player.AddComponent<onePickUp>() : n == 2 ? player.AddComponent<disableLayerShift>() : player.AddComponent<playerPickUp>();
        counter.win = door;
        counter.particle = effect;
        // onePickUp is given no total, so it need not have that field; the dynamic assignment
        // would throw on a type without it.
        if (n != 1) counter.total = pickups;
        if (n == 2)
        {
            // Only level 2's counter gets picks = 2 and an array holding the player's one
            // teleportTwo three times.
            counter.picks = 2;
            counter.tp = new[] { shift, shift, shift };
        }
        if (n == 3) Make("Sideways").AddComponent<horizontalShift>();

        // Every level gets the same hazards and movers at the same places.
        var hole = Make("Hole", 3, -3);
        hole.AddComponent<AudioSource>();
        Solid(hole);
        hole.AddComponent<HoleDeath>();
        var spikes = Make("Spike", 5, -3);
        Solid(spikes);
        spikes.AddComponent<spike>().player = player;
        var wall = Make("Wall", 7);
        Solid(wall);
        wall.AddComponent<disableWall>();
        var platform = Make("Platform", -3, -2);
        Solid(platform);
        platform.AddComponent<movingPlatform>();
        var lift = Make("Lift", 8, -3);
        // Turned 90° about z: a Translate along the object's own x becomes world y, since (1, 0,
        // 0) rotates to (cos 90°, sin 90°, 0) = (0, 1, 0); the tests see Lift move in y while x
        // stays 8.
        lift.transform.eulerAngles = new Vector3(0, 0, 90);
        Solid(lift);
        lift.AddComponent<platformUpDown>();
        var dummy = Make("Dummy", -6, 0, -4, "Dummy");
        Solid(dummy);
        dummy.AddComponent<dummyMove>();
        dummy.AddComponent<Destroy>();
        Solid(Make("Portal", -2, 0, -4, "Portal"));
        var killer = Make("Killer", 4, 2);
        Solid(killer);
        killer.AddComponent<DeathForDummy>();
        var magnet = Make("Magnet", 10, 5);
        var iron = Make("Iron", 10);
        iron.AddComponent<Rigidbody>();
        iron.AddComponent<MagneticPull>().magnet = magnet;

        // EndPoint gets the player's teleportTwo and the Front and Back markers, which start at
        // (8, 6) and (10, 6); the layer-shift test finds them moved to (9, 1) at depths -4 and -1.
        var end = Make("EndPoint", 9, 1).AddComponent<LayerEndPoint>();
        end.tp = shift;
        end.front = Make("Front", 8, 6);
        end.back = Make("Back", 10, 6);
        // Back also carries levelMenu, as does the end scene's only object.
        end.back.AddComponent<levelMenu>();
        Make("Restart", 1, 6).AddComponent<restart>();
    }
}
