/*
 * Game-over window with a 15-second countdown, a pulsing heart image and revive and cancel
 * buttons. OnShow resets the count and hides the revive button at zero scale. Update ticks the
 * count once per accumulated second, shows the revive button when InitData.isContinueGame is set,
 * and animates the heart while the count is above zero. Both buttons clear the shared continue
 * flags; revive also restores time scale and revives the player.
 */
using System;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
public class LoseUI : BaseWindow
{
    Text ui_CountDownText;
    Image ui_hart_bg;
    Image ui_ReviveBtn_bg;
    public CanvasGroup group;
    private float countTime;

    private int UICountTime;
    private int totalCountTime;
    private bool isClosing;

    private int pulseSpeed;
    // 心的最大缩放
    private float bgMaxScale = 1;

    void Awake()
    {
        ui_CountDownText = transform.Find("CountDown").GetComponent<Text>();
        ui_hart_bg = transform.Find("BgImage").GetComponent<Image>();
        ui_ReviveBtn_bg = transform.Find("ReviveBtn").GetComponent<Image>();
    }
    // Use this for initialization
    public override void OnShow()
    {
        UICountTime = 15;
        totalCountTime = UICountTime;
        gameObject.transform.localScale = new Vector3(1, 1, 1);
        gameObject.transform.Find("ReviveBtn").gameObject.transform.localScale = new Vector3(0, 0, 0);
        pulseSpeed = 0;
        // This starting rate (2 or 5) lasts only until the heart first reaches a scale bound,
        // after which Update switches between 1 and -1.
        pulseSpeed = InitData.isContinueGame ? 2 : 5;
        EventCenter.Broadcast("loseUI");
        Process();
    }

    void Process()
    {
        countTime = 0;
        ui_CountDownText.text = UICountTime.ToString();
    }

    public override void OnClose()
    {
        Debug.Log("隐藏界面");
    }

    // Update is called once per frame
    void Update()
    {
        if (UICountTime > 0)
        {
            if (countTime >= 1)
            {
                if (InitData.isContinueGame)
                {
                    gameObject.transform.Find("ReviveBtn").gameObject.transform.localScale = new Vector3(1, 1, 1);
                }
                UICountTime--;
                ui_CountDownText.text = UICountTime.ToString();
                // Resetting to 0 drops any time past one second, so each tick takes at least a
                // full second.
                countTime = 0;
            }
            // t is the heart's current position in the 0.99 to 1.15 range plus a step: at scale
            // 1.07, pulseSpeed 1 and a 0.016 s frame, t = 0.5 + 0.016, giving about 1.0726.
            ui_hart_bg.transform.localScale = Vector3.Lerp(new Vector3(0.99f, 0.99f, 0.99f), new Vector3(1.15f, 1.15f, 1.15f), (ui_hart_bg.transform.localScale.x - 0.99f) / 0.16f + pulseSpeed * Time.deltaTime);
            if (ui_hart_bg.transform.localScale.x >= 1.14f)
            {
                pulseSpeed = -1;
            }
            if (ui_hart_bg.transform.localScale.x <= 1.0f)
            {
                pulseSpeed = 1;
            }
            countTime += Time.deltaTime;
        }
        //判断1秒

    }
    #region ui界面
    public override void InitProperty()
    {
    }
    #endregion

    public void OnReviveButtonPressed()
    {
        ReviveSuccessed();
        Close();
    }
    async void ReviveSuccessed()
    {
        // The 1 ms delay defers the rest until after OnReviveButtonPressed has called Close.
        await Task.Delay(1);
        if (!Globals.isplay)
        {
            Time.timeScale = 1;
        }
        UIMenu.Instance.PlayerRevive(false);
        SelectEffect.isOpen = false;
        InitData.isContinueGame = false;
    }
    public void OnCancelButtonPressed()
    {
        Debug.Log("舍弃奖励");
        SelectEffect.isOpen = false;
        InitData.isContinueGame = false;
        Close();
        UIMenu.isOpenSelect = false;

    }
}
