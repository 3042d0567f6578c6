/*
 * Runs the end-of-level settlement window. InitProperty sets the award to 105 coins, builds the
 * rank display from one prefab per digit, and starts the ShowUp coroutine. ShowUp spawns a victory
 * effect, starts the background spin and tweens the tips and buttons in. Until ShowUp sets
 * isAbleToOperate, every button handler returns at once. Sharing, or a rewarded ad that succeeds,
 * doubles GM.inst.getAwardNum and reveals the continue button. Continue locks the window and runs
 * NextLevel, which loads the next level behind a transition scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public partial class SettleUI : BaseWindow
{
    [SerializeField]
    private Text ui_total_coin_num;
    public Text doubleCoinText;
    public Text doubleCoinTextShadow;
    [SerializeField]
    private Transform coinTargetTrans;
    [SerializeField]
    private Transform smallCoinTrans;
    [SerializeField]
    private Transform bigCoinTrans;
    [SerializeField]
    private Transform coinsLayer;
    [SerializeField]
    private Transform ui_rank_num;
    
    private List<Vector3> centerPositions = new List<Vector3>();
    private bool isAbleToOperate = false;
    private int coinGot = 0;
    private int startCoin;
    private int baseCoin;
    [SerializeField]
    private Button ui_share_btn;
    [SerializeField]
    private Button ui_ad_btn;
    [SerializeField]
    private Button ui_continue_btn;
    [SerializeField]
    private Transform ui_background_y;
    [SerializeField]
    private Transform ui_background_b;
    [SerializeField]
    private Transform ui_tip1;
    [SerializeField]
    private Transform ui_tip2;
    [SerializeField]
    private Text ui_level_coin_num;
    private Text ui_kill_coin_num;

    private int maxTimes;
    private int minTimes;
    private int coinsTimes;
    private int progressBarNum;
    private float coinsTime;

    private float time;
    private float lastTime;
    private float bgTime;
    private float bgtime;
    private bool bgMove;

    private void Awake() { }

    public override void OnShow()
    {
        
    }

    /// <summary>
    /// bgTime collects elapsed seconds and is divided by 20, so the yellow layer turns 1 degree per
    /// second and the blue layer 3. For example, after 10 s bgtime is 0.5, which puts yellow at 10°
    /// and blue at 30°.
    /// </summary>
    private void Update()
    {
        if (bgMove)
        {
            bgTime += Time.deltaTime;
            bgtime = bgTime / 20;
            ui_background_y.transform.eulerAngles=new Vector3(0f,0f, 20 * bgtime);
            ui_background_b.transform.eulerAngles=new Vector3(0f,0f, 60 * bgtime);
        }
    }

    public void SetNo1Show()
    {
        // Tweens the ad button's anchored position to (0,0) over 0.33 s; OutBack overshoots
        // slightly before it settles.
        DOTween.To(() => ui_ad_btn.transform.GetComponent<RectTransform>().anchoredPosition, x => ui_ad_btn.transform.GetComponent<RectTransform>().anchoredPosition = x, new Vector2(0, 0), 0.33f).SetEase(Ease.OutBack);
        ui_continue_btn.gameObject.SetActive(true);
    }

    /// <summary>
    /// Builds the rank from one prefab per decimal character of num. Rank 12, for example, loads
    /// ui_rank_1 and then ui_rank_2.
    /// </summary>
    private void SetPlayerRank(int num)
    {
        string numStr = num.ToString();
        GameObject digit;
        for (int i = 0; i < numStr.Length; i++)
        {
            digit = ResManager.instance.Load<GameObject>("ui_prefab/settle/ui_rank_" + num.ToString()[i] + ".prefab");
            digit.transform.parent = ui_rank_num;
            // Every digit is placed at the same local origin with unit scale and no rotation.
            digit.transform.localPosition = Vector3.zero;
            digit.transform.localScale = new Vector3(1f, 1f, 1f);
            digit.transform.localEulerAngles = new Vector3(0, 0, 0);
        }
    }

    public override void OnClose() { }


    private void OnDestroy() { }

    /// <summary>
    /// The award is stored in GM.inst before the label reads it. The coroutine starts last, so the
    /// rank and coin text are already set when the animation begins.
    /// </summary>
    public override void InitProperty()
    {
        startCoin = 105;
        baseCoin = startCoin;
        GM.inst.getAwardNum = baseCoin;
        coinGot = 0;
        // These bound coinsTimes. The int overload of Random.Range excludes its upper bound, so
        // draws fall in 15 to 39.
        maxTimes = 40;
        minTimes = 15;
        ui_total_coin_num.text = GM.inst.getAwardNum.ToString();
        SetPlayerRank(GM.inst.mainPlayerRank);
        this.StartCoroutine(ShowUp());
    }

    /// <summary>
    /// Timeline: at 0 s the effect and backgrounds appear and input is enabled, even before the
    /// buttons arrive. tip1 grows at 0.5 s, tip2 at 1.1 s, and the share and ad buttons slide in at
    /// 1.45 s.
    /// </summary>
    private IEnumerator ShowUp()
    {
        ShowModel();
        GameObject effect1 = ResManager.instance.Load<GameObject>("prefab/effect/vfx/Vfx_Victoria.prefab", true);
        // The effect goes under coinsLayer and is reset to an identity local transform.
        effect1.transform.SetParent(coinsLayer);
        effect1.transform.localPosition = new Vector3(0, 0, 0);
        effect1.transform.parent = coinsLayer;
        effect1.transform.localEulerAngles = new Vector3(0, 0, 0);
        effect1.transform.localScale = new Vector3(1, 1, 1);

        isAbleToOperate = true;
        ui_background_y.gameObject.SetActive(true);
        ui_background_b.gameObject.SetActive(true);
        bgMove = true;
        yield return new WaitForSeconds(0.5f);
        ui_tip1.transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f);
        yield return new WaitForSeconds(0.6f);
        ui_tip2.transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f);
        yield return new WaitForSeconds(0.35f);
        DOTween.To(() => ui_share_btn.transform.GetComponent<RectTransform>().anchoredPosition, x => ui_share_btn.transform.GetComponent<RectTransform>().anchoredPosition = x, new Vector2(0, 0), 0.33f).SetEase(Ease.OutBack);
        DOTween.To(() => ui_ad_btn.transform.GetComponent<RectTransform>().anchoredPosition, x => ui_ad_btn.transform.GetComponent<RectTransform>().anchoredPosition = x, new Vector2(0, 0), 0.33f).SetEase(Ease.OutBack);
    }


    public void OnShareButtonPressed()
    {
        if (!isAbleToOperate)
            return;
        // The award doubles right after share is called; no share result is awaited. Each press
        // that gets past the guard doubles it again, so 105 becomes 210 and then 420.
        SDKMgr.instance.share(null);
        coinsTimes = Random.Range(minTimes, maxTimes);
        GM.inst.getAwardNum = GM.inst.getAwardNum * 2;
        ui_continue_btn.gameObject.SetActive(true);
        DOTween.To(() => ui_continue_btn.transform.GetComponent<RectTransform>().anchoredPosition, x => ui_continue_btn.transform.GetComponent<RectTransform>().anchoredPosition = x, new Vector2(0, 0), 0.33f).SetEase(Ease.OutBack);
        HideSelectButton();
    }

    public void OnDoubleCoinButtonPressed()
    {
        if (!isAbleToOperate)
            return;

        // Doubling happens only in the callback when success is true. On failure, the award and
        // the buttons stay as they were.
        SDKMgr.instance.showAd(ADAction.CoinChange, success =>
        {
            if (success)
            {
                coinsTimes = Random.Range(minTimes, maxTimes);
                GM.inst.getAwardNum = GM.inst.getAwardNum * 2;
                ui_continue_btn.gameObject.SetActive(true);
                DOTween.To(() => ui_continue_btn.transform.GetComponent<RectTransform>().anchoredPosition, x => ui_continue_btn.transform.GetComponent<RectTransform>().anchoredPosition = x, new Vector2(0, 0), 0.33f).SetEase(Ease.OutBack);
                HideSelectButton();
            }
        });
    }

    public void OnContinueButtonPressed()
    {
        if (!isAbleToOperate)
            return;
        // The flag is cleared before the async load begins. Repeat presses on any of the three
        // buttons then return early instead of starting a second transition.
        isAbleToOperate = false;

        SelectUi();
        NextLevel();
    }


    private async void NextLevel()
    {
        GameObject player;

        // The transition scene is awaited first, so the screen is covered before the game state
        // advances and this window closes.
        player = await ClientMgr.Instance.ShowTransScene();
        GM.inst.NextLevel();
        
        Close();
        UIManager.instance.OpenPage(PageType.PlayingUI);

        // The level picks the loader: 1–3 uses ZD1, 4–6 uses ZD2, anything higher uses ZD3. Level
        // 5, for example, goes to ShowZD2Level.
        if (GameData.inst.data.level <= 3)
            await LevelManager.ShowZD1Level(GameData.inst.data.level);

        else if(3 < GameData.inst.data.level && GameData.inst.data.level <= 6)  
            await LevelManager.ShowZD2Level(GameData.inst.data.level);

        else
            await LevelManager.ShowZD3Level(GameData.inst.data.level);

        // exitingLevel is cleared only after the new level has loaded. The transition is hidden
        // next, and cache and asset cleanup run last.
        ClientMgr.Instance.exitingLevel = false;
        await ClientMgr.Instance.HideTransScene();
        Caching.ClearCache();
        PlayerPrefs.SetString("isFuhuo", "no");
        Resources.UnloadUnusedAssets();

    }

    private IEnumerator CoinMove(Transform startTrans)
    {
        yield return new WaitForSeconds(1f);

        // The coin's destination is read from a "moneyPos" child of the object named "PlayingUI".
        // That object has to exist in the scene when this runs.
        var moneyPos = GameObject.Find("PlayingUI").transform.Find("moneyPos").transform;
        DOTween.To(() => coinTargetTrans.transform.GetComponent<RectTransform>().anchoredPosition, x => coinTargetTrans.transform.GetComponent<RectTransform>().anchoredPosition = x, new Vector2( -280, 523), 1f);
        var lastTrans = Instantiate(smallCoinTrans);
        lastTrans.SetParent(coinsLayer);
        lastTrans.transform.localScale = new Vector3(1f, 1f, 1f);
        lastTrans.GetComponent<Image>().gameObject.SetActive(true);
        // The clone first scatters to a random point within about ±250 x and ±180 y of (-280,
        // 523), taking 0.2–0.5 s. It then flies toward moneyPos.
        lastTrans.DOLocalMove(new Vector3(-280 + Random.Range(-250, 250), 523 + Random.Range(-180, 180), 0), Random.Range(0.2f, 0.5f)).OnComplete(() =>
        {
            lastTrans.DOLocalMove(moneyPos.localPosition, 1f);
            // The half-scale tween takes 0.5 s and destroys the coin when it finishes. That ends
            // the coin halfway through its 1 s flight.
            lastTrans.DOScale(new Vector3(0.5f, 0.5f, 0), 0.5f).OnComplete(() =>
            {
                Destroy(lastTrans.gameObject);
            });
        });
        yield return new WaitForSeconds(0.03f);
    }

    private void ClearModel()
    {
        // Unity's bool check on an Object treats destroyed objects as false. Setting the field to
        // null makes later checks see the model as gone.
        if (ClientMgr.Instance.playerModel)
        {
            Object.Destroy(ClientMgr.Instance.playerModel);
            ClientMgr.Instance.playerModel = null;
        }
    }

    private async void ShowModel() { }

    private void UpdateProgressBar(int num)
    {
    }

    private void UpdateNumber(int num)
    {
        // This updates only the total label, not GM.inst.getAwardNum.
        ui_total_coin_num.text = num.ToString();
    }

    private void SelectUi()
    {
    }
}
