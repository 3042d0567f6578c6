using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using DG.Tweening;
using gMain;
using Scripts.Kernel.ActivitySystem;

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
        GameUIMgr.Instance.CloseWindow(UIId.WheelOfFortune);
        if (gMain.GlobalData.Instance.musicMusic > 0)
            AudioManage.Instance.PlayAudioClip("Hecheng-DuJinBi");
        ActivityManager.Instance.gAwards = new Dictionary<string, int>();
        ActivityManager.Instance.gAwards.Add("Coin", 500);

        GameUIMgr.Instance.OpenWindow(UIId.GetAwardUI);   //领奖获得物品数量提示
    }
    void CloseUI()
    {
        GameUIMgr.Instance.CloseWindow(UIId.GetGoldUI);

        GameUIMgr.Instance.OpenWindow(UIId.GetAwardUI);   //领奖获得物品数量提示
    }
}
