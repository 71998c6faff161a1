namespace GameFramework.Sound
{
    /// <summary>
    /// 声音组接口。
    /// </summary>
    public interface ISoundGroup
    {
        /// <summary>
        /// 获取声音组名称。
        /// </summary>
        string Name
        {
            get;
        }

        /// <summary>
        /// 获取声音代理数。
        /// </summary>
        int SoundAgentCount
        {
            get;
        }

        /// <summary>
        /// 获取声音组中的声音是否避免被同优先级声音替换。
        /// </summary>
        bool AvoidBeingReplacedBySamePriority
        {
            get;
        }

        /// <summary>
        /// 获取声音组静音。
        /// </summary>
        bool Mute
        {
            get;
        }

        /// <summary>
        /// 获取声音组音量。
        /// </summary>
        float Volume
        {
            get;
        }
    }
}
