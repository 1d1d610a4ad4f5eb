/*
 * Checks the branches the jobs rest on: when a jump is refused, which hint text a level and sign
 * pick, what a wrong answer costs, which scene each correct answer leads to, how lives start and
 * when the background layers stand still. Each test starts fresh from the Game constructor and
 * drives the game with Play.Do.
 */
using UnityEngine;
using Xunit;

// The branches that the jobs rest on
public class RuleTests : Game
{
    [Fact]
    public void JumpIsRefusedInTheAir()
    {
        Load("c1l1_egypt");
        // A jump before any ground touch, and another after touching and leaving the ground, both
        // leave the player's velocity and the jump sound untouched.
        Play.Do("tap PlayerJump");
        Play.Do("touch Ground");
        Play.Do("leave Ground");
        Play.Do("tap PlayerJump");
        Assert.Equal(0, Body.velocity.y);
        Assert.Equal(0, Sfx.player_jump.playCount);
    }

    [Fact]
    public void HintTextIsChosenByLevelAndSignAndClearedOnLeaving()
    {
        Load("tutorial");
        Play.Do("touch TUT_Sign_1");
        Assert.Equal("Oppah's homeworld is at E-OO1!", UI.hint_text.text);
        Load("c1l1_egypt");
        Play.Do("touch C1L1_Sign_1");
        Assert.Equal("The Great Pyramid, also known as the Pyramid of Khufu is Egypt's oldest and biggest pyramid.", UI.hint_text.text);
        Play.Do("leave C1L1_Sign_1");
        Play.Do("touch C1L1_Sign_4");
        Assert.Equal("Khufu (aka Cheops) enslaved his people to build his pyramid.", UI.hint_text.text);
        Load("c1l3_egypt");
        Play.Do("touch C1L3_Sign_7");
        Assert.Equal("Hapi is the god of Nile and is believed to be responsible for the annual floodings of the great river.", UI.hint_text.text);
    }

    [Fact]
    public void WrongAnswerCostsLifeAndFreesPlayer()
    {
        Load("c1l2_egypt", 3);
        Play.Do("touch EndLevel_Totem");
        Play.Do("tap WrongAnswer");
        Assert.Equal(2, GameData.player_life);
        Assert.Equal(1, Sfx.player_hit.playCount);
        Assert.False(UI.panel_end_question.activeSelf);
        Assert.Equal(RigidbodyConstraints2D.None, Body.constraints);
        // After the 3.2 seconds a correct answer needs to load the next scene, the level is still
        // the same.
        Play.Do("wait 3.2");
        Assert.Equal("c1l2_egypt", Scene);
    }

    [Theory]
    [InlineData("tutorial", "c1l1_egypt")]
    [InlineData("c1l2_egypt", "c1l3_egypt")]
    [InlineData("c1l3_egypt", "mainmenu")]
    public void CorrectAnswerLoadsTheNextSceneOfTheBuild(string level, string next)
    {
        Load(level);
        Play.Do("touch EndLevel_Totem");
        Assert.True(UI.panel_end_question.activeSelf);
        Play.Do("tap CorrectAnswer");
        // The tap's frame and this wait make 3.12 seconds, just past the load.
        Play.Do("wait 3.1");
        Assert.Equal(next, Scene);
    }

    [Fact]
    public void TutorialStartsWithOneLifeAndUnsavedLivesAreOne()
    {
        Load("tutorial", 5);
        // Five saved lives give one in the tutorial, and zero saved gives one in a level.
        Assert.Equal(1, GameData.player_life);
        Load("c1l1_egypt", 0);
        Assert.Equal(1, GameData.player_life);
    }

    [Fact]
    public void BackgroundLayersStandStillWhilePausedOrAsked()
    {
        Load("c1l3_egypt");
        Play.Do("tilt 0.5");
        // Layers are read after one tilted frame, then again after five paused frames and after
        // five frames of the question.
        var layers = Layers();
        Play.Do("tap PauseGame");
        Play.Do("wait 0.1");
        Assert.Equal(layers, Layers());
        Play.Do("tap UnpauseGame");
        layers = Layers();
        Play.Do("touch EndLevel_Totem");
        Play.Do("wait 0.1");
        Assert.Equal(layers, Layers());
    }
}
