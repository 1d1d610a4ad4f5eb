/*
 * Drives the in-level UI by polling shared static flags in GameData every frame. Update redraws
 * the health row, shows the hint panel, the end-question panel and the death screen, then advances
 * a fade timer. Which level is running comes only from the active scene's build index, 2 through
 * 5, and each per-level branch reads that level's own flags. The button handlers feed back into
 * that loop: WrongAnswer costs a life and clears the level's question flag so the panel stays
 * hidden, while CorrectAnswer starts a three-second fade that FadeLoadLevel ends by loading the
 * next scene and calling ResetValues. PauseGame and UnpauseGame set Time.timeScale, which also
 * freezes that fade countdown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// One component holds every UI reference for a level. Panels are turned on by polling in Update
/// and turned off mainly by the button handlers, which are public so UI buttons can call them.
/// </summary>
public class UIManager : MonoBehaviour
{
    /// <summary>
    /// Only player_hit is used here, and it plays once for each wrong answer.
    /// </summary>
    public SFXManager sfx;

    /// <summary>
    /// ShowDeathScreen activates this panel, and nothing in this class deactivates it again.
    /// </summary>
    public GameObject death_screen;
    /// <summary>
    /// Shown by PauseGame and hidden by UnpauseGame, always together with a change to
    /// Time.timeScale.
    /// </summary>
    public GameObject pause_screen;
    /// <summary>
    /// This object must carry a Rigidbody2D, because both answer handlers fetch it and clear its
    /// constraints so the player falls.
    /// </summary>
    public GameObject OppahPlayer;
    /// <summary>
    /// UpdateHealth reads indices 0 to 20, so the array needs at least 21 elements. Element n-1
    /// stands for the nth life.
    /// </summary>
    public GameObject[] blob_health;
    /// <summary>
    /// A single panel serves every hint in every level. ShowHint only turns it on and ResetValues
    /// only turns it off, so a hint stays visible after its flag clears until the next reset.
    /// </summary>
    public GameObject panel_hint_1;
    /// <summary>
    /// ShowEndQuestion turns this on and WrongAnswer turns it off. CorrectAnswer leaves it showing
    /// while the fade runs.
    /// </summary>
    public GameObject panel_end_question;


    public Text end_question_text;
    /// <summary>
    /// While a hint flag is true, ShowHint overwrites this text every frame.
    /// </summary>
    public Text hint_text;
    /// <summary>
    /// CorrectAnswer activates this object at the same moment the countdown starts.
    /// </summary>
    public GameObject fadeout;

    /// <summary>
    /// Gates the countdown in FadeLoadLevel. CorrectAnswer sets it and ResetValues clears it.
    /// </summary>
    bool fadestart = false;
    /// <summary>
    /// Seconds left before the next scene loads. It starts at 3 and ResetValues puts it back to 3.
    /// </summary>
    float fadetime = 3f;

    private void Start()
    {
        // GameData fields are static and outlive scene loads, so the flags from the previous level
        // are cleared here before the first Update can read them.
        ResetValues();
    }

    private void Update()
    {

        // Update still runs while Time.timeScale is 0, so health, hints, questions and the death
        // screen keep reacting while paused. Only the fade countdown stops.
        UpdateHealth();
        ShowHint();
        ShowEndQuestion();
        ShowDeathScreen();

        //Fade to black and load next level
        FadeLoadLevel();
    }

    /// <summary>
    /// Counts fadetime down with scaled frame time once CorrectAnswer has started the fade, then
    /// loads the scene that follows the current build index and resets all state.
    /// </summary>
    void FadeLoadLevel()
    {
        // Nothing happens until CorrectAnswer sets the flag, so no fade runs while a question is
        // merely open.
        if (fadestart == true)
        {
            // The check is >= 0, so the load fires on the first frame that fadetime drops below
            // zero, not on the frame it reaches exactly zero.
            if (fadetime >= 0)
            {
                // Time.deltaTime is scaled by Time.timeScale, so the fade stalls while paused. At
                // 60 frames per second with a step of about 0.0167, the 3 seconds run out after
                // about 180 frames.
                fadetime = fadetime - Time.deltaTime;
            }
            else
            {
                // Each branch loads the scene that RetryLevel uses for the next build index. For
                // example, 2 loads c1l1_egypt, which RetryLevel reloads at index 3. Index 5 leaves
                // for the menu. Any other index loads nothing but still resets.
                if (SceneManager.GetActiveScene().buildIndex == 2)
                {
                    SceneManager.LoadScene("c1l1_egypt");
                }
                else if (SceneManager.GetActiveScene().buildIndex == 3)
                {
                    SceneManager.LoadScene("c1l2_egypt");
                }
                else if (SceneManager.GetActiveScene().buildIndex == 4)
                {
                    SceneManager.LoadScene("c1l3_egypt");
                }
                else if (SceneManager.GetActiveScene().buildIndex == 5)
                {
                    // The last level returns to the main menu instead of loading another level.
                    SceneManager.LoadScene("mainmenu");
                }

                // This runs after LoadScene because Unity performs the load at the end of the
                // frame, not immediately. Clearing fadestart here stops the else branch from
                // requesting the same load again on every later frame, and it clears the static
                // flags before the next scene reads them.
                ResetValues();
            }
        }
    }

    /// <summary>
    /// Returns the hint panel, the fade and the shared question and hint flags to their starting
    /// state. Start calls it for a fresh scene and FadeLoadLevel calls it right after requesting a
    /// scene change.
    /// </summary>
    void ResetValues()
    {
        // The panel is hidden here as well, because ShowHint never hides it.
        panel_hint_1.gameObject.SetActive(false);

        // Clearing this stops a value carried over from the previous scene from affecting whatever
        // reads it in the new one.
        GameData.player_inside_hint = false;

        // The end-question flags are cleared for every level at once, so no question panel reopens
        // after a load whatever scene comes next.
        GameData.tut_end_question = false;
        GameData.tut_hint_1 = false;

        // Of the per-level hint flags, only these four are cleared: the tutorial hint and the
        // first three c1l1 hints.
        GameData.c1l1_hint_1 = false;
        GameData.c1l1_hint_2 = false;
        GameData.c1l1_hint_3 = false;

        GameData.c1l1_end_question = false;
        GameData.c1l2_end_question = false;
        GameData.c1l3_end_question = false;

        // Resetting both timer fields lets a later CorrectAnswer run a full three-second fade
        // again.
        fadetime = 3f;
        fadestart = false;
    }

    void ShowDeathScreen()
    {
        // Works as a one-shot edge. The screen is shown once and the flag is set back to true at
        // once, so this branch runs once for each time player_alive goes false.
        if (GameData.player_alive == false)
        {
            death_screen.gameObject.SetActive(true);
            // The panel stays active after this, since the flag only controls when it is switched
            // on.
            GameData.player_alive = true;
        }
    }

    /// <summary>
    /// Picks the hint text for the current level from the first true flag in a fixed order. The
    /// chain is if/else, so lower-numbered hints win. For example, in build index 3 with
    /// c1l1_hint_1 and c1l1_hint_3 both true, only the first hint's text is shown. When no flag is
    /// true, the panel and text keep their last state.
    /// </summary>
    void ShowHint()
    {
        // Build index 2 has a single hint. Indices 3, 4 and 5 have four, six and seven hints.
        if (SceneManager.GetActiveScene().buildIndex == 2)
        {
            if (GameData.tut_hint_1 == true)
            {
                panel_hint_1.gameObject.SetActive(true);
                hint_text.text = "Oppah's homeworld is at E-OO1!";
            }
        }
        else if (SceneManager.GetActiveScene().buildIndex == 3)
        {
            // The panel is activated again on every frame the flag stays true. That costs nothing
            // once it is active and keeps it on even if something else hid it.
            if (GameData.c1l1_hint_1 == true)
            {
                panel_hint_1.gameObject.SetActive(true);
                hint_text.text = "The Great Pyramid, also known as the Pyramid of Khufu is Egypt's oldest and biggest pyramid.";
            }
            else if (GameData.c1l1_hint_2 == true)
            {
                panel_hint_1.gameObject.SetActive(true);
                hint_text.text = "The Great Pyramid is located at the center of the land mass of the earth.";
            }
            else if (GameData.c1l1_hint_3 == true)
            {
                panel_hint_1.gameObject.SetActive(true);
                hint_text.text = "The Great Pyramid was built by Pharaoh Khufu";
            }
            else if (GameData.c1l1_hint_4 == true)
            {
                panel_hint_1.gameObject.SetActive(true);
                hint_text.text = "Khufu (aka Cheops) enslaved his people to build his pyramid.";
            }
        }
        else if (SceneManager.GetActiveScene().buildIndex == 4)
        {
            // These c1l2 flags are not cleared by ResetValues, so their values carry into later
            // scenes until something else resets them.
            if (GameData.c1l2_hint_1 == true)
            {
                panel_hint_1.gameObject.SetActive(true);
                hint_text.text = "Alexander the great visited the Siwa Oasis to consult the Oracle of Amun in 331BC.";
            }
            else if (GameData.c1l2_hint_2 == true)
            {
                panel_hint_1.gameObject.SetActive(true);
                hint_text.text = "An oasis is an isolated place in the desert where there is vegetation.";
            }
            else if (GameData.c1l2_hint_3 == true)
            {
                panel_hint_1.gameObject.SetActive(true);
                hint_text.text = "Underground water sources called Aquifers supply most oasis.";
            }
            else if (GameData.c1l2_hint_4 == true)
            {
                panel_hint_1.gameObject.SetActive(true);
                hint_text.text = "Farafra is the least known Oasis. It is actually one of the most difficult Oasis to reach.";
            }
            else if (GameData.c1l2_hint_5 == true)
            {
                panel_hint_1.gameObject.SetActive(true);
                hint_text.text = "Fayuom originated from the hieroglyphic word Bayuom which means 'the sea'.";
            }
            else if (GameData.c1l2_hint_6 == true)
            {
                panel_hint_1.gameObject.SetActive(true);
                hint_text.text = "The White dessert consists of unique landscapes of wind eroded rock formations which is magical during sunrise or sunset.";
            }
        }
        else if (SceneManager.GetActiveScene().buildIndex == 5)
        {
            // The same priority rule applies here: the lowest true c1l3 flag decides which of the
            // seven texts appears.
            if (GameData.c1l3_hint_1 == true)
            {
                panel_hint_1.gameObject.SetActive(true);
                hint_text.text = "Both Egyptian men and women wore makeup.The Egyptians believed makeup had magical healing powers.";
            }
            else if (GameData.c1l3_hint_2 == true)
            {
                panel_hint_1.gameObject.SetActive(true);
                hint_text.text = "Cats were considered to be a sacred animal by the Ancient Egyptians";
            }
            else if (GameData.c1l3_hint_3 == true)
            {
                panel_hint_1.gameObject.SetActive(true);
                hint_text.text = "The first people to live on the banks of the Nile were hunters and fishermen, who settled there over 8,000 years ago.";
            }
            else if (GameData.c1l3_hint_4 == true)
            {
                panel_hint_1.gameObject.SetActive(true);
                hint_text.text = "130 pyramids have been discovered in Egypt.";
            }
            else if (GameData.c1l3_hint_5 == true)
            {
                panel_hint_1.gameObject.SetActive(true);
                hint_text.text = "Ra was one of the most important gods of Ancient Egyptians.";
            }
            else if (GameData.c1l3_hint_6 == true)
            {
                panel_hint_1.gameObject.SetActive(true);
                hint_text.text = "Sobek was the protector of the Eyptian people. Live crocodiles were kept in pools at temple to honour him.";
            }
            else if (GameData.c1l3_hint_7 == true)
            {
                panel_hint_1.gameObject.SetActive(true);
                hint_text.text = "Hapi is the god of Nile and is believed to be responsible for the annual floodings of the great river.";
            }
        }
    }

    /// <summary>
    /// Opens the shared question panel when the current level's end-question flag is true. It never
    /// closes the panel, so the flag must be cleared before hiding it, or the next frame reopens
    /// it.
    /// </summary>
    public void ShowEndQuestion()
    {
        // Each build index reads only its own flag, so a question flag left set for another level
        // has no effect here.
        if (SceneManager.GetActiveScene().buildIndex == 2)
        {
            //Show Tutorial End Game Question Board
            if (GameData.tut_end_question == true)
            {
                // The panel is re-activated every frame while the flag holds, which is why
                // WrongAnswer clears the flag and not just the panel.
                panel_end_question.gameObject.SetActive(true);
            }

        }
        else if (SceneManager.GetActiveScene().buildIndex == 3)
        {
            //Show c1l1 End Game Question Board
            if (GameData.c1l1_end_question == true)
            {
                panel_end_question.gameObject.SetActive(true);
            }

        }
        else if (SceneManager.GetActiveScene().buildIndex == 4)
        {
            //Show c1l2 End Game Question Board
            if (GameData.c1l2_end_question == true)
            {
                panel_end_question.gameObject.SetActive(true);
            }
        }
        else if (SceneManager.GetActiveScene().buildIndex == 5)
        {
            //Show c1l3 End Game Question Board
            if (GameData.c1l3_end_question == true)
            {
                panel_end_question.gameObject.SetActive(true);
            }
        }

    }

    //Wrong answer button functionality
    public void WrongAnswer()
    {
        // Plays the hit sound and removes one life. At player_life 3 this leaves 2, and on the
        // next frame UpdateHealth hides blob_health[2].
        sfx.player_hit.Play();
        GameData.player_life -= 1;
        // Raises the shared hit flag so the player's own handling of obstacle hits also runs for a
        // wrong answer.
        GameData.player_hit_obstacle = true;
        // Clearing every Rigidbody2D constraint lets physics move and rotate the player freely.
        OppahPlayer.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None; //To make Oppah FALL

        //Set respective question to  false so can reset when come back
        if (SceneManager.GetActiveScene().buildIndex == 2)
        {
            GameData.tut_end_question = false;
        }

        if (SceneManager.GetActiveScene().buildIndex == 3)
        {
            GameData.c1l1_end_question = false;
        }

        if (SceneManager.GetActiveScene().buildIndex == 4)
        {
            GameData.c1l2_end_question = false;
        }

        if (SceneManager.GetActiveScene().buildIndex == 5)
        {
            GameData.c1l3_end_question = false;
        }

        // The panel is hidden after its flag is cleared. If the order were reversed within a
        // frame, nothing would change, but without the flag change ShowEndQuestion would show the
        // panel again on the next Update.
        panel_end_question.gameObject.SetActive(false); //to hide this panel
        // Restores normal time, so the game resumes even if something had frozen it while the
        // question was open.
        Time.timeScale = 1f; //continue game
    }

    //Correct ansewr button functionality
    public void CorrectAnswer()
    {
        // The question flag is not cleared here. ResetValues clears all of them after the load is
        // requested.
        fadeout.gameObject.SetActive(true);
        // Calling this again during the fade only sets the same flag again and does not restart
        // the timer.
        fadestart = true;
        OppahPlayer.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None; //To make Oppah FALL

        // Saves the current life count under the key player_life so it survives the scene change.
        // The end-question panel and Time.timeScale are left as they are, and a timeScale of 0
        // would hold the fade countdown in place.
        PlayerPrefs.SetInt("player_life", GameData.player_life);
    }

    /// <summary>
    /// A timeScale of 0 stops physics and the fade countdown, while Update keeps polling the other
    /// panels.
    /// </summary>
    public void PauseGame()
    {
        pause_screen.gameObject.SetActive(true);
        Time.timeScale = 0f;

    }

    public void UnpauseGame()
    {
        // Time is restored before the panel is hidden. Both are plain assignments, so either order
        // gives the same result.
        Time.timeScale = 1f;
        pause_screen.gameObject.SetActive(false);
    }
    /// <summary>
    /// Reloads the current level by name, chosen from the build index. Indices outside 2 to 5, such
    /// as the menu, load nothing. GameData flags are not reset here, but Start on the new scene's
    /// UIManager clears them.
    /// </summary>
    public void RetryLevel()
    {
        // These are separate ifs, but each compares one build index against a different value, so
        // at most one load is requested per call.
        if (SceneManager.GetActiveScene().buildIndex == 2)
        {
            SceneManager.LoadScene("tutorial");
        }
        if (SceneManager.GetActiveScene().buildIndex == 3)
        {
            SceneManager.LoadScene("c1l1_egypt");
        }
        if (SceneManager.GetActiveScene().buildIndex == 4)
        {
            SceneManager.LoadScene("c1l2_egypt");
        }

        if (SceneManager.GetActiveScene().buildIndex == 5)
        {
            SceneManager.LoadScene("c1l3_egypt");
        }
    }

    /// <summary>
    /// Loads the menu by name. Time.timeScale is left as it is, so a call from the pause screen
    /// keeps time frozen unless something in the menu scene resets it.
    /// </summary>
    public void QuitToMenu()
    {
        SceneManager.LoadScene("mainmenu");
    }

    /// <summary>
    /// Shows exactly player_life health blobs by turning on the first n entries of blob_health and
    /// turning off the rest, for n from 1 to 20. For 0, a negative value or anything above 20, no
    /// branch matches and the row keeps whatever was last shown. Because this runs every frame, a
    /// change to player_life shows on the next frame.
    /// </summary>
    void UpdateHealth()
    {
        // The checks are separate ifs on one value, so at most one block runs in any frame.
        if (GameData.player_life == 1)
        {
            //show 1 blob
            blob_health[0].gameObject.SetActive(true);
            // Every entry from index n up to 20 is turned off explicitly, so losing a life hides
            // blobs that a higher count had turned on.
            blob_health[1].gameObject.SetActive(false);
            blob_health[2].gameObject.SetActive(false);
            blob_health[3].gameObject.SetActive(false);

            blob_health[4].gameObject.SetActive(false);
            blob_health[5].gameObject.SetActive(false);
            blob_health[6].gameObject.SetActive(false);
            blob_health[7].gameObject.SetActive(false);

            blob_health[8].gameObject.SetActive(false);
            blob_health[9].gameObject.SetActive(false);
            blob_health[10].gameObject.SetActive(false);
            blob_health[11].gameObject.SetActive(false);

            blob_health[12].gameObject.SetActive(false);
            blob_health[13].gameObject.SetActive(false);
            blob_health[14].gameObject.SetActive(false);
            blob_health[15].gameObject.SetActive(false);

            blob_health[16].gameObject.SetActive(false);
            blob_health[17].gameObject.SetActive(false);
            blob_health[18].gameObject.SetActive(false);
            blob_health[19].gameObject.SetActive(false);

            blob_health[20].gameObject.SetActive(false);
        }

        if (GameData.player_life == 2)
        {
            //show 2 blob
            blob_health[0].gameObject.SetActive(true);
            blob_health[1].gameObject.SetActive(true);
            blob_health[2].gameObject.SetActive(false);
            blob_health[3].gameObject.SetActive(false);

            blob_health[4].gameObject.SetActive(false);
            blob_health[5].gameObject.SetActive(false);
            blob_health[6].gameObject.SetActive(false);
            blob_health[7].gameObject.SetActive(false);

            blob_health[8].gameObject.SetActive(false);
            blob_health[9].gameObject.SetActive(false);
            blob_health[10].gameObject.SetActive(false);
            blob_health[11].gameObject.SetActive(false);

            blob_health[12].gameObject.SetActive(false);
            blob_health[13].gameObject.SetActive(false);
            blob_health[14].gameObject.SetActive(false);
            blob_health[15].gameObject.SetActive(false);

            blob_health[16].gameObject.SetActive(false);
            blob_health[17].gameObject.SetActive(false);
            blob_health[18].gameObject.SetActive(false);
            blob_health[19].gameObject.SetActive(false);

            blob_health[20].gameObject.SetActive(false);
        }

        if (GameData.player_life == 3)
        {
            //show 3 blob
            blob_health[0].gameObject.SetActive(true);
            blob_health[1].gameObject.SetActive(true);
            blob_health[2].gameObject.SetActive(true);
            blob_health[3].gameObject.SetActive(false);

            blob_health[4].gameObject.SetActive(false);
            blob_health[5].gameObject.SetActive(false);
            blob_health[6].gameObject.SetActive(false);
            blob_health[7].gameObject.SetActive(false);

            blob_health[8].gameObject.SetActive(false);
            blob_health[9].gameObject.SetActive(false);
            blob_health[10].gameObject.SetActive(false);
            blob_health[11].gameObject.SetActive(false);

            blob_health[12].gameObject.SetActive(false);
            blob_health[13].gameObject.SetActive(false);
            blob_health[14].gameObject.SetActive(false);
            blob_health[15].gameObject.SetActive(false);

            blob_health[16].gameObject.SetActive(false);
            blob_health[17].gameObject.SetActive(false);
            blob_health[18].gameObject.SetActive(false);
            blob_health[19].gameObject.SetActive(false);

            blob_health[20].gameObject.SetActive(false);
        }

        if (GameData.player_life == 4)
        {
            //show 4 blob
            blob_health[0].gameObject.SetActive(true);
            blob_health[1].gameObject.SetActive(true);
            blob_health[2].gameObject.SetActive(true);
            blob_health[3].gameObject.SetActive(true);

            blob_health[4].gameObject.SetActive(false);
            blob_health[5].gameObject.SetActive(false);
            blob_health[6].gameObject.SetActive(false);
            blob_health[7].gameObject.SetActive(false);

            blob_health[8].gameObject.SetActive(false);
            blob_health[9].gameObject.SetActive(false);
            blob_health[10].gameObject.SetActive(false);
            blob_health[11].gameObject.SetActive(false);

            blob_health[12].gameObject.SetActive(false);
            blob_health[13].gameObject.SetActive(false);
            blob_health[14].gameObject.SetActive(false);
            blob_health[15].gameObject.SetActive(false);

            blob_health[16].gameObject.SetActive(false);
            blob_health[17].gameObject.SetActive(false);
            blob_health[18].gameObject.SetActive(false);
            blob_health[19].gameObject.SetActive(false);

            blob_health[20].gameObject.SetActive(false);
        }
        if (GameData.player_life == 5)
        {
            //show 5 blob
            blob_health[0].gameObject.SetActive(true);
            blob_health[1].gameObject.SetActive(true);
            blob_health[2].gameObject.SetActive(true);
            blob_health[3].gameObject.SetActive(true);

            blob_health[4].gameObject.SetActive(true);
            blob_health[5].gameObject.SetActive(false);
            blob_health[6].gameObject.SetActive(false);
            blob_health[7].gameObject.SetActive(false);

            blob_health[8].gameObject.SetActive(false);
            blob_health[9].gameObject.SetActive(false);
            blob_health[10].gameObject.SetActive(false);
            blob_health[11].gameObject.SetActive(false);

            blob_health[12].gameObject.SetActive(false);
            blob_health[13].gameObject.SetActive(false);
            blob_health[14].gameObject.SetActive(false);
            blob_health[15].gameObject.SetActive(false);

            blob_health[16].gameObject.SetActive(false);
            blob_health[17].gameObject.SetActive(false);
            blob_health[18].gameObject.SetActive(false);
            blob_health[19].gameObject.SetActive(false);

            blob_health[20].gameObject.SetActive(false);
        }

        if (GameData.player_life == 6)
        {
            //show 6 blob
            blob_health[0].gameObject.SetActive(true);
            blob_health[1].gameObject.SetActive(true);
            blob_health[2].gameObject.SetActive(true);
            blob_health[3].gameObject.SetActive(true);

            blob_health[4].gameObject.SetActive(true);
            blob_health[5].gameObject.SetActive(true);
            blob_health[6].gameObject.SetActive(false);
            blob_health[7].gameObject.SetActive(false);

            blob_health[8].gameObject.SetActive(false);
            blob_health[9].gameObject.SetActive(false);
            blob_health[10].gameObject.SetActive(false);
            blob_health[11].gameObject.SetActive(false);

            blob_health[12].gameObject.SetActive(false);
            blob_health[13].gameObject.SetActive(false);
            blob_health[14].gameObject.SetActive(false);
            blob_health[15].gameObject.SetActive(false);

            blob_health[16].gameObject.SetActive(false);
            blob_health[17].gameObject.SetActive(false);
            blob_health[18].gameObject.SetActive(false);
            blob_health[19].gameObject.SetActive(false);

            blob_health[20].gameObject.SetActive(false);
        }

        if (GameData.player_life == 7)
        {
            //show 7 blob
            blob_health[0].gameObject.SetActive(true);
            blob_health[1].gameObject.SetActive(true);
            blob_health[2].gameObject.SetActive(true);
            blob_health[3].gameObject.SetActive(true);

            blob_health[4].gameObject.SetActive(true);
            blob_health[5].gameObject.SetActive(true);
            blob_health[6].gameObject.SetActive(true);
            blob_health[7].gameObject.SetActive(false);

            blob_health[8].gameObject.SetActive(false);
            blob_health[9].gameObject.SetActive(false);
            blob_health[10].gameObject.SetActive(false);
            blob_health[11].gameObject.SetActive(false);

            blob_health[12].gameObject.SetActive(false);
            blob_health[13].gameObject.SetActive(false);
            blob_health[14].gameObject.SetActive(false);
            blob_health[15].gameObject.SetActive(false);

            blob_health[16].gameObject.SetActive(false);
            blob_health[17].gameObject.SetActive(false);
            blob_health[18].gameObject.SetActive(false);
            blob_health[19].gameObject.SetActive(false);

            blob_health[20].gameObject.SetActive(false);
        }

        if (GameData.player_life == 8)
        {
            //show 8 blob
            blob_health[0].gameObject.SetActive(true);
            blob_health[1].gameObject.SetActive(true);
            blob_health[2].gameObject.SetActive(true);
            blob_health[3].gameObject.SetActive(true);

            blob_health[4].gameObject.SetActive(true);
            blob_health[5].gameObject.SetActive(true);
            blob_health[6].gameObject.SetActive(true);
            blob_health[7].gameObject.SetActive(true);

            blob_health[8].gameObject.SetActive(false);
            blob_health[9].gameObject.SetActive(false);
            blob_health[10].gameObject.SetActive(false);
            blob_health[11].gameObject.SetActive(false);

            blob_health[12].gameObject.SetActive(false);
            blob_health[13].gameObject.SetActive(false);
            blob_health[14].gameObject.SetActive(false);
            blob_health[15].gameObject.SetActive(false);

            blob_health[16].gameObject.SetActive(false);
            blob_health[17].gameObject.SetActive(false);
            blob_health[18].gameObject.SetActive(false);
            blob_health[19].gameObject.SetActive(false);

            blob_health[20].gameObject.SetActive(false);
        }

        if (GameData.player_life == 9)
        {
            //show 9 blob
            blob_health[0].gameObject.SetActive(true);
            blob_health[1].gameObject.SetActive(true);
            blob_health[2].gameObject.SetActive(true);
            blob_health[3].gameObject.SetActive(true);

            blob_health[4].gameObject.SetActive(true);
            blob_health[5].gameObject.SetActive(true);
            blob_health[6].gameObject.SetActive(true);
            blob_health[7].gameObject.SetActive(true);

            blob_health[8].gameObject.SetActive(true);
            blob_health[9].gameObject.SetActive(false);
            blob_health[10].gameObject.SetActive(false);
            blob_health[11].gameObject.SetActive(false);

            blob_health[12].gameObject.SetActive(false);
            blob_health[13].gameObject.SetActive(false);
            blob_health[14].gameObject.SetActive(false);
            blob_health[15].gameObject.SetActive(false);

            blob_health[16].gameObject.SetActive(false);
            blob_health[17].gameObject.SetActive(false);
            blob_health[18].gameObject.SetActive(false);
            blob_health[19].gameObject.SetActive(false);

            blob_health[20].gameObject.SetActive(false);
        }

        if (GameData.player_life == 10)
        {
            //show 10 blob
            blob_health[0].gameObject.SetActive(true);
            blob_health[1].gameObject.SetActive(true);
            blob_health[2].gameObject.SetActive(true);
            blob_health[3].gameObject.SetActive(true);

            blob_health[4].gameObject.SetActive(true);
            blob_health[5].gameObject.SetActive(true);
            blob_health[6].gameObject.SetActive(true);
            blob_health[7].gameObject.SetActive(true);

            blob_health[8].gameObject.SetActive(true);
            blob_health[9].gameObject.SetActive(true);
            blob_health[10].gameObject.SetActive(false);
            blob_health[11].gameObject.SetActive(false);

            blob_health[12].gameObject.SetActive(false);
            blob_health[13].gameObject.SetActive(false);
            blob_health[14].gameObject.SetActive(false);
            blob_health[15].gameObject.SetActive(false);

            blob_health[16].gameObject.SetActive(false);
            blob_health[17].gameObject.SetActive(false);
            blob_health[18].gameObject.SetActive(false);
            blob_health[19].gameObject.SetActive(false);

            blob_health[20].gameObject.SetActive(false);
        }

        if (GameData.player_life == 11)
        {
            //show 11 blob
            blob_health[0].gameObject.SetActive(true);
            blob_health[1].gameObject.SetActive(true);
            blob_health[2].gameObject.SetActive(true);
            blob_health[3].gameObject.SetActive(true);

            blob_health[4].gameObject.SetActive(true);
            blob_health[5].gameObject.SetActive(true);
            blob_health[6].gameObject.SetActive(true);
            blob_health[7].gameObject.SetActive(true);

            blob_health[8].gameObject.SetActive(true);
            blob_health[9].gameObject.SetActive(true);
            blob_health[10].gameObject.SetActive(true);
            blob_health[11].gameObject.SetActive(false);

            blob_health[12].gameObject.SetActive(false);
            blob_health[13].gameObject.SetActive(false);
            blob_health[14].gameObject.SetActive(false);
            blob_health[15].gameObject.SetActive(false);

            blob_health[16].gameObject.SetActive(false);
            blob_health[17].gameObject.SetActive(false);
            blob_health[18].gameObject.SetActive(false);
            blob_health[19].gameObject.SetActive(false);

            blob_health[20].gameObject.SetActive(false);
        }

        if (GameData.player_life == 12)
        {
            //show 12 blob
            blob_health[0].gameObject.SetActive(true);
            blob_health[1].gameObject.SetActive(true);
            blob_health[2].gameObject.SetActive(true);
            blob_health[3].gameObject.SetActive(true);

            blob_health[4].gameObject.SetActive(true);
            blob_health[5].gameObject.SetActive(true);
            blob_health[6].gameObject.SetActive(true);
            blob_health[7].gameObject.SetActive(true);

            blob_health[8].gameObject.SetActive(true);
            blob_health[9].gameObject.SetActive(true);
            blob_health[10].gameObject.SetActive(true);
            blob_health[11].gameObject.SetActive(true);

            blob_health[12].gameObject.SetActive(false);
            blob_health[13].gameObject.SetActive(false);
            blob_health[14].gameObject.SetActive(false);
            blob_health[15].gameObject.SetActive(false);

            blob_health[16].gameObject.SetActive(false);
            blob_health[17].gameObject.SetActive(false);
            blob_health[18].gameObject.SetActive(false);
            blob_health[19].gameObject.SetActive(false);

            blob_health[20].gameObject.SetActive(false);
        }

        if (GameData.player_life == 13)
        {
            //show 13 blob
            blob_health[0].gameObject.SetActive(true);
            blob_health[1].gameObject.SetActive(true);
            blob_health[2].gameObject.SetActive(true);
            blob_health[3].gameObject.SetActive(true);

            blob_health[4].gameObject.SetActive(true);
            blob_health[5].gameObject.SetActive(true);
            blob_health[6].gameObject.SetActive(true);
            blob_health[7].gameObject.SetActive(true);

            blob_health[8].gameObject.SetActive(true);
            blob_health[9].gameObject.SetActive(true);
            blob_health[10].gameObject.SetActive(true);
            blob_health[11].gameObject.SetActive(true);

            blob_health[12].gameObject.SetActive(true);
            blob_health[13].gameObject.SetActive(false);
            blob_health[14].gameObject.SetActive(false);
            blob_health[15].gameObject.SetActive(false);

            blob_health[16].gameObject.SetActive(false);
            blob_health[17].gameObject.SetActive(false);
            blob_health[18].gameObject.SetActive(false);
            blob_health[19].gameObject.SetActive(false);

            blob_health[20].gameObject.SetActive(false);
        }
        if (GameData.player_life == 14)
        {
            //show 14 blob
            blob_health[0].gameObject.SetActive(true);
            blob_health[1].gameObject.SetActive(true);
            blob_health[2].gameObject.SetActive(true);
            blob_health[3].gameObject.SetActive(true);

            blob_health[4].gameObject.SetActive(true);
            blob_health[5].gameObject.SetActive(true);
            blob_health[6].gameObject.SetActive(true);
            blob_health[7].gameObject.SetActive(true);

            blob_health[8].gameObject.SetActive(true);
            blob_health[9].gameObject.SetActive(true);
            blob_health[10].gameObject.SetActive(true);
            blob_health[11].gameObject.SetActive(true);

            blob_health[12].gameObject.SetActive(true);
            blob_health[13].gameObject.SetActive(true);
            blob_health[14].gameObject.SetActive(false);
            blob_health[15].gameObject.SetActive(false);

            blob_health[16].gameObject.SetActive(false);
            blob_health[17].gameObject.SetActive(false);
            blob_health[18].gameObject.SetActive(false);
            blob_health[19].gameObject.SetActive(false);

            blob_health[20].gameObject.SetActive(false);
        }

        if (GameData.player_life == 15)
        {
            //show 15 blob
            blob_health[0].gameObject.SetActive(true);
            blob_health[1].gameObject.SetActive(true);
            blob_health[2].gameObject.SetActive(true);
            blob_health[3].gameObject.SetActive(true);

            blob_health[4].gameObject.SetActive(true);
            blob_health[5].gameObject.SetActive(true);
            blob_health[6].gameObject.SetActive(true);
            blob_health[7].gameObject.SetActive(true);

            blob_health[8].gameObject.SetActive(true);
            blob_health[9].gameObject.SetActive(true);
            blob_health[10].gameObject.SetActive(true);
            blob_health[11].gameObject.SetActive(true);

            blob_health[12].gameObject.SetActive(true);
            blob_health[13].gameObject.SetActive(true);
            blob_health[14].gameObject.SetActive(true);
            blob_health[15].gameObject.SetActive(false);

            blob_health[16].gameObject.SetActive(false);
            blob_health[17].gameObject.SetActive(false);
            blob_health[18].gameObject.SetActive(false);
            blob_health[19].gameObject.SetActive(false);

            blob_health[20].gameObject.SetActive(false);
        }

        if (GameData.player_life == 16)
        {
            //show 16 blob
            blob_health[0].gameObject.SetActive(true);
            blob_health[1].gameObject.SetActive(true);
            blob_health[2].gameObject.SetActive(true);
            blob_health[3].gameObject.SetActive(true);

            blob_health[4].gameObject.SetActive(true);
            blob_health[5].gameObject.SetActive(true);
            blob_health[6].gameObject.SetActive(true);
            blob_health[7].gameObject.SetActive(true);

            blob_health[8].gameObject.SetActive(true);
            blob_health[9].gameObject.SetActive(true);
            blob_health[10].gameObject.SetActive(true);
            blob_health[11].gameObject.SetActive(true);

            blob_health[12].gameObject.SetActive(true);
            blob_health[13].gameObject.SetActive(true);
            blob_health[14].gameObject.SetActive(true);
            blob_health[15].gameObject.SetActive(true);

            blob_health[16].gameObject.SetActive(false);
            blob_health[17].gameObject.SetActive(false);
            blob_health[18].gameObject.SetActive(false);
            blob_health[19].gameObject.SetActive(false);

            blob_health[20].gameObject.SetActive(false);
        }

        if (GameData.player_life == 17)
        {
            //show 17 blob
            blob_health[0].gameObject.SetActive(true);
            blob_health[1].gameObject.SetActive(true);
            blob_health[2].gameObject.SetActive(true);
            blob_health[3].gameObject.SetActive(true);

            blob_health[4].gameObject.SetActive(true);
            blob_health[5].gameObject.SetActive(true);
            blob_health[6].gameObject.SetActive(true);
            blob_health[7].gameObject.SetActive(true);

            blob_health[8].gameObject.SetActive(true);
            blob_health[9].gameObject.SetActive(true);
            blob_health[10].gameObject.SetActive(true);
            blob_health[11].gameObject.SetActive(true);

            blob_health[12].gameObject.SetActive(true);
            blob_health[13].gameObject.SetActive(true);
            blob_health[14].gameObject.SetActive(true);
            blob_health[15].gameObject.SetActive(true);

            blob_health[16].gameObject.SetActive(true);
            blob_health[17].gameObject.SetActive(false);
            blob_health[18].gameObject.SetActive(false);
            blob_health[19].gameObject.SetActive(false);

            blob_health[20].gameObject.SetActive(false);
        }

        if (GameData.player_life == 18)
        {
            //show 18 blob
            blob_health[0].gameObject.SetActive(true);
            blob_health[1].gameObject.SetActive(true);
            blob_health[2].gameObject.SetActive(true);
            blob_health[3].gameObject.SetActive(true);

            blob_health[4].gameObject.SetActive(true);
            blob_health[5].gameObject.SetActive(true);
            blob_health[6].gameObject.SetActive(true);
            blob_health[7].gameObject.SetActive(true);

            blob_health[8].gameObject.SetActive(true);
            blob_health[9].gameObject.SetActive(true);
            blob_health[10].gameObject.SetActive(true);
            blob_health[11].gameObject.SetActive(true);

            blob_health[12].gameObject.SetActive(true);
            blob_health[13].gameObject.SetActive(true);
            blob_health[14].gameObject.SetActive(true);
            blob_health[15].gameObject.SetActive(true);

            blob_health[16].gameObject.SetActive(true);
            blob_health[17].gameObject.SetActive(true);
            blob_health[18].gameObject.SetActive(false);
            blob_health[19].gameObject.SetActive(false);

            blob_health[20].gameObject.SetActive(false);
        }

        if (GameData.player_life == 19)
        {
            //show 19 blob
            blob_health[0].gameObject.SetActive(true);
            blob_health[1].gameObject.SetActive(true);
            blob_health[2].gameObject.SetActive(true);
            blob_health[3].gameObject.SetActive(true);

            blob_health[4].gameObject.SetActive(true);
            blob_health[5].gameObject.SetActive(true);
            blob_health[6].gameObject.SetActive(true);
            blob_health[7].gameObject.SetActive(true);

            blob_health[8].gameObject.SetActive(true);
            blob_health[9].gameObject.SetActive(true);
            blob_health[10].gameObject.SetActive(true);
            blob_health[11].gameObject.SetActive(true);

            blob_health[12].gameObject.SetActive(true);
            blob_health[13].gameObject.SetActive(true);
            blob_health[14].gameObject.SetActive(true);
            blob_health[15].gameObject.SetActive(true);

            blob_health[16].gameObject.SetActive(true);
            blob_health[17].gameObject.SetActive(true);
            blob_health[18].gameObject.SetActive(true);
            blob_health[19].gameObject.SetActive(false);

            blob_health[20].gameObject.SetActive(false);
        }

        // The top case turns on indices 0 to 19. Index 20 is turned off in every branch, so it
        // never shows from here.
        if (GameData.player_life == 20)
        {
            //show 20 blob
            blob_health[0].gameObject.SetActive(true);
            blob_health[1].gameObject.SetActive(true);
            blob_health[2].gameObject.SetActive(true);
            blob_health[3].gameObject.SetActive(true);

            blob_health[4].gameObject.SetActive(true);
            blob_health[5].gameObject.SetActive(true);
            blob_health[6].gameObject.SetActive(true);
            blob_health[7].gameObject.SetActive(true);

            blob_health[8].gameObject.SetActive(true);
            blob_health[9].gameObject.SetActive(true);
            blob_health[10].gameObject.SetActive(true);
            blob_health[11].gameObject.SetActive(true);

            blob_health[12].gameObject.SetActive(true);
            blob_health[13].gameObject.SetActive(true);
            blob_health[14].gameObject.SetActive(true);
            blob_health[15].gameObject.SetActive(true);

            blob_health[16].gameObject.SetActive(true);
            blob_health[17].gameObject.SetActive(true);
            blob_health[18].gameObject.SetActive(true);
            blob_health[19].gameObject.SetActive(true);

            // The last slot stays off even at full health, so a 21st element is required only
            // because this line reads it.
            blob_health[20].gameObject.SetActive(false);
        }


    }
}
