// Stand-in for the Unity engine's AudioSource. Nothing is heard: the source plays its clip in step with
// the frame clock, its time running on while it plays, and stops at the clip's end unless it loops.
namespace UnityEngine
{
    public sealed class AudioSource : Behaviour
    {
        private bool m_Paused;

        public AudioClip clip { get; set; }

        public float volume { get; set; } = 1f;

        public float pitch { get; set; } = 1f;

        public bool mute { get; set; }

        public bool loop { get; set; }

        public float time { get; set; }

        public bool isPlaying { get; private set; }

        public void Play()
        {
            time = 0f;
            m_Paused = false;
            isPlaying = clip != null;
        }

        public void Stop()
        {
            time = 0f;
            m_Paused = false;
            isPlaying = false;
        }

        public void Pause()
        {
            m_Paused |= isPlaying;
            isPlaying = false;
        }

        public void UnPause()
        {
            isPlaying |= m_Paused;
            m_Paused = false;
        }

        private void Update()
        {
            if (!isPlaying)
            {
                return;
            }

            time += Time.unscaledDeltaTime * pitch;
            if (time >= clip.length)
            {
                if (loop && clip.length > 0f)
                {
                    time %= clip.length;
                }
                else
                {
                    Stop();
                }
            }
        }
    }
}
