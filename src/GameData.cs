/*
 * Holds game state as static fields, so any script can read and write it without finding an
 * instance. Fields start at 0 or false and keep their values until some code resets them.
 */
using UnityEngine;

public class GameData : MonoBehaviour {

    // Player Info
    public static int player_life;
    public static bool player_alive;
    public static bool player_hit_obstacle;
    public static bool player_grounded;

    // Level Progression
    public static bool tut_hint_1;
    public static bool tut_end_question;
    public static bool player_inside_hint;

    // Hints 
    public static bool c1l1_hint_1;
    public static bool c1l1_hint_2;
    public static bool c1l1_hint_3;
    public static bool c1l1_hint_4;
    public static bool c1l2_hint_1;
    public static bool c1l2_hint_2;
    public static bool c1l2_hint_3;
    public static bool c1l2_hint_4;
    public static bool c1l2_hint_5;
    public static bool c1l2_hint_6;

    public static bool c1l3_hint_1;
    public static bool c1l3_hint_2;
    public static bool c1l3_hint_3;
    public static bool c1l3_hint_4;
    public static bool c1l3_hint_5;
    public static bool c1l3_hint_6;
    public static bool c1l3_hint_7;

    // Quiz
    public static bool c1l1_end_question;
    public static bool c1l2_end_question;
    public static bool c1l3_end_question;
}
