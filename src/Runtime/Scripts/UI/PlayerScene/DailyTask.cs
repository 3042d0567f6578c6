/*
 * A daily task window with six mission rows, each made of a mission image, a progress slider, a
 * progress text and three state buttons (go, claim, claimed). Awake gathers the per-row fields
 * into parallel arrays. Each time the window is shown, OnShow reads every row's progress text to
 * set its slider and to pick which single button is visible. Update rewrites the countdown label
 * every frame, and Start connects the close button and the first go button. The arrays are filled
 * in Awake and must exist before OnShow, because OnShow indexes them.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class DailyTaskUI : BaseWindow
{
    private                Button ui_CloseBtn;
    private                Text   ui_TopTime;
    private                Image  ui_mission1;
    private                Image  ui_mission2;
    private                Image  ui_mission3;
    private                Image  ui_mission4;
    private                Image  ui_mission5;
    private                Image  ui_mission6;
    private                Button ui_GoBtn1;
    private                Button ui_GoBtn2;
    private                Button ui_GoBtn3;
    private                Button ui_GoBtn4;
    private                Button ui_GoBtn5;
    private                Button ui_GoBtn6;
    private                Button ui_ClaimBtn1;
    private                Button ui_ClaimBtn2;
    private                Button ui_ClaimBtn3;
    private                Button ui_ClaimBtn4;
    private                Button ui_ClaimBtn5;
    private                Button ui_ClaimBtn6;
    private                Button ui_ClaimedBtn1;
    private                Button ui_ClaimedBtn2;
    private                Button ui_ClaimedBtn3;
    private                Button ui_ClaimedBtn4;
    private                Button ui_ClaimedBtn5;
    private                Button ui_ClaimedBtn6;
    private                Text   ui_scheduleText1;
    private                Text   ui_scheduleText2;
    private                Text   ui_scheduleText3;
    private                Text   ui_scheduleText4;
    private                Text   ui_scheduleText5;
    private                Text   ui_scheduleText6;
    private                Slider ui_missionSlider1;
    private                Slider ui_missionSlider2;
    private                Slider ui_missionSlider3;
    private                Slider ui_missionSlider4;
    private                Slider ui_missionSlider5;
    private                Slider ui_missionSlider6;
    /// <summary>
    /// Parallel arrays: index i in each one refers to the same task row, for i from 0 to 5.
    /// </summary>
    private Image[]  missions;
    private Button[] goBtns;
    private Button[] claimBtns;
    private Button[] claimedBtns;
    private Text[]   scheduleTexts;
    private Slider[] missionSliders;
    /// <summary>
    /// Reward amounts per row, in the same order as the mission arrays.
    /// </summary>
    private int[]    awards;

    void Awake()
    {
        missions = new Image[] { ui_mission1, ui_mission2, ui_mission3, ui_mission4, ui_mission5, ui_mission6 };
        goBtns = new Button[] { ui_GoBtn1, ui_GoBtn2, ui_GoBtn3, ui_GoBtn4, ui_GoBtn5, ui_GoBtn6 };
        claimBtns = new Button[]
            { ui_ClaimBtn1, ui_ClaimBtn2, ui_ClaimBtn3, ui_ClaimBtn4, ui_ClaimBtn5, ui_ClaimBtn6 };
        claimedBtns = new Button[]
        {
            ui_ClaimedBtn1, ui_ClaimedBtn2, ui_ClaimedBtn3, ui_ClaimedBtn4, ui_ClaimedBtn5, ui_ClaimedBtn6
        };
        scheduleTexts = new Text[]
            { ui_scheduleText1, ui_scheduleText2, ui_scheduleText3, ui_scheduleText4, ui_scheduleText5, ui_scheduleText6 };
        missionSliders = new Slider[]
        {
            ui_missionSlider1, ui_missionSlider2, ui_missionSlider3, ui_missionSlider4, ui_missionSlider5,
            ui_missionSlider6
        };
        // The six values line up with rows 1 to 6. For example, row 5 maps to 200.
        awards = new int[] { 100, 1, 100, 1, 200, 2 };
    }

    void Start()
    {
        AddListeners();
    }

    void Update()
    {
        TopTime();
    }

    public override void OnShow()
    {
        UpdateTaskProgress();
    }

    public override void OnClose()
    {
    }

    private void CloseBtn()
    {
        Close();
    }

    /// <summary>
    /// Progress is taken from the displayed text and compared with three exact strings. A row whose
    /// text matches none of them ends with all three buttons hidden.
    /// </summary>
    private void UpdateTaskProgress()
    {
        for (int i = 0; i < missions.Length; i++)
        {
            // The slider is full only for the exact text "1/1". The text "1/1 Claimed" does not
            // match, so a claimed row shows slider value 0.
            missionSliders[i].value = scheduleTexts[i].text == "1/1" ? 1 : 0;
            // All three buttons are hidden first, so at most one of them ends up visible for the
            // row.
            goBtns[i].gameObject.SetActive(false);
            claimBtns[i].gameObject.SetActive(false);
            claimedBtns[i].gameObject.SetActive(false);
            if (scheduleTexts[i].text == "0/1")
                goBtns[i].gameObject.SetActive(true);
            else if (scheduleTexts[i].text == "1/1")
                claimBtns[i].gameObject.SetActive(true);
            else if (scheduleTexts[i].text == "1/1 Claimed")
                claimedBtns[i].gameObject.SetActive(true);
        }
    }

    private void AddListeners()
    {
        ui_CloseBtn.onClick.AddListener(CloseBtn);
        // Only the first go button gets a listener here. It opens the PlayerScene page.
        ui_GoBtn1.onClick.AddListener(() => { UIManager.instance.OpenPage(PageType.PlayerScene); });
    }

    private void TopTime()
    {
        // The label is built from this span alone.
        System.TimeSpan    span           = DateTimeUTCData.GetTimeSpanToNextDay();
        DateTime           dateTimeNow    = DateTime.Now;
        System.TimeSpan    span2          = new System.TimeSpan(dateTimeNow.Ticks);
        System.TimeSpan    time           = span.Negate().Duration().Add(span2).Duration();
        System.TimeSpan    ts1            = new System.TimeSpan(23, 59, 59);
        System.TimeSpan    ts2            = ts1.Subtract(time).Duration();
        // Hours, Minutes and Seconds are components of the TimeSpan, not totals. Each is formatted
        // by timeToStr and joined with colons, so a span of 5 h 3 min 7 s gives the three parts 5,
        // 3 and 7.
        ui_TopTime.text = timeToStr(span.Hours) + ":" + timeToStr(span.Minutes) + ":" + timeToStr(span.Seconds);
    }
}
