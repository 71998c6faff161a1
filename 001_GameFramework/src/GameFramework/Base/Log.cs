namespace GameFramework
{
    /// <summary>
    /// 日志类。Messages go to the helper set by SetLogHelper; without one they are dropped.
    /// </summary>
    public static class Log
    {
        private static ILogHelper s_LogHelper = null;

        /// <summary>
        /// 设置日志辅助器。
        /// </summary>
        /// <param name="logHelper">要设置的日志辅助器。</param>
        public static void SetLogHelper(ILogHelper logHelper)
        {
            s_LogHelper = logHelper;
        }

        /// <summary>
        /// 打印信息级别日志，用于记录程序正常运行日志信息。
        /// </summary>
        public static void Info(string format, params object[] args)
        {
            Write(LogLevel.Info, format, args);
        }

        /// <summary>
        /// 打印警告级别日志，建议在发生局部功能逻辑错误，但尚不会导致游戏崩溃或异常时使用。
        /// </summary>
        public static void Warning(string format, params object[] args)
        {
            Write(LogLevel.Warning, format, args);
        }

        /// <summary>
        /// 打印错误级别日志，建议在发生功能逻辑错误，但尚不会导致游戏崩溃或异常时使用。
        /// </summary>
        public static void Error(string message)
        {
            Write(LogLevel.Error, message, null);
        }

        /// <summary>
        /// 打印严重错误级别日志，建议在发生严重错误，可能导致游戏崩溃或异常时使用。
        /// </summary>
        public static void Fatal(string message)
        {
            Write(LogLevel.Fatal, message, null);
        }

        private static void Write(LogLevel level, string format, object[] args)
        {
            if (s_LogHelper == null)
            {
                return;
            }

            s_LogHelper.Log(level, args == null || args.Length == 0 ? format : string.Format(format, args));
        }
    }
}
