using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Collects the errors the game logs while it is in use.
/// </summary>
sealed class LogCapture : IDisposable
{
    public readonly List<string> errors = new List<string>();

    public LogCapture()
    {
        Application.logMessageReceived += OnLog;
    }

    void OnLog(string condition, string stackTrace, LogType type)
    {
        if (type == LogType.Error)
        {
            errors.Add(condition);
        }
    }

    public void Dispose()
    {
        Application.logMessageReceived -= OnLog;
    }
}
