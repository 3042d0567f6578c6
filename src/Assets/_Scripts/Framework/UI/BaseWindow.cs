/*
 * Base for UI windows: CreateWindowAsync loads a prefab by key, instantiates it under the
 * APP_MOBILE root, normalizes and names it, then opens it. Opening activates the object and runs
 * InitProperty, OnShow and the stored callback in that order. Close hands PageType to UIManager;
 * UnRegisterEvent runs OnClose and drops the callback.
 */
using System.Threading.Tasks;
using UnityEngine;

public delegate void PageOpenedCallback();

public class BaseWindow : MonoBehaviour
{
    public PageType PageType { get; set; }
    public bool isLoading;
    private PageOpenedCallback openedCallback;

    public static async Task<bool> CreateWindowAsync<T>(string key) where T : BaseWindow
    {
        GameObject prefab = await ResManager.instance.LoadAssetAsync<GameObject>(key);
        // Returns false without instantiating when the key yields no prefab or the prefab has no T
        // component.
        if (prefab == null || prefab.GetComponent<T>() == null)
            return false;
        GameObject go = Instantiate(prefab, UIManager.instance.GetTargetWindowRoot(UIWindowType.APP_MOBILE));
        UIManager.instance.NormalizeUI(go);
        go.name = key;
        go.GetComponent<T>().OpenWindow();
        return true;
    }

    public void OpenWindow()
    {
        gameObject.SetActive(true);
        InitProperty();
        OnShow();
        openedCallback?.Invoke();
    }

    public void SetOpenPageCallback(PageOpenedCallback callback)
    {
        openedCallback = callback;
    }

    public void UnRegisterEvent()
    {
        OnClose();
        openedCallback = null;
    }

    public void BringToFront()
    {
        transform.SetAsLastSibling();
    }

    public void Close()
    {
        UIManager.instance.ClosePage(PageType);
    }

    public virtual void InitProperty() { }

    public virtual void OnShow() { }

    public virtual void OnClose() { }

    protected string timeToStr(int time)
    {
        // Pads to two digits: 5 gives "05", 123 stays "123".
        return time.ToString("00");
    }
}
