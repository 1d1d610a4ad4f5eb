/*
 * Records the built-in microphone in a loop, plays the recording through this object's
 * AudioSource, and makes the object jump when one spectrum band is loud.
 */
using UnityEngine;
using UnityEngine.UI;

public class MicListener : MonoBehaviour
{
    public Text info;
    GameObject MoveThisObjectWithSound;
    new AudioSource audio;

    float jumpForce = 3;

    void Start()
    {
        MoveThisObjectWithSound = gameObject;
        audio = gameObject.GetComponent<AudioSource>();
        // The one-second looping clip keeps overwriting itself, so the audio always holds the
        // latest second of sound.
        audio.clip = Microphone.Start("Built-in Microphone", true, 1, 44100);
    }



    void Update()
    {


        if (audio.isPlaying)
        {
            // do nothing
        }
        else
        {
            // Playback waits until the clip is ready, and recording is restarted if it has
            // stopped.
            if (audio.clip.isReadyToPlay)
            {
                audio.Play();
            }

            else if (!Microphone.IsRecording("Built-in Microphone"))
            {
                audio.clip = Microphone.Start("Built-in Microphone", true, 1, 44100);
            }
        }



        float[] spectrum = audio.GetSpectrumData(128, 0, FFTWindow.BlackmanHarris);
        // Bin 64 is the middle of the 128 bins. Scaling by a million means the threshold of 8
        // equals a raw magnitude of 0.000008.
        var value = spectrum[64] * 1000000;

        if (value >= 8f)
        {
            // Horizontal velocity is kept and upward velocity is set to 3, so a sustained sound
            // keeps lifting the object.
            MoveThisObjectWithSound.GetComponent<Rigidbody2D>().velocity = new Vector2(MoveThisObjectWithSound.GetComponent<Rigidbody2D>().velocity.x, jumpForce);

            info.text = "S: " + value;
        }


    }


}
