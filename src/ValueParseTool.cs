/*
 * Extension helpers for Vector3/string and float parsing, plus a near-zero vector test.
 */
using UnityEngine;

public static class ValueParseTool
{
    public static string Vector3ToStr(this Vector3 vec, char separator = '|') { return null; }
    public static Vector3 ToVector(this string str, char separator = '|') { return new Vector3(); }
    public static float ToFloat(this string str) { return 0; }
    /// <summary>
    /// A squared length under 0.0001 means a length under 0.01.
    /// </summary>
    public static bool bSmall(this Vector3 vec) { return vec.sqrMagnitude < 0.0001f; }
}
