using GameFramework.Event;

public class ScreenChangeEventArgs : GameEventArgs
{
    public ScreenChangeEventArgs(object sender, string e)
    {
        Sender = sender;
        Args = e;
    }

    /// <summary>
    /// 事件的唯一标识
    /// </summary>
    public static readonly int EventId = typeof(ScreenChangeEventArgs).GetHashCode();

    /// <summary>
    /// 事件的唯一标识
    /// </summary>
    public override int Id => EventId;

    /// <summary>
    /// 事件发送者
    /// </summary>
    public object Sender { get; private set; }

    /// <summary>
    /// 事件参数详情
    /// </summary>
    public string Args { get; private set; }
}
