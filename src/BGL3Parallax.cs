/*
 * Moves this layer against device tilt each frame, faster than the other three layers, while play
 * is unpaused.
 */
using UnityEngine;

public class BGL3Parallax : MonoBehaviour {

	
	// Update is called once per frame
	void Update () {
        if (Time.timeScale == 1 && GameData.c1l1_end_question == false && GameData.c1l2_end_question == false && GameData.c1l3_end_question == false)
        {
            // With divisor 50, a tilt of 0.5 moves the layer 0.01 units per frame.
            float accelX = Input.acceleration.x / 50;
            transform.Translate(-accelX, 0, 0);
        }
	}
}
