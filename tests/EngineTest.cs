using System.Globalization;
using System.Threading;
using UnityEngine;

/// <summary>Each test starts from an empty player: no objects, time zero, logging on.</summary>
public abstract class EngineTest
{
    protected EngineTest()
    {
        Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        Engine.Reset();
        Debug.unityLogger.logEnabled = true;
        Debug.unityLogger.filterLogType = LogType.Log;
    }
}
