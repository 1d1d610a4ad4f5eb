/*
 * Plays each job of the game through Play.Do, the same commands the host reads, and checks the
 * game's state afterwards. Each test starts fresh from the Game constructor at the splash scene,
 * and most load a level with a chosen number of lives first. Since every command runs at least one
 * 0.02-second frame, timing checks bracket a moment with one wait just before it and one just
 * after.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// One test for each job of the game, played through the start's scenes
public class JobTests : Game
{
    [Fact]
    public void SplashLoadsMainMenuAfterFourSeconds()
    {
        // Start ran one frame and this wait 195 more, 3.92 seconds, so the switch hasn't come; 10
        // more frames reach 4.12.
        Play.Do("wait 3.9");
        Assert.Equal("splash", Scene);
        Play.Do("wait 0.2");
        Assert.Equal("mainmenu", Scene);
    }

    [Fact]
    public void MenuBackgroundScrollsWithTime()
    {
        Load("mainmenu");
        Play.Do("wait 1");
        var background = Object.FindObjectsOfType<MenuBGMove>()[0];
        var offset = background.GetComponent<Renderer>().material.mainTextureOffset;
        Assert.Equal(0, offset.x);
        Assert.Equal(Time.time * background.speed, offset.y);
    }

    [Fact]
    public void StartButtonFadesThenLoadsTutorial()
    {
        Load("mainmenu");
        Play.Do("tap StartGame");
        // The tap's frame already shows the fade; the menu still stands at 0.92 seconds, and the
        // tutorial is loaded by 1.12.
        Assert.True(Object.FindObjectsOfType<MenuUIManager>()[0].fadeEffectPanel.activeSelf);
        Play.Do("wait 0.9");
        Assert.Equal("mainmenu", Scene);
        Play.Do("wait 0.2");
        Assert.Equal("tutorial", Scene);
    }

    [Fact]
    public void TiltRunsAndDebugButtonsPush()
    {
        Load("c1l1_egypt");
        Play.Do("tilt 0.2");
        // Run speed is tilt times 13, 2.6 here, while tilt 0.9 would give 11.7 but is held at 6.5.
        Assert.Equal(0.2f * 13f, Body.velocity.x);
        Play.Do("tilt 0.9");
        Assert.Equal(6.5f, Body.velocity.x);
        Play.Do("tilt 0");
        float x = Player.transform.position.x;
        Play.Do("tap MoveLeftDebug");
        // With tilt 0 the debug push moves the player 25 × 0.02 = 0.5 left, and the right push
        // brings it back, compared to 4 decimals.
        Assert.Equal(x - 25 * 0.02f, Player.transform.position.x, 4);
        Play.Do("tap MoveRightDebug");
        Assert.Equal(x, Player.transform.position.x, 4);
    }

    [Fact]
    public void JumpButtonJumpsFromGround()
    {
        Load("c1l1_egypt");
        Play.Do("touch Ground");
        Play.Do("tap PlayerJump");
        Assert.Equal(9, Body.velocity.y);
        Assert.Equal(1, Sfx.player_jump.playCount);
    }

    [Fact]
    public void LoudSoundNear11kHzJumpsAndSilenceDoesNothing()
    {
        Load("c1l1_egypt");
        var info = Player.GetComponent<MicListener>().info;
        Play.Do("wait 0.1");
        Assert.Equal(0, Body.velocity.y);
        Assert.Null(info.text);
        // One second of a sine at 11025 Hz, a quarter of the 44100 rate, at amplitude 0.5,
        // refilling any clip already recording.
        Microphone.SetInput(Enumerable.Range(0, 44100).Select(i => 0.5f * (float)Math.Sin(2 * Math.PI * 11025 * i / 44100 + 0.3)).ToArray(), 44100);
        Play.Do("wait 0.02");
        // One frame after the sound, the player jumps with velocity 3, and the info text shows a
        // reading.
        Assert.Equal(3, Body.velocity.y);
        Assert.StartsWith("S: ", info.text);
    }

    [Fact]
    public void ObstaclesCostLifeKnockBackAndTintRed()
    {
        Load("c1l1_egypt", 3);
        float x = Player.transform.position.x;
        Play.Do("hit Obs_SpikeyStone");
        Assert.Equal(2, GameData.player_life);
        Assert.Equal(1, Sfx.player_hit.playCount);
        // The frame after the hit moves the player 0.08 left, 4 units over one 0.02-second frame.
        Assert.Equal(x - 4 * 0.02f, Player.transform.position.x, 4);
        Assert.Equal(4, Body.velocity.y);
        Play.Do("wait 0.5");
        // The red tint still holds 0.52 seconds after the hit and is gone by 0.62.
        Assert.Equal(new Color(255, 0, 0), Player.GetComponent<SpriteRenderer>().color);
        Play.Do("wait 0.1");
        Assert.Equal(new Color(255, 255, 255), Player.GetComponent<SpriteRenderer>().color);
        Play.Do("hit Obs_Steams");
        Assert.Equal(1, GameData.player_life);
        Assert.Equal(10, Body.velocity.y);
    }

    [Fact]
    public void HealthPickupAddsLifeAndDisappears()
    {
        Load("c1l1_egypt", 2);
        Play.Do("touch Pup_Health");
        Assert.Equal(3, GameData.player_life);
        Assert.Equal(1, Sfx.player_health_pickup.playCount);
        Assert.Null(GameObject.FindWithTag("Pup_Health"));
    }

    [Fact]
    public void HealthBarShowsOneBlobPerLife()
    {
        Load("c1l1_egypt", 7);
        Assert.Equal(7, Blobs);
        Play.Do("hit Obs_Steams");
        Assert.Equal(6, Blobs);
    }

    [Fact]
    public void HintSignShowsLevelTextWhileInside()
    {
        Load("c1l2_egypt");
        Play.Do("touch C1L2_Sign_3");
        Assert.True(UI.panel_hint_1.activeSelf);
        Assert.Equal("Underground water sources called Aquifers supply most oasis.", UI.hint_text.text);
        Assert.Equal(1, Sfx.world_hint.playCount);
        // While inside, every sign's animator State stays 0; after leaving it becomes 1 on every
        // sign, and the panel stays open.
        Assert.All(SignStates(), state => Assert.Equal(0, state));
        Play.Do("leave C1L2_Sign_3");
        Assert.False(GameData.c1l2_hint_3);
        Assert.All(SignStates(), state => Assert.Equal(1, state));
        Assert.True(UI.panel_hint_1.activeSelf);
    }

    [Fact]
    public void TotemAsksAndCorrectAnswerLoadsNextLevel()
    {
        Load("c1l1_egypt", 3);
        Play.Do("touch EndLevel_Totem");
        Assert.Equal(RigidbodyConstraints2D.FreezeAll, Body.constraints);
        Assert.True(UI.panel_end_question.activeSelf);
        Play.Do("tap CorrectAnswer");
        Assert.True(UI.fadeout.activeSelf);
        // The correct answer saves the current lives, so the next level starts with them.
        Assert.Equal(3, PlayerPrefs.GetInt("player_life"));
        Play.Do("wait 2.9");
        Assert.Equal("c1l1_egypt", Scene);
        Play.Do("wait 0.2");
        Assert.Equal("c1l2_egypt", Scene);
    }

    [Fact]
    public void LevelStartsWithLivesOfLastCorrectAnswer()
    {
        Load("c1l1_egypt", 4);
        Play.Do("hit Obs_SpikeyStone");
        Play.Do("touch EndLevel_Totem");
        Play.Do("tap CorrectAnswer");
        Play.Do("wait 3.2");
        Assert.Equal("c1l2_egypt", Scene);
        // The saved count is the one at the answer, 3 after the hit, not the 4 the level began
        // with.
        Assert.Equal(3, GameData.player_life);
    }

    [Fact]
    public void DeathScreenOnLastLifeOrFall()
    {
        Load("c1l1_egypt", 1);
        Play.Do("hit Obs_SpikeyStone");
        // Two more frames after the hit pass before the death screen is checked, by which time the
        // body is frozen.
        Play.Do("wait 0.04");
        Assert.Equal(RigidbodyConstraints2D.FreezeAll, Body.constraints);
        Assert.True(UI.death_screen.activeSelf);
        Load("c1l1_egypt", 3);
        Play.Do("touch Level_Death");
        Assert.True(UI.death_screen.activeSelf);
    }

    [Fact]
    public void PauseStopsTimeAndUnpauseStartsIt()
    {
        Load("c1l1_egypt");
        Play.Do("tap PauseGame");
        Assert.True(UI.pause_screen.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Play.Do("tap UnpauseGame");
        Assert.False(UI.pause_screen.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void RetryReloadsLevelAndQuitLoadsMenu()
    {
        Load("c1l2_egypt");
        Play.Do("touch Pup_Health");
        // Retry reloads within the tap's own frame, so the used pickup is back at once.
        Play.Do("tap RetryLevel");
        Assert.Equal("c1l2_egypt", Scene);
        Assert.NotNull(GameObject.FindWithTag("Pup_Health"));
        Play.Do("tap QuitToMenu");
        Assert.Equal("mainmenu", Scene);
    }

    [Fact]
    public void CameraKeepsItsOffsetFromPlayer()
    {
        Load("c1l1_egypt");
        var camera = Object.FindObjectsOfType<CameraController>()[0].transform;
        Play.Do("tilt 0.5");
        Play.Do("wait 1");
        // Checking that the player moved first keeps the offset check from passing by standing
        // still.
        Assert.NotEqual(-5, Player.transform.position.x);
        Assert.Equal(5, camera.position.x - Player.transform.position.x, 4);
    }

    [Fact]
    public void BackgroundLayersMoveAgainstTiltAtTheirRates()
    {
        Load("c1l1_egypt");
        Play.Do("tilt 0.35");
        // After one frame at tilt 0.35 each layer stands at -(0.35 / rate): about -0.001, -0.0014,
        // -0.0023 and -0.007.
        Assert.Equal(new[] { 350f, 250f, 150f, 50f }.Select(rate => -(0.35f / rate)), Layers());
    }
}
