using System.Text.Json;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.ResourceManagement.ResourceProviders;
using UnityEngine.SceneManagement;

/// <summary>
/// 资源加载方式
/// </summary>
public enum LoadType
{
    /// <summary>
    ///内置资源
    /// </summary>
    BUILTIN_RESOURCE,
    /// <summary>
    /// Addressable本地资源
    /// </summary>
    ADDRESSABLE_LOCAL,
    /// <summary>
    /// Addressable资源
    /// </summary>
    ADDRESSABLE
}

public class ResManager : Singleton<ResManager>
{
    private LoadType loadType = LoadType.ADDRESSABLE_LOCAL;

    /// <summary>
    /// Loads through Addressables whatever loadType holds. Only the result is returned; the
    /// operation handle is not kept here.
    /// </summary>
    public async Task<T> LoadAssetAsync<T>(string key) where T : class
    {
        return await Addressables.LoadAssetAsync<T>(key).Task;
    }
    /// <summary>
    /// 加载场景
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public async Task LoadSceneAsync(string name)
    {
        await Addressables.LoadSceneAsync(name).Task;
    }

    public T Load<T>(string key, bool instantiate = true) where T : Object
    {
        T asset = Resources.Load<T>(key);
        // Only GameObjects are instantiated; any other type comes back as the loaded asset itself.
        // A missing key gives null.
        return instantiate && asset is GameObject ? Object.Instantiate(asset) : asset;
    }

    // A game table shipped as JSON text, read into its classes' public fields and properties.
    public T LoadTable<T>(string key)
    {
        // JSON property names must match member names exactly, since no naming policy or
        // case-insensitive option is set.
        return JsonSerializer.Deserialize<T>(Load<TextAsset>(key).text, new JsonSerializerOptions { IncludeFields = true });
    }

    public void ReleaseInstance(GameObject go)
    {
        Object.Destroy(go);
    }

    public static void Init()
    {
        // The returned handle is discarded, so callers do not wait for initialization.
        Addressables.InitializeAsync();
    }
}
