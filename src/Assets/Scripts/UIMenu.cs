/*
 * The main menu window. It registers itself as the static instance and subscribes to win, lose and
 * coin-change notifications, opening result pages or refreshing the coin text. It can also show or
 * hide itself and revive the main player.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIMenu : BaseWindow
{
    public static UIMenu Instance;
    public static bool isOpenSelect;
    [SerializeField]
    private Text ui_coin_text;

    private void Awake()
    {
        Instance = this;
        GM.inst.notify.add<object[]>("OnWin", args => UIManager.instance.OpenPage(PageType.SettleUI));
        GM.inst.notify.add<object[]>("OnLose", args => UIManager.instance.OpenPage(PageType.LoseUI));
        GM.inst.notify.add<object[]>("CoinChange", OnCoinChange);
    }

    private void OnCoinChange(object[] args)
    {
        OnShow();
        // The shop's money text is refreshed only when a ShopUI exists in the scene.
        ShopUI shop = FindObjectOfType<ShopUI>();
        if (shop != null) shop.RefreshMoneyText();
    }

    public override void OnShow()
    {
        ui_coin_text.text = GameData.inst.data.coin.ToString();
    }

    public void UpdateMenu(bool isMenu)
    {
        gameObject.SetActive(isMenu);
        OnShow();
    }

    public void PlayerRevive(bool byAd)
    {
        PlayerCtrl player = PlayerManager.Instance.mainPlayer;
        player.isGameOvered = false;
        player.isOut = false;
        player.gameObject.SetActive(true);
    }
}
