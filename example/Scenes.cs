// The host's part: Oppah's six scenes built out of plain objects, as the scenes in the editor hold them.
// Art and sound are blank placeholders.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// The four parallax script types; each level gives each one its own object named after the
    /// type.
    /// </summary>
    static readonly Type[] layers = { typeof(BGL0Parallax), typeof(BGL1Parallax), typeof(BGL2Parallax), typeof(BGL3Parallax) };

    // The build's order, as the scripts read its indexes
    public static void Register()
    {
        // Each scene's place in this list is its build index, for example splash 0, tutorial 2 and
        // c1l3_egypt 5. Loading a scene clears all objects and then runs its action. The second
        // argument of Level is the number of signs, so c1l2_egypt gets C1L2_Sign_1 to C1L2_Sign_6.
        SceneManager.SetBuild(
            ("splash", () => new GameObject("SplashTimer").AddComponent<SplashTimer>()),
            ("mainmenu", MainMenu),
            ("tutorial", () => Level("TUT_Sign_", 1)),
            ("c1l1_egypt", () => Level("C1L1_Sign_", 4)),
            ("c1l2_egypt", () => Level("C1L2_Sign_", 6)),
            ("c1l3_egypt", () => Level("C1L3_Sign_", 7)));
    }

    static void MainMenu()
    {
        var background = new GameObject("Background");
        background.AddComponent<Renderer>();
        background.AddComponent<MenuBGMove>().speed = 0.1f;
        new GameObject("MenuUIManager").AddComponent<MenuUIManager>().fadeEffectPanel = Hidden("FadeEffectPanel");
    }

    static void Level(string signTag, int signs)
    {
        var sfx = new GameObject("SFXManager").AddComponent<SFXManager>();
        // Each public field of SFXManager gets its own AudioSource, so every such field must be
        // able to hold an AudioSource or SetValue throws.
        foreach (var field in typeof(SFXManager).GetFields())
        {
            var source = sfx.gameObject.AddComponent<AudioSource>();
            // 4410 samples at 44100 per second on one channel make each placeholder clip 0.1 s
            // long. The clip is named after the field.
            source.clip = AudioClip.Create(field.Name, 4410, 1, 44100, false);
            field.SetValue(sfx, source);
        }

        // The player starts 5 units left of the origin, and the camera sits 10 units back on z.
        var player = new GameObject("Oppah") { tag = "Player" };
        player.transform.position = new Vector3(-5, 0, 0);
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<SpriteRenderer>();
        player.AddComponent<PlayerController>().sfx = sfx;
        player.AddComponent<AudioSource>();
        player.AddComponent<MicListener>().info = new GameObject("MicInfo").AddComponent<Text>();

        var camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<CameraController>().player = player;

        foreach (var layer in layers)
        {
            new GameObject(layer.Name).AddComponent(layer);
        }

        // The screens, panels and fade are created inactive so they start hidden.
        var ui = new GameObject("UIManager").AddComponent<UIManager>();
        ui.sfx = sfx;
        ui.OppahPlayer = player;
        ui.death_screen = Hidden("DeathScreen");
        ui.pause_screen = Hidden("PauseScreen");
        ui.panel_hint_1 = Hidden("PanelHint");
        // The hint text sits on the hint panel itself, so it is hidden along with the panel.
        ui.hint_text = ui.panel_hint_1.AddComponent<Text>();
        ui.panel_end_question = Hidden("PanelEndQuestion");
        ui.end_question_text = ui.panel_end_question.AddComponent<Text>();
        ui.fadeout = Hidden("FadeOut");
        // There are 21 health blobs, indexes 0 to 20, and all of them start hidden.
        ui.blob_health = new GameObject[21];
        for (int i = 0; i < ui.blob_health.Length; i++)
        {
            ui.blob_health[i] = Hidden("blob_health_" + i);
        }

        foreach (var tag in new[] { "Ground", "Pup_Health", "EndLevel_Totem", "Level_Death" })
        {
            Trigger(tag);
        }
        // Trigger returns the new object, so these two obstacles get their scripts added straight
        // onto it.
        Trigger("Obs_SpikeyStone").AddComponent<Obstacle_SpikeyStone>();
        Trigger("Obs_Steams").AddComponent<Obstacle_Steams>();
        // The count starts at 1 and includes signs, so Level("C1L1_Sign_", 4) makes C1L1_Sign_1 to
        // C1L1_Sign_4.
        for (int i = 1; i <= signs; i++)
        {
            var sign = Trigger(signTag + i);
            sign.AddComponent<Animator>();
            sign.AddComponent<HintManager>();
        }
    }

    /// <summary>
    /// In the stub loop, an inactive object gets no Start or Update, and FindWithTag and
    /// FindObjectsOfType pass over it.
    /// </summary>
    static GameObject Hidden(string name)
    {
        var hidden = new GameObject(name);
        hidden.SetActive(false);
        return hidden;
    }

    static GameObject Trigger(string tag)
    {
        // Name and tag are the same string. When tags repeat, FindWithTag returns only the first
        // active object that has the tag.
        var trigger = new GameObject(tag) { tag = tag };
        trigger.AddComponent<Collider2D>();
        return trigger;
    }
}
