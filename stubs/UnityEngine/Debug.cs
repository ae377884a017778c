// Stand-in for the Unity engine (UnityEngine): Debug prints to the console, filtered by
// Debug.unityLogger.logEnabled and filterLogType as Unity's logger does.
using System;

namespace UnityEngine
{
    public enum LogType { Error, Assert, Warning, Log, Exception }

    public interface ILogger
    {
        bool logEnabled { get; set; }
        LogType filterLogType { get; set; }
        bool IsLogTypeAllowed(LogType logType);
        void Log(LogType logType, object message);
    }

    public class Logger : ILogger
    {
        public bool logEnabled { get; set; } = true;
        public LogType filterLogType { get; set; } = LogType.Log;

        /// <summary>An exception always passes; other types pass up to the filter, in LogType's order.</summary>
        public bool IsLogTypeAllowed(LogType logType)
        {
            return logEnabled && (logType == LogType.Exception || filterLogType == LogType.Exception || logType <= filterLogType);
        }

        public void Log(LogType logType, object message)
        {
            if (!IsLogTypeAllowed(logType)) return;
            string text = message == null ? "Null" : message.ToString();
            Console.WriteLine(logType == LogType.Log ? text : "[" + logType + "] " + text);
            Application.RaiseLog(text, logType);
        }
    }

    public static class Debug
    {
        public static ILogger unityLogger { get; } = new Logger();
        public static void Log(object message) { unityLogger.Log(LogType.Log, message); }
        public static void LogWarning(object message) { unityLogger.Log(LogType.Warning, message); }
        public static void LogWarningFormat(string format, params object[] args) { LogWarning(string.Format(format, args)); }
        public static void LogError(object message) { unityLogger.Log(LogType.Error, message); }
        public static void LogException(Exception e) { unityLogger.Log(LogType.Exception, e); }
    }
}
