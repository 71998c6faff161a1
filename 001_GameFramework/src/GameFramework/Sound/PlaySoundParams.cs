/*
 * Carries the options for playing one sound: the constructor gives each its starting value and
 * callers change any of them through public setters before passing the object on.
 */
namespace GameFramework.Sound
{
    /// <summary>
    /// 播放声音参数。
    /// </summary>
    public sealed class PlaySoundParams
    {
        /// <summary>
        /// 初始化播放声音参数的新实例。
        /// </summary>
        public PlaySoundParams()
        {
            // A new instance starts at priority 0, without looping, with group volume 1, no
            // fade-in and pitch 1.
            Priority = 0;
            Loop = false;
            VolumeInSoundGroup = 1f;
            FadeInSeconds = 0f;
            Pitch = 1f;
        }

        /// <summary>
        /// 获取或设置声音优先级。
        /// </summary>
        public int Priority
        {
            get;
            set;
        }

        /// <summary>
        /// 获取或设置在声音组内是否静音。
        /// </summary>
        public bool MuteInSoundGroup
        {
            // The constructor never sets this one, so it starts false, the default of any bool.
            get;
            set;
        }

        /// <summary>
        /// 获取或设置是否循环播放。
        /// </summary>
        public bool Loop
        {
            get;
            set;
        }

        /// <summary>
        /// 获取或设置在声音组内音量大小。
        /// </summary>
        public float VolumeInSoundGroup
        {
            get;
            set;
        }

        /// <summary>
        /// 获取或设置声音淡入时间，以秒为单位。
        /// </summary>
        public float FadeInSeconds
        {
            get;
            set;
        }

        /// <summary>
        /// 获取或设置声音音调。
        /// </summary>
        public float Pitch
        {
            get;
            set;
        }
    }
}
