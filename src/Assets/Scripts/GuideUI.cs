/*
 * Runs a ten-step tutorial overlay. Each step can broadcast an event, then moves a hint bubble and
 * a pointing hand and sets the hint text. It then either moves on at once or waits for a named
 * button to be found and clicked. Per-step data sits in parallel arrays filled in Awake, indexed
 * by the step counter of the Guide coroutine that OnShow starts. Handlers from AddStepActions are
 * attached to the found button, and some reposition the overlay and start CloseGuide.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class GuideUI : BaseWindow
{
    Image ui_Hint;
    Text ui_HintText;
    Image ui_Hand;
    Button btn;
    /// <summary>
    /// Guards OnShow so Guide starts once per instance, even if the window is shown again.
    /// </summary>
    bool coroutineStart = false;

    /// <summary>
    /// These arrays and actions are parallel: index i holds step i's text, hint position, hand
    /// position, button name ("not" for none) and click handler, so each needs ten entries.
    /// </summary>
    string[] hintStrings;
    Vector2[] hintPoints;
    Vector2[] handPoints;
    string[] btnPaths;
    UnityEngine.Events.UnityAction[] actions;
    void Awake()
    {
        ui_Hint = transform.Find("Image").GetComponent<Image>();
        ui_HintText = ui_Hint.transform.Find("Text").GetComponent<Text>();
        ui_Hand = transform.Find("Hand").GetComponent<Image>();

        // Must run before Guide starts, since Guide reads actions[i] when attaching listeners.
        AddStepActions();

        hintStrings = new string[10] {
            "ステージ1開始！",
            "隣のタワーにスライドして出撃\n攻撃速度・攻撃力・防御力がアップ！",
            "",
            "必ずスキルを選択しよう！",
            "",
            "ステージ2開始！",
            "",
            "経験値でレベルアップ！\nスキルが増えて敵が強くなる！",
            "",""
        };
        hintPoints = new Vector2[10] {
            new Vector2(-50,-220),
            new Vector2(-50,-65),
            new Vector2(180,200),
            new Vector2(-50,-65),
            new Vector2(180,200),
            new Vector2(-50,-270),
            new Vector2(180,200),
            new Vector2(-50,-270),
            new Vector2(180,200),
            new Vector2(180,200)
        };
        handPoints = new Vector2[10] {
            new Vector2(50,-50),
            new Vector2(50,-50),
            new Vector2(50,-50),
            new Vector2(50,-50),
            new Vector2(50,-50),
            new Vector2(50,-50),
            new Vector2(50,-50),
            new Vector2(50,-50),
            new Vector2(50,-50),
            new Vector2(50,-50)
        };
        btnPaths = new string[10] {
            "not",
            "SwitchToNext",
            "not",
            "SelectButton",
            "not",
            "not",
            "not",
            "SelectButton",
            "not",
            "not"
        };
    }
    void Start()
    {
    }

    void Update()
    {

    }

    public override void OnShow()
    {
        if (!coroutineStart)
        {
            StartCoroutine(Guide());
            coroutineStart = true;
        }
    }
    public override void OnClose() { }

    IEnumerator Guide()
    {
        for (int i = 0; i < 10; i++)
        {
            switch (i)
            {
                case 0:
                    EventCenter.Broadcast("GuideGame");
                    break;
                case 1:
                    EventCenter.Broadcast("GuideSwitch");
                    break;
                case 3:
                    EventCenter.Broadcast("GuideSelect");
                    break;
                case 7:
                    EventCenter.Broadcast("GuideSelect");
                    break;
            }
            // The position (180,200) marks the steps with no pointer, so the hand is hidden there.
            ui_Hand.enabled = (hintPoints[i] == new Vector2(180, 200)) ? false : true;
            // Clearing btn makes the wait loop search again for this step's button instead of
            // reusing the previous step's.
            btn = null;
            ui_HintText.text = hintStrings[i];
            ui_Hint.GetComponent<RectTransform>().localPosition = hintPoints[i];
            ui_Hand.GetComponent<RectTransform>().localPosition = handPoints[i];
            // A step that names a button waits until the button is there and clicked (the step's action runs then).
            bool clicked = btnPaths[i] == "not";
            // A "not" step skips this loop without yielding, so consecutive "not" steps are
            // applied in the same frame and only the last one before a waiting step stays on
            // screen.
            while (!clicked)
            {
                yield return null;
                // GameObject.Find is retried every frame until the named object exists; once btn
                // is set, the null check stops listeners being added again.
                if (btn == null && (btn = GameObject.Find(btnPaths[i])?.GetComponent<Button>()) != null)
                {
                    btn.onClick.AddListener(actions[i]);
                    // The lambda captures the local clicked, so a click ends the loop at its next
                    // check and Guide moves to step i+1.
                    btn.onClick.AddListener(() => clicked = true);
                }
            }
        }
    }
    /// <summary>
    /// Each handler removes itself from the current btn when it fires, so it runs once per button;
    /// entries 6 to 9 reuse the first four handlers.
    /// </summary>
    void AddStepActions()
    {
        UnityEngine.Events.UnityAction firstStepAction = () =>
        {
            btn.onClick.RemoveListener(actions[0]);
            ui_Hint.GetComponent<RectTransform>().localPosition = new Vector2(-50, -65);
            ui_Hand.enabled = true;
            ui_Hand.GetComponent<RectTransform>().localPosition = new Vector2(60, -10);
            ui_HintText.text = "隣のタワーにスライドして出撃\n攻撃速度・攻撃力・防御力がアップ！";
            // Closes the whole guide 10.5 seconds after the click.
            StartCoroutine(CloseGuide(10.5f, true));
        };
        UnityEngine.Events.UnityAction secondStepAction = () =>
        {
            btn.onClick.RemoveListener(actions[1]);
            ui_Hint.GetComponent<RectTransform>().localPosition = new Vector2(180, 200);
            ui_Hand.enabled = false;
            ui_HintText.text = "";
            StartCoroutine(CloseGuide(6, false));
        };
        UnityEngine.Events.UnityAction thirdStepAction = () =>
        {
            btn.onClick.RemoveListener(actions[2]);
        };
        UnityEngine.Events.UnityAction fourthStepAction = () =>
        {
            btn.onClick.RemoveListener(actions[3]);
            ui_Hint.GetComponent<RectTransform>().localPosition = new Vector2(180, 200);
            ui_Hand.enabled = false;
            ui_HintText.text = "";
            StartCoroutine(CloseGuide(0.45f, false));
        };
        UnityEngine.Events.UnityAction fifthStepAction = () =>
        {
            btn.onClick.RemoveListener(actions[4]);
        };

        UnityEngine.Events.UnityAction sixthStepAction = () =>
        {
            btn.onClick.RemoveListener(actions[5]);
        };

        actions = new UnityEngine.Events.UnityAction[10] {
            firstStepAction,
            secondStepAction,
            thirdStepAction,
            fourthStepAction,
            fifthStepAction,
            sixthStepAction,
            firstStepAction,
            secondStepAction,
            thirdStepAction,
            fourthStepAction,
        };
    }
    /// <summary>
    /// Waits in scaled game time, then closes the window only when continuous is true.
    /// </summary>
    IEnumerator CloseGuide(float time, bool continuous)
    {
        yield return new WaitForSeconds(time);
        if (continuous)
            Close();
    }
}
