/*
 * Sends messages to the Unity console at log, warning or error level, each prefixed with
 * "SharedGameData: " so they stand apart from other output.
 */
using UnityEngine;

namespace SharedGameData
{
    public static class Print
    {
        public static void Log(string message)
        {
            UnityEngine.Debug.Log("SharedGameData: " + message);
        }

        public static void LogWarning(string message)
        {
            UnityEngine.Debug.LogWarning("SharedGameData: " + message);
        }

        public static void LogError(string message)
        {
            UnityEngine.Debug.LogError("SharedGameData: " + message);
        }
    }
}
