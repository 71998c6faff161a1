namespace GameFramework.Timer
{
    /// <summary>
    /// 计时器触发回调函数。
    /// </summary>
    /// <param name="serialId">计时器的序列编号。</param>
    /// <param name="userData">用户自定义数据。</param>
    public delegate void TimerTrigger(int serialId, object userData);
}
