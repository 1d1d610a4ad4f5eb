/*
 * Resets the game before each test and gives the tests short ways to reach it. The constructor
 * sets every GameData field to a new instance of its type, clears saved prefs, tilt and microphone
 * input, sets time scale to 1, then calls Play.Start so each test begins at the splash scene. Load
 * saves the lives, requests the scene and runs two frames. The properties find the player, its
 * body and the first UI and SFX managers found.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

// The game keeps static state, so tests run one at a time, each from a fresh start
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Game
{
    protected Game()
    {
        foreach (var field in typeof(GameData).GetFields())
        {
            field.SetValue(null, Activator.CreateInstance(field.FieldType));
        }
        PlayerPrefs.DeleteAll();
        Input.acceleration = new Vector3(0, 0, 0);
        Microphone.SetInput(null, 0);
        Time.timeScale = 1;
        Play.Start();
    }

    // Loads a scene with the lives saved for it, and runs its first frame
    protected static void Load(string scene, int lives = 3)
    {
        PlayerPrefs.SetInt("player_life", lives);
        SceneManager.LoadScene(scene);
        // Two frames of 0.02: the first ends by loading the pending scene, the second is that
        // scene's first frame.
        Play.Do("wait 0.04");
    }

    protected static string Scene => SceneManager.GetActiveScene().name;
    protected static GameObject Player => GameObject.FindWithTag("Player");
    protected static Rigidbody2D Body => Player.GetComponent<Rigidbody2D>();
    protected static UIManager UI => Object.FindObjectsOfType<UIManager>()[0];
    protected static SFXManager Sfx => Object.FindObjectsOfType<SFXManager>()[0];
    protected static int Blobs => UI.blob_health.Count(blob => blob.activeSelf);

    protected static int[] SignStates()
    {
        return Object.FindObjectsOfType<HintManager>().Select(sign => sign.GetComponent<Animator>().GetInteger("State")).ToArray();
    }

    protected static float[] Layers()
    {
        return new Component[] { Object.FindObjectsOfType<BGL0Parallax>()[0], Object.FindObjectsOfType<BGL1Parallax>()[0], Object.FindObjectsOfType<BGL2Parallax>()[0], Object.FindObjectsOfType<BGL3Parallax>()[0] }
            .Select(layer => layer.transform.position.x).ToArray();
    }
}
