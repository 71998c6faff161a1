namespace GameFramework.SDK
{
    /// <summary>
    /// SDK 回调事件。
    /// </summary>
    public sealed class SDKResultEventArgs : GameFrameworkEventArgs
    {
        /// <summary>
        /// 初始化 SDK 回调事件的新实例。
        /// </summary>
        /// <param name="sender">回调的 SDK 辅助器。</param>
        /// <param name="json">SDK回调参数。</param>
        public SDKResultEventArgs(object sender, string json)
        {
            Sender = sender;
            Json = json;
        }

        /// <summary>
        /// 获取回调的 SDK 辅助器。
        /// </summary>
        public object Sender { get; private set; }

        /// <summary>
        /// 获取SDK回调参数。
        /// </summary>
        public string Json { get; private set; }
    }
}
