using GameFramework.Event;

namespace GameFramework.SDK
{
    /// <summary>
    /// SDK 不支持的功能事件。
    /// </summary>
    public sealed class SDKDontSupportEventArgs : GameEventArgs
    {
        /// <summary>
        /// 获取或设置事件编号。
        /// </summary>
        public static readonly int EventId = typeof(SDKDontSupportEventArgs).GetHashCode();

        /// <summary>
        /// 初始化 SDK 不支持的功能事件的新实例。
        /// </summary>
        /// <param name="sender">SDK 辅助器。</param>
        /// <param name="platformKey">平台的字典键。</param>
        /// <param name="featureKey">功能的字典键。</param>
        public SDKDontSupportEventArgs(object sender, string platformKey, string featureKey)
        {
            Sender = sender;
            PlatformKey = platformKey;
            FeatureKey = featureKey;
        }

        /// <summary>
        /// 获取事件类型编号。
        /// </summary>
        public override int Id => EventId;

        /// <summary>
        /// 获取 SDK 辅助器。
        /// </summary>
        public object Sender { get; private set; }

        /// <summary>
        /// 获取平台的字典键。
        /// </summary>
        public string PlatformKey { get; private set; }

        /// <summary>
        /// 获取功能的字典键。
        /// </summary>
        public string FeatureKey { get; private set; }
    }
}
