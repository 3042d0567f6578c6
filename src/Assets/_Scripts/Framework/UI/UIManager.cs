/*
 * Loads, shows and hides UI pages under a set of layered canvases. Init builds one Canvas root per
 * UIWindowType, then creates the page table and opens the first page. OpenPage either loads a page
 * through ResManager, instantiates it and parents it under the APP_MOBILE root, or re-shows a page
 * it already has; both paths hook up the page's BaseWindow and any ArrangePopup. ClosePage hides a
 * page and can also destroy it and drop its entry. The pages dictionary is the shared state: an
 * entry exists from the moment loading starts, flagged isLoading until the asset arrives.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

//int 临时ID _类别_枚举
public enum UIWindowType : int
{
    /// <summary>
    /// Each value becomes its root canvas's sortingOrder, so a larger value draws on top: GM_TOOL
    /// (1000) is above WORLD_MAP (200). Values must not be negative.
    /// </summary>
    APP_MOBILE = 100,
    WORLD_MAP = 200,
    WORLD_FAMILY_BUILD = 306,
    GM_TOOL = 1000,
}
public enum PageType : int
{
    /// <summary>
    /// ToString of each value is the Addressables key OpenPage loads and the name given to the
    /// instance. Values run upward from 20.
    /// </summary>
    DaoJiShi = 20,
    LuckyDrawUI,
    GetAwardUI,
    PlayerScene,
    PlayingUI,
    GuideUI,
    LoseUI,
    ShopUI,
    SettleUI,
    UI_Match,
    DailyTaskUI,
}

/// <summary>
/// Per-page record held in UIManager.pages, keyed by PageType.
/// </summary>
public class PageBean
{
    private PageType _pageType;
    public GameObject _pageGo;
    public BaseWindow window;
    public PageOpenedCallback openPageCallback;
    /// <summary>
    /// A page that was hidden by ClosePage stays in pages with its instance, so it counts as loaded
    /// but not open.
    /// </summary>
    public bool isOpen { get { return _pageGo != null && _pageGo.activeSelf; } }
    /// <summary>
    /// True only while OpenPage awaits the asset, so a second OpenPage for the same type returns
    /// early instead of loading twice.
    /// </summary>
    public bool isLoading = false;
}


public partial class UIManager : MonoBehaviour
{
    static UIManager _instance;
    /// <summary>
    /// On first access, builds a GameObject named "UIManager" and adds this component to it. Only
    /// this getter assigns _instance.
    /// </summary>
    public static UIManager instance
    {
        get
        {
            if (_instance == null)
            {
                _holder = new GameObject("UIManager");
                _instance = _holder.AddComponent<UIManager>();
            }
            return _instance;
        }
    }
    #region 定义数据
    private static GameObject _holder;

    private Dictionary<UIWindowType, WindowRootInfo> m_WindowRootDic;
    public string popupText = "";

    /// <summary>
    /// startDepth is the sorting order plus 10; for example, APP_MOBILE (100) gets 110.
    /// </summary>
    private class WindowRootInfo
    {
        public Transform root;
        public int startDepth;
    }

    #endregion
    #region 对外接口

    //初始化
    public void Init()
    {
        Debug.Log("UIManager Init");


        // Roots must exist before OpenPage parents pages under them, and pages must exist before
        // the isOpen and isLoad checks, so this order matters.
        InitWindowRoot();


        pages = new Dictionary<PageType, PageBean>();

        OpenPage(PageType.DaoJiShi);
    }

    #region 获取UIRoot节点
    //初始化窗口根节点
    private void InitWindowRoot()
    {
        // 层级由UIWindowType枚举类型从小到大依次排列
        m_WindowRootDic = new Dictionary<UIWindowType, WindowRootInfo>();
        // Enum.GetValues returns the values in ascending numeric order. Each value gets its own
        // root GameObject with its own Canvas.
        foreach (UIWindowType windowType in Enum.GetValues(typeof(UIWindowType)))
        {
            GameObject subRoot = new GameObject(windowType.ToString());
            Canvas canvas = subRoot.AddComponent<Canvas>();
            UnityEngine.Assertions.Assert.IsFalse((int)windowType < 0, $"窗口类型为负整数 WindowType = {windowType} 的UIWindow非法，请在Config界面修改为非负整数");
            //sortOrder不允许设置负数
            canvas.sortingOrder = (int)windowType;
            WindowRootInfo rootInfo = new WindowRootInfo();
            rootInfo.root = subRoot.transform;
            rootInfo.startDepth = (int)windowType + 10;

            m_WindowRootDic.Add(windowType, rootInfo);
        }
    }

    /// <summary>
    /// A type with no root logs an error and returns null.
    /// </summary>
    public Transform GetTargetWindowRoot(UIWindowType windowType)
    {
        WindowRootInfo rootInfo = null;
        if (!m_WindowRootDic.TryGetValue(windowType, out rootInfo))
        {
            Debug.LogError($"获取不到界面的根节点，windowType = {windowType}");
            return null;
        }
        return rootInfo.root;
    }
    //设置物件Root下的index
    private int SetItemIndex(Transform parent, int id)
    {
        // Only the first child is examined. An empty root gives 0. A first child whose name maps
        // to a tracked page gives that page's sibling index plus 1, which is 1 for the first
        // child. A first child with no tracked page gives 100.
        int index = 0;
        if (parent.childCount > 0)
        {
            for (int i = 0; i < parent.childCount; i++)
            {
                if (i == 0)
                {
                    instance.pages.TryGetValue(GetPageType(parent.GetChild(i).gameObject.name), out PageBean bean);
                    //在设置的时候加上当前这个物件
                    index = bean == null ? 100 : bean._pageGo.transform.GetSiblingIndex() + 1;
                    break;
                }
            }
        }

        return index;
    }
    #endregion

    #region 资源加载
    private bool isLoad(PageType pageType)
    {
        // True as soon as OpenPage adds the entry, including while the asset is still loading.
        if (pages.ContainsKey(pageType))
            return true;
        else
            return false;
    }
    private bool isOpen(PageType pageType)
    {
        if (pages.ContainsKey(pageType))
            return pages[pageType].isOpen;
        else
            return false;
    }
    public async void OpenPage(PageType pageType, PageOpenedCallback callback = null)
    {
        string newKey = pageType.ToString();
        // && binds tighter than ||, so this returns when the page is already open, or when its
        // entry exists and is still loading.
        if (isOpen(pageType) || isLoad(pageType) && pages[pageType].isLoading)
        {
            Debug.Log("OpenPage error isOpen: " + newKey);
            return;
        }
        PageBean bean = isLoad(pageType) ? pages[pageType] : null;
        if (bean == null)
        {
            // The entry is stored before the await so that calls made during loading see
            // isLoading.
            bean = (instance.pages[pageType] = new PageBean());
            bean.openPageCallback = callback;
            bean.isLoading = true;
            var targetGo = await ResManager.instance.LoadAssetAsync<GameObject>(newKey);
            bean.isLoading = false;
            // A failed load removes the entry so a later OpenPage can try again.
            if (targetGo == null)
            {
                pages.Remove(pageType);
                return;
            }
            GameObject go = UnityEngine.Object.Instantiate<GameObject>(targetGo);
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;

            NormalizeUI(go);
            bean._pageGo = go;

            // The index is computed before the new instance is parented. Every page goes under the
            // APP_MOBILE root, whatever its type.
            int index = SetItemIndex(GetTargetWindowRoot(UIWindowType.APP_MOBILE), (int)pageType);
            go.transform.SetParent(GetTargetWindowRoot(UIWindowType.APP_MOBILE), false);
            go.transform.SetSiblingIndex(index);
            // Naming the instance after its PageType lets SetItemIndex map children back to their
            // pages.
            go.name = pageType.ToString();
            go.SetActive(true);
            Debug.Log("UIManager SetChildIndex");
            //如果窗口设置成级联窗口，那么就会把它前面的级联窗口root层级设置为会话模式
            ArrangePopup popup = go.transform.GetComponent<ArrangePopup>();
            if (popup != null)
                popup.AddPopup(pageType.ToString());

            // BaseWindow is looked up on the root first, then in children. Without one, the page
            // is still shown but gets no callback and no OpenWindow call.
            bean.window = bean._pageGo.GetComponent<BaseWindow>();
            if (bean.window == null)
                bean.window = bean._pageGo.GetComponentInChildren<BaseWindow>();
            if (bean.window != null)
            {
                // In this path, ArrangeWindow runs after OpenWindow; in the reuse path below, it
                // runs before.
                bean.window.BringToFront();
                bean.window.PageType = pageType;
                bean.window.SetOpenPageCallback(bean.openPageCallback);
                bean.window.OpenWindow();
                ArrangePopup arrangePopup = bean._pageGo.transform.GetComponent<ArrangePopup>();
                if (arrangePopup != null)
                {
                    arrangePopup.ArrangeWindow();
                }
            }
            else
            {
                Debug.Log("can't get window component:  windowTpye -- " + pageType.ToString());
            }
        }
        else
        {
            // Reuse path: the existing instance and its cached BaseWindow are used without loading
            // anything.
            GameObject go = bean._pageGo;

            //先把上一个级联窗口模式的窗口恢复出来
            ArrangePopup popup = go.GetComponent<ArrangePopup>();
            if (popup != null)
                popup.AddPopup(pageType.ToString());
            //把对应的回调设置
            //把对应的page Bring它前面一层
            Debug.Log("isLoad:" + pageType.ToString());
            BaseWindow window = bean.window;
            if (window != null)
            {
                // Replaces the callback kept from the first open; it may be null.
                window.SetOpenPageCallback(callback);
                window.BringToFront();
                ArrangePopup arrangePopup = go.transform.GetComponent<ArrangePopup>();
                if (arrangePopup != null)
                    arrangePopup.ArrangeWindow();
                window.OpenWindow();
            }
            else
            {
                Debug.Log("can't get window component:  windowTpye -- " + pageType.ToString());
            }
        }
    }
    #endregion

    /// <summary>
    /// 标准化UI，当该物件被实例化时，走该函数来设置物体
    /// </summary>
    /// <param name="go"></param>
    public void NormalizeUI(GameObject go)
    {
        // Resets the local transform to identity: zero position, no rotation, unit scale.
        Transform trans = go.transform;
        trans.localPosition = Vector3.zero;
        trans.localRotation = Quaternion.identity;
        trans.localScale = Vector3.one;
    }


    /// <summary>
    /// A type with no entry is ignored. With destroy false, the instance is only deactivated and
    /// kept for reuse by OpenPage.
    /// </summary>
    public void ClosePage(PageType pageType, bool destroy = false)
    {
        string newKey = pageType.ToString();
        if (pages.TryGetValue(pageType, out PageBean popupBean))
        {
            if (popupBean != null)
            {
                //只是隐藏UI
                Debug.Log("UIManager SetActive: " + pageType.ToString());
                popupBean._pageGo.SetActive(false);
                //把当前的Popup，在级联数组里消除掉
                ArrangePopup arrPopup = popupBean._pageGo.GetComponent<ArrangePopup>();
                if (arrPopup != null)
                {
                    arrPopup.RemoveFromCascadingWindowList();
                }
                if (destroy)
                {
                    pages.Remove(pageType);
                    ResManager.instance.ReleaseInstance(popupBean._pageGo);
                    instance.pages.Remove(pageType);
                }
                // Runs on every close, after the destroy branch, using the same bean reference.
                if (popupBean.window)
                {
                    popupBean.window.UnRegisterEvent();
                }
            }
        }
    }
    /// <summary>
    /// Created in Init; OpenPage and ClosePage keep this in step with the page instances.
    /// </summary>
    private Dictionary<PageType, PageBean> pages;
    private Transform rootTrans;
    #endregion


    //将物件，设置成最前面
    private void BringGoToFront(Transform trans)
    {
        // Does nothing when the object is already the last sibling. Otherwise it moves to the end
        // and draws above its siblings on the same canvas. Needs a parent.
        var layoutIndex = trans.GetSiblingIndex();
        if (layoutIndex == trans.parent.childCount - 1)
            return;

        trans.SetAsLastSibling();
    }
}
