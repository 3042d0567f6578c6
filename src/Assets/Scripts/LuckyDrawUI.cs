/*
 * Eight-slot prize wheel: the lottery button disables itself and starts Spin, which moves a
 * highlight across the PitchOn images for a random number of steps and awards the coins of the
 * slot it stops on. The start slot comes from InitData.LuckyDrawCount, read on each OnShow.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class LuckyDrawUI : BaseWindow
{
    Button ui_CloseBtn;
    Button ui_LotteryBtn;
    Image ui_PitchOns;

    int limit;
    int maxLimit;
    int style;
    int number;
    int[] coinAwards = { 100, 200, 300, 400, 500, 600, 700, 900 };


    float time;
    bool isrun;
    void Awake()
    {
        ui_CloseBtn = transform.Find("CloseBtn").GetComponent<Button>();
        ui_LotteryBtn = transform.Find("Lottery").GetComponent<Button>();
        ui_PitchOns = transform.Find("PitchOns").GetComponent<Image>();
    }
    // Use this for initialization
    void Start()
    {
        //转盘按钮监听事件
        ui_LotteryBtn.onClick.AddListener(LotteryBtn);
        ui_CloseBtn.onClick.AddListener(CloseBtn);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public override void OnShow()
    {
        style = 0;
        number = style = InitData.LuckyDrawCount;
        //开始标记
        isrun = false;
        // The lottery button is re-enabled only here, so one spin is allowed per showing.
        ui_LotteryBtn.interactable = true;
    }

    public override void OnClose()
    {
    }

    #region btnEvent
    /// <summary>
    /// 界面关闭
    /// </summary>
    void CloseBtn()
    {
        Close();

        UIMenu.Instance.UpdateMenu(InitData.isMenu);
    }
    #endregion

    #region 转盘按钮
    void LotteryBtn()
    {
        LuckyDraw();
    }

    void LuckyDraw()
    {
        isrun = true;
        ui_LotteryBtn.interactable = false;
        StartCoroutine(Spin());
    }

    void ChangeLimit()
    {
    }

    IEnumerator Spin()
    {
        //启动转盘
        if (false == isrun)
        {
            yield break;
        }
        // Random.Range excludes its max, and number's offset cancels out in the prize, so the
        // prize index is r % 8 for r in 18 to 26: slot 2 comes from both 18 and 26 (2 in 9), every
        // other slot 1 in 9.
        int steps = Random.Range(2 * 9 + (8 - number % 8), 3 * 9 + (8 - number % 8));
        for (int i = 0; i < steps; i++)
        {
            // Delay shrinks from 0.15 s at i = 0 to 0.12 s at i = 20.
            yield return new WaitForSeconds((10f - i * 0.1f) * 0.015f);
            this.transform.Find("PitchOn (" + ((i + number) % 8 + 1) + ")").GetComponent<Image>().enabled = false;
            this.transform.Find("PitchOn (" + ((i + number + 1) % 8 + 1) + ")").GetComponent<Image>().enabled = true;
        }
        // Matches the last highlight: with number 3 and 25 steps, the last iteration turns on
        // PitchOn 5 and prize is 4, giving 500 coins.
        var prize = (steps + number) % 8;
        switch (prize)
        {
            case 0: GM.inst.AddCoin(100); break;
            case 1: GM.inst.AddCoin(200); break;
            case 2: GM.inst.AddCoin(300); break;
            case 3: GM.inst.AddCoin(400); break;
            case 4: GM.inst.AddCoin(500); break;
            case 5: GM.inst.AddCoin(600); break;
            case 6: GM.inst.AddCoin(700); break;
            case 7: GM.inst.AddCoin(900); break;
        }
        //未开启抽奖权限
        if (false == InitData.LuckyDrawSwitch)
        {
            yield break;
        }
        UIMenu.Instance.UpdateMenu(InitData.isMenu);
    }
    #endregion
}
