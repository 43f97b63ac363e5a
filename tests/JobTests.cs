// One test a job of the game, played through the example's scenes and the stand-in's frames,
// then the rules that the jobs rest on. The stand-in is static, so tests run one at a time.
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    /// <summary>
    /// Host.Start resets the static engine, prefs included, so every test opens at a freshly built
    /// menu whatever ran before.
    /// </summary>
    static void Play(params string[] commands)
    {
        Host.Start();
        Then(commands);
    }

    static void Then(params string[] commands)
    {
        // Command returns null for a known command and a message for an unknown one, or for a name
        // Find cannot see, so a typo in a test fails here.
        foreach (var command in commands) Assert.Null(Host.Command(command));
    }

    /// <summary>
    /// Clicking Reset first sets every best time to 600, which a win needs before it records one
    /// (see the Rules tests); wait 1 outlasts the button's delayed load of 0.5 to 0.6 s.
    /// </summary>
    static string[] Enter(int level) => new[] { "click Reset", "click Level" + level, "wait 1" };

    static GameObject Find(string name) => GameObject.Find(name);
    static T Get<T>(string name) => Find(name).GetComponent<T>();
    static Vector3 At(string name) => Find(name).transform.position;
    static int Scene => SceneManager.GetActiveScene().buildIndex;
    static string Label(int slot) => Get<Text>("Time" + slot).text;

    [Fact]
    public void HorizontalAxisPushesThePlayerSideways()
    {
        Play(Enter(1));
        Then("axis -1", "wait 1");
        Assert.True(At("Player").x < -0.5f);
        // The player has had 51 frames with axis -1: one for the axis command and Math.Round(1 /
        // 0.02) = 50 for wait 1. The expected -5 × 0.02 × 51 = -5.1 is that many equal pushes.
        Assert.Equal(-5 * Engine.Step * 51, Get<Rigidbody>("Player").velocity.x, 3);
    }

    [Fact]
    public void SpaceAndPadZeroFlipGravityWithSoundAndIndicators()
    {
        Play(Enter(1));
        Then("press Space");
        // Vector3 == tolerates only a squared error below 1e-10, so the flipped value must be 9.81
        // and not, say, 9.8.
        Assert.Equal(new Vector3(0, 9.81f, 0), Physics.gravity);
        Assert.NotNull(Find("Up"));
        Assert.Null(Find("Down"));
        Then("press Joystick1Button0");
        Assert.Equal(new Vector3(0, -9.81f, 0), Physics.gravity);
        Assert.Null(Find("Up"));
        Assert.Equal(2, Get<AudioSource>("Gravity").played);
    }

    [Fact]
    public void SidewaysGravityStartsAtMinusXAndFlipsWithX()
    {
        Play(Enter(3));
        // Level 3 uses ±9.8 on x rather than the engine's launch value of -9.81 on y, so its
        // scripts set gravity themselves.
        Assert.Equal(new Vector3(-9.8f, 0, 0), Physics.gravity);
        Then("press X");
        Assert.Equal(new Vector3(9.8f, 0, 0), Physics.gravity);
        Then("press X");
        Assert.Equal(new Vector3(-9.8f, 0, 0), Physics.gravity);
    }

    [Fact]
    public void LayerShiftMovesDepthWithASoundEachWayAndTheMaterialFollows()
    {
        Play(Enter(1));
        var sound = Get<AudioSource>("Player");
        Then("press Z");
        // The first shift, by Z, moves the player from -4 to -1, and the second, by pad button 2,
        // moves it back; the sound name and the material follow each shift.
        Assert.Equal(-1, At("Player").z);
        Assert.Equal("front", sound.lastPlayed.name);
        Assert.Equal("back", Get<Renderer>("Player").material.name);
        Then("press Joystick1Button2");
        Assert.Equal(-4, At("Player").z);
        Assert.Equal("back", sound.lastPlayed.name);
        Assert.Equal("front", Get<Renderer>("Player").material.name);
    }

    [Fact]
    public void OnePickupOpensTheExitAtOnce()
    {
        Play(Enter(1));
        Then("touch Player Exit");
        // The exit's collider is still off, so Engine.Touch drops this touch and the level is not
        // won.
        Assert.False(Get<timer>("Timer").win);
        Then("touch Player Pickup1");
        Assert.Null(Find("Pickup1"));
        Assert.True(Get<Collider>("Exit").enabled);
        Assert.Equal(1, Get<AudioSource>("Player").played);
    }

    [Fact]
    public void PickupsGrowTheEffectAndOpenTheExitGreenAtTheTotal()
    {
        Play(Enter(4));
        var effect = Get<ParticleSystem>("Exit");
        Then("touch Player Pickup1", "touch Player Pickup2");
        Assert.False(Get<Collider>("Exit").enabled);
        Assert.Equal(2, effect.played);
        // Two of three pickups give a size multiplier of 1/3, checked to five decimals; the exit
        // opens only at the third.
        Assert.Equal(1f / 3, effect.size.curveMultiplier, 5);
        Then("touch Player Pickup3");
        Assert.True(Get<Collider>("Exit").enabled);
        Assert.Equal(1, effect.startColor.g);
        Assert.Equal(0, effect.startColor.r);
    }

    [Fact]
    public void PickupsEndLayerShiftingAndPinTheMarkers()
    {
        Play(Enter(2));
        // With one pickup taken, layer shifting still works and Z moves the player to -1. After
        // the second, teleportTwo is off, and a further Z leaves the player at -1 instead of
        // returning it to -4.
        Then("touch Player Pickup1", "press Z");
        Assert.Equal(-1, At("Player").z);
        Then("touch Player Pickup2", "press Z");
        Assert.Equal(-1, At("Player").z);
        Assert.False(Get<teleportTwo>("Player").enabled);
        Assert.Equal(new Vector3(9, 1, -4), At("Front"));
        Assert.Equal(new Vector3(9, 1, -1), At("Back"));
        // Level 2 has three pickups and only two were taken, so the exit stays shut.
        Assert.False(Get<Collider>("Exit").enabled);
    }

    [Fact]
    public void TheExitWinsFreezesControlsAndLoadsTheNextLevel()
    {
        Play(Enter(1));
        Then("press Space", "axis 1", "wait 0.2", "touch Player Pickup1", "touch Player Exit");
        Assert.True(Get<timer>("Timer").win);
        Assert.Equal(Vector3.zero, Get<Rigidbody>("Player").velocity);
        Assert.False(Get<CharacterMovement>("Player").enabled);
        Assert.False(Get<GravitySwitch>("Gravity").enabled);
        Assert.False(Get<teleportTwo>("Player").enabled);
        Assert.Equal(1, Get<ParticleSystem>("Exit").played);
        Assert.Equal(1, Get<AudioSource>("Exit").played);
        // The next level loads between 3.9 and 4.1 s after the win: wait 3.9 is 195 frames and
        // still shows scene 1, while 10 more frames show scene 2.
        Then("wait 3.9");
        Assert.Equal(1, Scene);
        Then("wait 0.2");
        Assert.Equal(2, Scene);
        Assert.Equal("Scene6", SceneManager.GetActiveScene().name);
        // The new level's gravity is -9.8, not the launch value of -9.81, so it was set during the
        // change of level.
        Assert.Equal(new Vector3(0, -9.8f, 0), Physics.gravity);
    }

    [Fact]
    public void TheLastExitLoadsTheEndScene()
    {
        Play(Enter(10));
        Then("touch Player Pickup1", "touch Player Pickup2", "touch Player Pickup3", "touch Player Exit", "wait 4");
        Assert.Equal(11, Scene);
        Assert.Equal("End", SceneManager.GetActiveScene().name);
        // Level 10 writes slot 9: a level's best time is stored under its number minus one, as
        // level 1 uses High Score0.
        Assert.InRange(PlayerPrefs.GetFloat("High Score9"), 0.1f, 1);
    }

    [Fact]
    public void CountdownShowsTheLastSecondsBigThenTryAgainAndReloads()
    {
        Play(Enter(1));
        // 89.58 s are left: 90 minus the 0.42 s of level time that entering the level leaves on
        // the clock.
        Assert.Equal("1:29.58", Get<Text>("Timer").text);
        Assert.Null(Find("BigTimer"));
        Then("wait 85");
        // After 85 more seconds, 90 − 85.42 = 4.58 s remain; the count has moved to BigTimer, and
        // the small text and its box are off.
        Assert.Equal("4.58", Get<Text>("BigTimer").text);
        Assert.False(Get<Text>("Timer").enabled);
        Assert.False(Get<Image>("Timer").enabled);
        Then("wait 4.6");
        Assert.Equal("Try again!", Get<Text>("BigTimer").text);
        Assert.Equal("death", Get<AudioSource>("Timer").lastPlayed.name);
        // Two seconds later the level has been rebuilt, with gravity back at -9.8, BigTimer hidden
        // again and a fresh countdown.
        Then("press Space", "wait 2");
        Assert.Equal(new Vector3(0, -9.8f, 0), Physics.gravity);
        Assert.Null(Find("BigTimer"));
        Assert.StartsWith("1:29.", Get<Text>("Timer").text);
    }

    [Fact]
    public void TheLevelTimeBecomesTheBestTimeOnAWin()
    {
        Play(Enter(1));
        Then("wait 1", "touch Player Pickup1", "touch Player Exit");
        float score = PlayerPrefs.GetFloat("Score0");
        // 1.42 s, the same level time the mover test sees after Enter and wait 1; a first win
        // under Reset's 600 becomes the best time.
        Assert.Equal(1.42f, score, 3);
        Assert.Equal(score, PlayerPrefs.GetFloat("High Score0"));
        Then("wait 1");
        Assert.Equal(score, PlayerPrefs.GetFloat("Score0"));
        // Slot 1 keeps Reset's 600 after the next level loads, and also after level 3 is won,
        // since level 3 writes slot 2.
        Assert.Equal(600, PlayerPrefs.GetFloat("High Score1"));
        Then("wait 4", "press Escape", "click Level3", "wait 1");
        Then("touch Player Pickup1", "touch Player Pickup2", "touch Player Pickup3", "touch Player Exit");
        Assert.Equal(600, PlayerPrefs.GetFloat("High Score1"));
    }

    [Fact]
    public void HoleKillsAndReloadsAndRemovesDummies()
    {
        Play(Enter(1));
        Then("touch Dummy Hole");
        Assert.Null(Find("Dummy"));
        // Gravity is flipped first, so the check after the reload shows that it was reset.
        Then("press Space", "touch Player Hole");
        Assert.Null(Find("Player"));
        // The hole's sound played once per touch, once for the Dummy and once for the Player.
        Assert.Equal(2, Get<AudioSource>("Hole").played);
        Then("wait 2");
        Assert.NotNull(Find("Player"));
        Assert.NotNull(Find("Dummy"));
        Assert.Equal(new Vector3(0, -9.8f, 0), Physics.gravity);
    }

    [Fact]
    public void SpikeAndKillerRemoveThePlayer()
    {
        Play(Enter(1));
        Then("touch Player Spike");
        Assert.Null(Find("Player"));
        Play(Enter(1));
        Then("touch Player Killer");
        Assert.Null(Find("Player"));
        // Still scene 1: the killer removes the player without a reload by the end of the touch's
        // frame.
        Assert.Equal(1, Scene);
    }

    [Fact]
    public void TheWallGoesTwoSecondsAfterATouchAndDummiesGoAtAPortal()
    {
        Play(Enter(1));
        // The wall is still there 96 frames after the touch (the touch's own frame plus 95) and
        // gone by 101, about 2 s.
        Then("touch Player Wall", "wait 1.9");
        Assert.NotNull(Find("Wall"));
        Then("wait 0.1");
        Assert.Null(Find("Wall"));
        Then("touch Dummy Portal");
        Assert.Null(Find("Dummy"));
    }

    [Fact]
    public void RAndPadFourAndFiveRestartTheLevel()
    {
        foreach (var key in new[] { "R", "Joystick1Button4", "Joystick1Button5" })
        {
            Play(Enter(1));
            // The player is moved right and gravity is flipped before the key; afterwards x is 0
            // and gravity -9.8 again, still in scene 1.
            Then("axis 1", "press Space", "wait 1", "axis 0", "press " + key);
            Assert.Equal(0, At("Player").x);
            Assert.Equal(new Vector3(0, -9.8f, 0), Physics.gravity);
            Assert.Equal(1, Scene);
        }
    }

    [Fact]
    public void EscapeReturnsToTheMenuAndSavedShowsUntilOK()
    {
        Play(Enter(1));
        Then("press Space", "press Escape");
        Assert.Equal(0, Scene);
        Assert.Equal(new Vector3(0, -9.8f, 0), Physics.gravity);
        Assert.True(Get<Canvas>("Saved").enabled);
        // Saved hides between 0.9 and 1.1 s after OK.
        Then("click OK", "wait 0.9");
        Assert.True(Get<Canvas>("Saved").enabled);
        Then("wait 0.2");
        Assert.False(Get<Canvas>("Saved").enabled);
        Then("click Level1", "wait 1", "press Joystick1Button7");
        Assert.Equal(0, Scene);
    }

    [Fact]
    public void PlatformsRotatorsDummiesAndMagnetsMove()
    {
        Play(Enter(4));
        // Platform and Lift have both moved from -3 to about -2.16 along their paths by the time
        // Enter returns.
        Assert.Equal(-2.16f, At("Platform").x, 2);
        Assert.Equal(-2.16f, At("Lift").y, 2);
        Then("wait 1");
        Assert.InRange(At("Platform").x, -1.8f, -1.7f);
        Assert.InRange(At("Lift").y, -1.8f, -1.7f);
        // Lift moves on world y only, since its 90° turn about z maps its own x onto y.
        Assert.Equal(8, At("Lift").x, 3);
        // 1.42 s of level time have passed; Pickup2's cubeRotator fields, 15 and 45, give its x
        // and z angles, and Pickup1's Rotator turns 45° a second about z.
        Assert.Equal(45 * 1.42f, Find("Pickup1").transform.eulerAngles.z, 2);
        Assert.Equal(15 * 1.42f, Find("Pickup2").transform.eulerAngles.x, 2);
        Assert.Equal(45 * 1.42f, Find("Pickup2").transform.eulerAngles.z, 2);
        Assert.Equal(-6 + 2 * 1.42f, At("Dummy").x, 3);
        // Iron, built at (10, 0), has risen towards Magnet at (10, 5) without moving sideways.
        Assert.True(At("Iron").y > 0.5f && At("Iron").x == 10);
    }

    [Fact]
    public void CameraKeepsItsOffsetAndFacesThePlayerAndTheLabelNeverTurns()
    {
        Play(Enter(1));
        Find("Label").transform.Rotate(new Vector3(0, 0, 30));
        Then("axis 1", "wait 1");
        // The camera moves in FixedUpdate, before this frame's motion.
        var before = At("Player") - Get<Rigidbody>("Player").velocity * Engine.Step;
        Assert.Equal(before + new Vector3(0, 1, -10), At("Camera"));
        Assert.Equal(new Vector3(0, 0, 0), Find("Label").transform.eulerAngles);
        var facing = Find("Camera").transform.eulerAngles;
        // The camera sits 1 above and 10 behind the player, so facing the player tilts it down by
        // about atan(1 / 10) ≈ 5.7°.
        Assert.InRange(facing.x, 5, 6);
    }

    [Fact]
    public void LevelButtonsLoadAfterADelayWithGravityResetPlayAndQuit()
    {
        // Level6's button loads build index 6, whose name is Names[6], "Scene 9"; the load comes
        // between 0.5 and 0.6 s after the click.
        Play("click Level6", "wait 0.5");
        Assert.Equal(0, Scene);
        Then("wait 0.1");
        Assert.Equal(6, Scene);
        Assert.Equal("Scene 9", SceneManager.GetActiveScene().name);
        Assert.Equal(new Vector3(0, -9.8f, 0), Physics.gravity);
        // Play's load lands within the click's own frame, and Command then runs one more frame
        // because the new scene's time is still zero.
        Play("click Play");
        Assert.Equal(1, Scene);
        Play("click Quit");
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void BestTimeLabelsOnStartAndOnClick()
    {
        Play();
        // No best time is stored yet, so slot 1 reads 0; after Reset, 600 s shows as 10 minutes.
        Assert.Equal("Completed in: 0:0.00", Label(1));
        Then("click Reset", "click Times");
        Assert.Equal("Completed in: 10:0.00", Label(10));
        Then("click Level1", "wait 1", "touch Player Pickup1", "wait 72", "touch Player Exit", "press Escape");
        // As in the other timing tests, the recorded time is the seconds waited plus 0.42, here
        // 72.42 s shown as minutes and seconds.
        Assert.Equal("Completed in: 1:12.42", Label(1));
    }

    [Fact]
    public void ResetSetsEveryBestTimeTo600AndDropsScores()
    {
        Play(Enter(1));
        Then("touch Player Pickup1", "touch Player Exit", "press Escape", "click Reset");
        for (int i = 0; i < 10; i++) Assert.Equal(600, PlayerPrefs.GetFloat("High Score" + i));
        Assert.Equal(0, PlayerPrefs.GetFloat("Score0"));
    }

    [Fact]
    public void LocksHideOnThePreviousBestTimeOrOnU()
    {
        Play(Enter(1));
        Then("touch Player Pickup1", "touch Player Exit", "press Escape");
        // Level2 unlocks because slot 0 now holds a real best time; Level3 stays locked, since
        // level 2 was never won.
        Assert.False(Get<Image>("Level2").enabled);
        Assert.True(Get<Image>("Level3").enabled);
        Then("press U");
        // U unlocks all nine locked buttons, Level2 to Level10.
        Assert.All(Enumerable.Range(2, 9), i => Assert.False(Get<Image>("Level" + i).enabled));
    }

    [Fact]
    public void PadNavigationStartsOnLevel1()
    {
        Play();
        Assert.Same(Find("Level1"), Get<EventSystem>("EventSystem").firstSelectedGameObject);
    }

    [Fact]
    public void KeptObjectsStayOneCopyAcrossLoads()
    {
        Play(Enter(1));
        // Find only sees active objects; the instances are kept so that the last line can check
        // that the same objects, not new copies, survive.
        var kept = new[] { "Music", "Respawn", "Keeper", "Saved" }.Select(Find).ToArray();
        Assert.DoesNotContain(null, kept);
        Then("press Escape", "click Level2", "wait 1", "press Escape");
        foreach (var tag in new[] { "Music", "Respawn", "Keeper", "Portal" })
            Assert.Single(GameObject.FindGameObjectsWithTag(tag));
        Assert.Equal(kept, new[] { "Music", "Respawn", "Keeper", "Saved" }.Select(Find));
    }

    [Fact]
    public void Rules_OnlyALowerPositiveScoreReplacesABestTime()
    {
        Play("click Level1", "wait 1", "touch Player Pickup1", "touch Player Exit");
        Assert.True(PlayerPrefs.GetFloat("Score0") > 0);
        // Without Reset the best time starts at 0, and a win does not replace it.
        Assert.Equal(0, PlayerPrefs.GetFloat("High Score0"));
        Play(Enter(1));
        Then("touch Player Pickup1", "touch Player Exit", "press Escape");
        float best = PlayerPrefs.GetFloat("High Score0");
        Then("click Level1", "wait 1", "wait 3", "touch Player Pickup1", "touch Player Exit");
        // A run three seconds slower gives a higher score, and the best time stays as it was.
        Assert.True(PlayerPrefs.GetFloat("Score0") > best);
        Assert.Equal(best, PlayerPrefs.GetFloat("High Score0"));
    }

    [Fact]
    public void Rules_ALockStaysWhileThePreviousBestIsZeroOr600()
    {
        Play();
        // Level2's lock shows both with no prefs at all (a best time of 0) and right after Reset
        // (a best time of 600).
        Assert.True(Get<Image>("Level2").enabled);
        Play("click Reset");
        Assert.True(Get<Image>("Level2").enabled);
    }
}
