// A stand-in for the Unity engine: sound clips and sources, and a microphone that hears what the host sets.
using System;

namespace UnityEngine
{
    public enum FFTWindow
    {
        BlackmanHarris = 5
    }

    public sealed class AudioClip : Object
    {
        internal float[] samples;

        public int frequency { get; private set; }
        public bool isReadyToPlay => samples != null;

        /// <summary>
        /// Channels and stream are ignored in this stub, which always makes a mono clip; Unity
        /// gives the clip the channel count passed.
        /// </summary>
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, samples = new float[lengthSamples], frequency = frequency };
        }
    }

    public class AudioSource : Behaviour
    {
        float startTime;

        public AudioClip clip;
        // For the host: how many times Play was called
        public int playCount { get; private set; }
        public bool isPlaying => playCount > 0 && (Time.time - startTime) * clip.frequency < clip.samples.Length;

        public void Play()
        {
            startTime = Time.time;
            playCount++;
        }

        // The magnitude spectrum of the last 2 x numSamples samples at the play position, looping
        public float[] GetSpectrumData(int numSamples, int channel, FFTWindow window)
        {
            // Channel and window are ignored here and Blackman-Harris is always applied; Unity
            // applies the window passed.
            int n = 2 * numSamples, length = clip.samples.Length;
            long position = (long)((Time.time - startTime) * clip.frequency);
            var windowed = new double[n];
            for (int i = 0; i < n; i++)
            {
                double phase = 2 * Math.PI * i / (n - 1);
                double blackmanHarris = 0.35875 - 0.48829 * Math.Cos(phase) + 0.14128 * Math.Cos(2 * phase) - 0.01168 * Math.Cos(3 * phase);
                windowed[i] = blackmanHarris * clip.samples[(int)(((position - n + i) % length + length) % length)];
            }
            var spectrum = new float[numSamples];
            for (int k = 0; k < numSamples; k++)
            {
                double re = 0, im = 0;
                for (int i = 0; i < n; i++)
                {
                    re += windowed[i] * Math.Cos(2 * Math.PI * k * i / n);
                    im -= windowed[i] * Math.Sin(2 * Math.PI * k * i / n);
                }
                spectrum[k] = (float)(Math.Sqrt(re * re + im * im) / n);
            }
            return spectrum;
        }
    }

    public static class Microphone
    {
        static float[] input;
        static int inputFrequency;
        static AudioClip recording;

        // A looping clip filled from the microphone's input
        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
        {
            recording = AudioClip.Create(deviceName, lengthSec * frequency, 1, frequency, false);
            Record();
            return recording;
        }

        /// <summary>
        /// Any device name gives true here once Start has run; Unity checks the named device.
        /// </summary>
        public static bool IsRecording(string deviceName)
        {
            return recording != null;
        }

        // For the host: what the microphone hears, looped; silence while none is set
        public static void SetInput(float[] samples, int frequency)
        {
            input = samples;
            inputFrequency = frequency;
            if (recording != null)
            {
                Record();
            }
        }

        static void Record()
        {
            for (int i = 0; i < recording.samples.Length; i++)
            {
                recording.samples[i] = input?.Length > 0 ? input[(long)i * inputFrequency / recording.frequency % input.Length] : 0;
            }
        }
    }
}
