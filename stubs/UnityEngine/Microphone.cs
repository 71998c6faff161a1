// Stand-in for the Unity engine's Microphone: one device, whose samples come from a buffer the host sets
// and arrive in real time (by the frame clock) while it records.
using System;

namespace UnityEngine
{
    public static class Microphone
    {
        private static float[] s_Input = new float[0];
        private static AudioClip s_Clip;
        private static bool s_Loop;
        private static float s_StartTime;
        private static int s_Captured;

        public static string[] devices
        {
            get { return new[] { "Microphone" }; }
        }

        /// <summary>
        /// Sets what the device hears: mono samples at the rate it is started with; silence after them.
        /// </summary>
        public static void SetInput(float[] samples)
        {
            s_Input = samples ?? new float[0];
        }

        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
        {
            s_Clip = AudioClip.Create("Microphone", lengthSec * frequency, 1, frequency, false);
            s_Loop = loop;
            s_StartTime = Time.realtimeSinceStartup;
            s_Captured = 0;
            return s_Clip;
        }

        /// <summary>
        /// A clip that does not loop stops recording once it is full.
        /// </summary>
        public static bool IsRecording(string deviceName)
        {
            return s_Clip != null && (s_Loop || Capture() < s_Clip.samples);
        }

        /// <summary>
        /// The sample the device writes next into its clip (0 once a clip that does not loop is full).
        /// </summary>
        public static int GetPosition(string deviceName)
        {
            if (s_Clip == null)
            {
                return 0;
            }

            Capture();
            return s_Captured % s_Clip.samples;
        }

        public static void End(string deviceName)
        {
            if (s_Clip != null)
            {
                Capture();
            }

            s_Clip = null;
        }

        /// <summary>
        /// Writes into the clip what the device heard since the last capture.
        /// </summary>
        private static int Capture()
        {
            float[] sample = new float[1];
            int heard = (int)Math.Round((Time.realtimeSinceStartup - s_StartTime) * s_Clip.frequency);
            if (!s_Loop)
            {
                heard = Math.Min(heard, s_Clip.samples);
            }

            for (; s_Captured < heard; s_Captured++)
            {
                sample[0] = s_Captured < s_Input.Length ? s_Input[s_Captured] : 0f;
                s_Clip.SetData(sample, s_Captured % s_Clip.samples);
            }

            return s_Captured;
        }
    }
}
