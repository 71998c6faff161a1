namespace UnityGameFramework.Runtime.MVVM
{
    public partial class DataCommand
    {
        /// <summary>
        /// 执行命令。Calls the Lua function named by Command with the parameters as its arguments.
        /// </summary>
        private void Invoke()
        {
            GameEntry.GetComponent<LuaComponent>().CallFunction(Command, Parameters);
        }
    }
}
