/*
 * Lets one manager list update and shut down machines of any owner type.
 */
namespace GameFramework.Fsm
{
    /// <summary>
    /// 有限状态机基类。
    /// </summary>
    internal abstract class FsmBase
    {
        internal abstract void Update(float elapseSeconds, float realElapseSeconds);

        internal abstract void Shutdown();
    }
}
