/*
 * A lazily created singleton base that is not a MonoBehaviour; inst and instance return the same
 * object, made on first access, plus space-joined logging helpers.
 */
using UnityEngine;

public class Singleton<T> where T : Singleton<T>, new()
{
    private static T _inst;

    public static T inst => _inst ??= new T();

    public static T instance => inst;

    protected void logi(params object[] msg) => Debug.Log(string.Join(" ", msg));

    protected void logw(params object[] msg) => Debug.LogWarning(string.Join(" ", msg));

    protected void loge(params object[] msg) => Debug.LogError(string.Join(" ", msg));
}
