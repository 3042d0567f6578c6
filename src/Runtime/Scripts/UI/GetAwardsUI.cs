/*
 * Two reward popup windows built on BaseWindow. The award popup has fields for an icon, a label, a
 * double button and a decline button, but its lifecycle and button handlers are empty. The gold
 * popup closes the lucky draw page, plays a coin sound when clip playback is enabled, stores a
 * 500-coin award in ActivityManager and opens the award popup to show it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using DG.Tweening;

public class GetAwardUI : BaseWindow
{
    private Image ui_Icon;
    private Text ui_IconText;
    private Button ui_DoubleBtn;
    private Button ui_NoBtn;
    private string award;
    private float num;
    private string getName;

    void Awake()
    {
    }
    void Start()
    {
    }
    void Update()
    {
    }
    public override void OnShow()
    {

    }
    public override void OnClose()
    {

    }
    void DoubleBtn()
    {
    }
    void NoBtn()
    {
    }
}

public class GetGoldUI : BaseWindow
{
    private Button ui_GetCoinBtn;
    private Button ui_NoBtn;
    void Awake()
    {

    }
    void Start()
    {

    }
    void Update()
    {

    }
    public override void OnShow()
    {

    }
    public override void OnClose()
    {

    }
    void GetCoin()
    {
        UIManager.instance.ClosePage(PageType.LuckyDrawUI);
        if (MgrMusic.Instance.isPlayClip)
            MgrMusic.Instance.SoundPlayShot("Hecheng-DuJinBi");
        // A new dictionary replaces any awards left from an earlier grant, so the next reader of
        // gAwards finds only this coin entry.
        ActivityManager.Instance.gAwards = new Dictionary<string, int>();
        ActivityManager.Instance.gAwards.Add("Coin", 500);

        UIManager.instance.OpenPage(PageType.GetAwardUI);   //领奖获得物品数量提示
    }
    void CloseUI()
    {
        Close();

        UIManager.instance.OpenPage(PageType.GetAwardUI);   //领奖获得物品数量提示
    }
}
