using GameFramework.Event;

namespace GameFramework.Localstorage
{
    /// <summary>
    /// 连接 数据成功事件。
    /// </summary>
    public class LocalstorageConnectSuccessEventArgs : GameEventArgs
    {
        /// <summary>
        /// 初始化连接数据库成功事件的新实例。
        /// </summary>
        /// <param name="sender">事件源。</param>
        public LocalstorageConnectSuccessEventArgs(object sender)
        {
            // Only the sender is carried, since a success event has no message.
            Sender = sender;
        }

        /// <summary>
        /// 获取连接数据库成功事件编号。
        /// </summary>
        public static readonly int EventId = typeof(LocalstorageConnectSuccessEventArgs).GetHashCode();

        /// <summary>
        /// 获取连接数据库成功事件编号。
        /// </summary>
        public override int Id
        {
            get
            {
                // Every instance shares one id computed from the type's hash code. Compare EventId
                // only within the same process run.
                return EventId;
            }
        }

        /// <summary>
        /// 获取事件源。
        /// </summary>
        public object Sender
        {
            get;
            private set;
        }
    }
}
