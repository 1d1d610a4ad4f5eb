/*
 * Moves the player body in each level: device tilt sets horizontal speed, PlayerJump lifts it
 * while grounded, and collisions and triggers change the static GameData flags that other scripts
 * poll. Start loads the life count from PlayerPrefs and clears the per-scene flags; then each
 * Update steers, checks for death and runs the hit flash, in that order. Obstacles cost a life and
 * knock the body back, pickups add one, signs raise hint flags until left, and the end totem
 * freezes the body.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlayerController : MonoBehaviour
{
    public SFXManager sfx;
    //Rigidbody 
    Rigidbody2D PlayerRigid2D;

    /// <summary>
    /// Length in seconds of the red tint after a hit. It counts down only while
    /// GameData.player_hit_obstacle is set and is refilled to 0.6 when the flash ends.
    /// </summary>
    private float red_eyes_timer = 0.6f;


    //Player Variables
    //Handling
    float jumpForce = 9f; //Player jump force

    
    // Start is called before the first frame update
    void Start()
    {
        // Clears a hit left from an earlier scene so the flash does not start on load. The time
        // scale goes back to 1 so physics and Time.deltaTime run at normal speed whatever value it
        // held before.
        GameData.player_hit_obstacle = false;
        Time.timeScale = 1;
        //Initialise Rigidbody component
        PlayerRigid2D = GetComponent<Rigidbody2D>();

        // Build index 2, the tutorial by the totem handler, always starts with one life and writes
        // it to PlayerPrefs, so a later level that reads the key begins from there.
        if(SceneManager.GetActiveScene().buildIndex == 2)
        {
            PlayerPrefs.SetInt("player_life", 1);
            GameData.player_life = PlayerPrefs.GetInt("player_life");
        }
        else
        {
            // PlayerPrefs.GetInt returns 0 for a missing key, so a first run or a stored life of
            // zero or less falls back to 1 instead of DeathChecker freezing the player at once.
            if(PlayerPrefs.GetInt("player_life") <= 0)
            {
                GameData.player_life = 1;
            }
            else
            {
                GameData.player_life = PlayerPrefs.GetInt("player_life");
            }
        }

        GameData.player_alive = true;
        GameData.player_grounded = false;
        GameData.player_inside_hint = false;
    }

    // Update is called once per frame
    void Update()
    {
        ControlPlayer();

        DeathChecker();

        PlayerEyesRed();
    }

    void PlayerEyesRed()
    {
        // A second hit during the flash sets the flag again but leaves the timer running, so the
        // tint still ends 0.6 seconds after the first hit.
        if(GameData.player_hit_obstacle)
        {
            red_eyes_timer -= Time.deltaTime;

            if(red_eyes_timer > 0)
            {
                GetComponent<SpriteRenderer>().color = new Color(255, 0, 0);
            }
            else if (red_eyes_timer <= 0)
            {
                GetComponent<SpriteRenderer>().color = new Color(255, 255, 255);
                GameData.player_hit_obstacle = false;
                red_eyes_timer = 0.6f;
            } 
        }
    }

    void ControlPlayer()
    {
        // Tilt times 13, clamped to ±6.5. A tilt of 0.3 gives 3.9, while 0.7 gives 9.1 and is
        // clamped to 6.5, so any tilt of 0.5 or more runs at full speed.
        float runSpeed = Mathf.Clamp(Input.acceleration.x * 13f, -6.5f, 6.5f);
        // Only x is replaced and y is kept, so jumps and falls go on, but the sideways part of any
        // knockback is overwritten here on the next Update.
        PlayerRigid2D.velocity = new Vector2(runSpeed, PlayerRigid2D.velocity.y);
        Debug.Log(runSpeed);
    }

    /// <summary>
    /// The speed of 25 lasts only until the next Update, where ControlPlayer replaces it with the
    /// tilt speed.
    /// </summary>
    public void MoveLeftDebug()
    {
        PlayerRigid2D.velocity = new Vector2(-25, PlayerRigid2D.velocity.y);
    }

    public void MoveRightDebug()
    {
        PlayerRigid2D.velocity = new Vector2(25, PlayerRigid2D.velocity.y);
    }

    void DeathChecker()
    {
        // Once life is zero or less, the player is marked dead and every axis of the body is
        // frozen. Nothing in this class undoes either.
        if(GameData.player_life <= 0)
        {
            GameData.player_alive = false;
            PlayerRigid2D.constraints = RigidbodyConstraints2D.FreezeAll;
        }
    }

    /// <summary>
    /// Sets y velocity to 9 and keeps x, but only while a Ground trigger has set player_grounded.
    /// </summary>
    public void PlayerJump()
    {
        //Jump only if Player is in Ground
        if(GameData.player_grounded)
        {
            sfx.player_jump.Play();
            
            PlayerRigid2D.velocity = new Vector2(PlayerRigid2D.velocity.x, jumpForce);
            
            Debug.Log("Player Jumped!");
        }
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        // Both obstacle tags cost one life and start the red flash. The spikey stone pushes (-4,
        // 4) and steam pushes harder, (-8, 10), always toward negative x.
        if(col.gameObject.tag == "Obs_SpikeyStone") //Spikey Stone Obstacle Gameobject
        {
            sfx.player_hit.Play();
            //Remove Player Life
            GameData.player_life -= 1;
            GameData.player_hit_obstacle = true;

            //Knocked Back
            PlayerRigid2D.velocity = new Vector2(-4f,4f);
        }
        if(col.gameObject.tag == "Obs_Steams") //Steams Obstacle Gameobject
        {
            sfx.player_hit.Play();
            //Remove Player Life
            GameData.player_life -= 1;
            GameData.player_hit_obstacle = true;

            //Knocked Back
            PlayerRigid2D.velocity = new Vector2(-8f,10f);
        }
    }

    void OnTriggerEnter2D(Collider2D enter)
    {
        //Ground Collision Detect
        if(enter.gameObject.tag == "Ground")
        {
            // OnTriggerExit2D clears this flag when a Ground trigger is left.
            GameData.player_grounded = true;
            
        }

        //Pickup - Health
        if(enter.gameObject.tag == "Pup_Health") //Health Pickup Gameobject
        {
            // Life rises by one with no upper bound. Destroying the pickup stops its trigger from
            // firing again.
            sfx.player_health_pickup.Play();
            //Add Player Life
            GameData.player_life += 1;

            //Pickup object dissappear
            Destroy(enter.gameObject);


        }

        //Tutorial Signage Detect
        if(enter.gameObject.tag == "TUT_Sign_1")
        {
            // Each sign sets player_inside_hint, which HintManager turns into Animator State 0
            // every frame, sets its own per-sign flag and plays the hint sound.
            GameData.player_inside_hint = true;
            GameData.tut_hint_1 = true;
            sfx.world_hint.Play();
        }

        //World 1 - Level 1 Signage Detect
        if(enter.gameObject.tag == "C1L1_Sign_1")
        {
            GameData.player_inside_hint = true;
            GameData.c1l1_hint_1 = true;
            sfx.world_hint.Play();
        }

        if(enter.gameObject.tag == "C1L1_Sign_2")
        {
            GameData.player_inside_hint = true;
            GameData.c1l1_hint_2 = true;
            sfx.world_hint.Play();
        }

        if(enter.gameObject.tag == "C1L1_Sign_3")
        {
            GameData.player_inside_hint = true;
            GameData.c1l1_hint_3 = true;
            sfx.world_hint.Play();
        }

        if(enter.gameObject.tag == "C1L1_Sign_4")
        {
            GameData.player_inside_hint = true;
            GameData.c1l1_hint_4 = true;
            sfx.world_hint.Play();
        }

        //World 1 - Level 2 Signage Detect
        if(enter.gameObject.tag == "C1L2_Sign_1")
        {
            GameData.player_inside_hint = true;
            GameData.c1l2_hint_1 = true;
            sfx.world_hint.Play();
        }

        if(enter.gameObject.tag == "C1L2_Sign_2")
        {
            GameData.player_inside_hint = true;
            GameData.c1l2_hint_2 = true;
            sfx.world_hint.Play();
        }

        if(enter.gameObject.tag == "C1L2_Sign_3")
        {
            GameData.player_inside_hint = true;
            GameData.c1l2_hint_3 = true;
            sfx.world_hint.Play();
        }

        if(enter.gameObject.tag == "C1L2_Sign_4")
        {
            GameData.player_inside_hint = true;
            GameData.c1l2_hint_4 = true;
            sfx.world_hint.Play();
        }

        if(enter.gameObject.tag == "C1L2_Sign_5")
        {
            GameData.player_inside_hint = true;
            GameData.c1l2_hint_5 = true;
            sfx.world_hint.Play();
        }

        if(enter.gameObject.tag == "C1L2_Sign_6")
        {
            GameData.player_inside_hint = true;
            GameData.c1l2_hint_6 = true;
            sfx.world_hint.Play();
        }

        //World 1 - Level 3 Signage Detect
        if(enter.gameObject.tag == "C1L3_Sign_1")
        {
            GameData.player_inside_hint = true;
            GameData.c1l3_hint_1 = true;
            sfx.world_hint.Play();
        }

        if(enter.gameObject.tag == "C1L3_Sign_2")
        {
            GameData.player_inside_hint = true;
            GameData.c1l3_hint_2 = true;
            sfx.world_hint.Play();
        }

        if(enter.gameObject.tag == "C1L3_Sign_3")
        {
            GameData.player_inside_hint = true;
            GameData.c1l3_hint_3 = true;
            sfx.world_hint.Play();
        }

        if(enter.gameObject.tag == "C1L3_Sign_4")
        {
            GameData.player_inside_hint = true;
            GameData.c1l3_hint_4 = true;
            sfx.world_hint.Play();
        }

        if(enter.gameObject.tag == "C1L3_Sign_5")
        {
            GameData.player_inside_hint = true;
            GameData.c1l3_hint_5 = true;
            sfx.world_hint.Play();
        }

        if(enter.gameObject.tag == "C1L3_Sign_6")
        {
            GameData.player_inside_hint = true;
            GameData.c1l3_hint_6 = true;
            sfx.world_hint.Play();
        }

        if(enter.gameObject.tag == "C1L3_Sign_7")
        {
            GameData.player_inside_hint = true;
            GameData.c1l3_hint_7 = true;
            sfx.world_hint.Play();
        }

        // The body is frozen in every scene, but only build indexes 2 to 5 raise an end question
        // flag.
        if(enter.gameObject.tag == "EndLevel_Totem")
        {
            //Freeze Player
            PlayerRigid2D.constraints = RigidbodyConstraints2D.FreezeAll;


            //Tutorial
            if(SceneManager.GetActiveScene().buildIndex == 2)
            {
                //Prompt UI
                GameData.tut_end_question = true;
                
            }

            //Level 1
            if(SceneManager.GetActiveScene().buildIndex == 3)
            {
                GameData.c1l1_end_question = true;
                
            }

            //Level 2
            if(SceneManager.GetActiveScene().buildIndex == 4)
            {
                GameData.c1l2_end_question = true;
            }

            //Level 3
            if(SceneManager.GetActiveScene().buildIndex == 5)
            {
                GameData.c1l3_end_question = true;
                
            }
            
        }

        // Unlike DeathChecker, the death zone leaves life unchanged and does not freeze the body.
        if(enter.gameObject.tag == "Level_Death")
        {
            GameData.player_alive = false;
        }
    }

    void OnTriggerExit2D(Collider2D exit)
    {
        //Ground Collision Detect
        if(exit.gameObject.tag == "Ground")
        {
            GameData.player_grounded = false;
        }

        //Signage Collision Detect
        if(exit.gameObject.tag == "TUT_Sign_1")
        {
            GameData.player_inside_hint = false;
            GameData.tut_hint_1 = false;
        }

        // Leaving any sign of a level clears player_inside_hint and every hint flag of that level,
        // not just the sign that was left.
        if(exit.gameObject.tag == "C1L1_Sign_1" || exit.gameObject.tag == "C1L1_Sign_2" || exit.gameObject.tag == "C1L1_Sign_3" || exit.gameObject.tag == "C1L1_Sign_4")
        {
            GameData.player_inside_hint = false;
            GameData.c1l1_hint_1 = false;
            GameData.c1l1_hint_2 = false;
            GameData.c1l1_hint_3 = false;
            GameData.c1l1_hint_4 = false;
        }

        if(exit.gameObject.tag == "C1L2_Sign_1" || exit.gameObject.tag == "C1L2_Sign_2" || exit.gameObject.tag == "C1L2_Sign_3" || exit.gameObject.tag == "C1L2_Sign_4" || exit.gameObject.tag == "C1L2_Sign_5" || exit.gameObject.tag == "C1L2_Sign_6")
        {
            GameData.player_inside_hint = false;
            GameData.c1l2_hint_1 = false;
            GameData.c1l2_hint_2 = false;
            GameData.c1l2_hint_3 = false;
            GameData.c1l2_hint_4 = false;
            GameData.c1l2_hint_5 = false;
            GameData.c1l2_hint_6 = false;
        }

        if(exit.gameObject.tag == "C1L3_Sign_1" || exit.gameObject.tag == "C1L3_Sign_2" || exit.gameObject.tag == "C1L3_Sign_3" || exit.gameObject.tag == "C1L3_Sign_4" || exit.gameObject.tag == "C1L3_Sign_5" || exit.gameObject.tag == "C1L3_Sign_6" || exit.gameObject.tag == "C1L3_Sign_7")
        {
            GameData.player_inside_hint = false;
            GameData.c1l3_hint_1 = false;
            GameData.c1l3_hint_2 = false;
            GameData.c1l3_hint_3 = false;
            GameData.c1l3_hint_4 = false;
            GameData.c1l3_hint_5 = false;
            GameData.c1l3_hint_6 = false;
            GameData.c1l3_hint_7 = false;
        }
    }


}
