using GameFramework.Event;

namespace GameFramework.Localstorage
{
    /// <summary>
    /// 连接数据库失败事件。
    /// </summary>
    public class LocalstorageConnectFaildEventArgs : GameEventArgs
    {
        /// <summary>
        /// 初始化连接数据库失败事件的新实例。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="message">失败原因。</param>
        public LocalstorageConnectFaildEventArgs(object sender,  string message)
        {
            // Sender and Message are assigned only here. Their private setters keep the instance
            // read-only after construction.
            Sender = sender;
            Message = message;
        }

        /// <summary>
        /// 获取连接数据库失败事件编号。
        /// </summary>
        public static readonly int EventId = typeof(LocalstorageConnectFaildEventArgs).GetHashCode();

        /// <summary>
        /// 获取连接数据库失败事件编号。
        /// </summary>
        public override int Id
        {
            get
            {
                // Every instance returns the same id, derived from the type's hash code.
                // Subscribers match on EventId, which should only be compared within one process
                // run.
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

        /// <summary>
        ///失败原因
        /// </summary>
        public string Message
        {
            get;
            private set;
        }
    }
}
