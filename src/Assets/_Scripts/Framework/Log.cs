/*
 * Joins message parts with spaces and logs them as Unity warnings or errors.
 */
using UnityEngine;

public static class Log
{
    public static void Warning(object context, params object[] msg) => Debug.LogWarning(string.Join(" ", msg));

    public static void Error(object context, params object[] msg) => Debug.LogError(string.Join(" ", msg));
}
