namespace GameFramework
{
    /// <summary>
    /// 封装一个方法，该方法具有一个参数并且不返回值。
    /// </summary>
    public delegate void GameFrameworkAction<in T1>(T1 arg1);

    /// <summary>
    /// 封装一个方法，该方法具有两个参数并且不返回值。
    /// </summary>
    public delegate void GameFrameworkAction<in T1, in T2>(T1 arg1, T2 arg2);

    /// <summary>
    /// 封装一个方法，该方法具有三个参数并且不返回值。
    /// </summary>
    public delegate void GameFrameworkAction<in T1, in T2, in T3>(T1 arg1, T2 arg2, T3 arg3);
}
