// Stand-in for the Unity engine's audio assets: an AudioClip holds interleaved float samples.
using System;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public delegate void PCMReaderCallback(float[] data);

        public delegate void PCMSetPositionCallback(int position);

        private float[] m_Data;

        public int samples { get; private set; }

        public int channels { get; private set; }

        public int frequency { get; private set; }

        public float length
        {
            get { return frequency == 0 ? 0f : (float)samples / frequency; }
        }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            // The stream argument is ignored in this stub, unlike Unity, where it makes a streamed
            // clip.
            return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, m_Data = new float[lengthSamples * channels] };
        }

        /// <summary>
        /// Copies samples from offsetSamples on, as many as data holds (interleaved by channel).
        /// </summary>
        public bool GetData(float[] data, int offsetSamples)
        {
            Array.Copy(m_Data, offsetSamples * channels, data, 0, Math.Min(data.Length, m_Data.Length - offsetSamples * channels));
            // This stub always reports success, whereas Unity's GetData returns false when the
            // clip's samples cannot be read.
            return true;
        }

        public bool SetData(float[] data, int offsetSamples)
        {
            Array.Copy(data, 0, m_Data, offsetSamples * channels, Math.Min(data.Length, m_Data.Length - offsetSamples * channels));
            return true;
        }
    }

    public partial class AsyncOperation
    {
        public bool isDone { get; internal set; }

        public float progress { get; internal set; }
    }
}
