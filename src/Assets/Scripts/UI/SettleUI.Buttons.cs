public partial class SettleUI
{
    /// <summary>
    /// Hides the settle screen's share and ad buttons.
    /// </summary>
    private void HideSelectButton()
    {
        ui_share_btn.gameObject.SetActive(false);
        ui_ad_btn.gameObject.SetActive(false);
    }
}
