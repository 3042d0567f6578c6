/*
 * Exercises the game's UI windows end to end with xUnit. Each test starts the game with Start,
 * opens pages through the UIManager singleton with Open, fires buttons and toggles with Click and
 * Pick, and advances time with PlayerLoop. It then asserts on the scene hierarchy, the save data
 * in GameData and the bag in DataCenter.BagRoom. The helpers find children by hierarchy path, so a
 * renamed child makes Find return null and the test throw instead of failing an assertion. Start
 * has to run before Open, because Open calls UIManager.instance.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static TestGame;
using Object = UnityEngine.Object;

// Windows: the page manager, every screen, the shop and outfits.
public class WindowTests
{
	// The game's start: a fresh save (or the one on disk), GM and LoadingUI as start objects, a few frames.
	static void Start(bool fresh = true)
	{
		// The restart test passes false so that the save left on disk is read back instead of
		// being replaced by a fresh one.
		if (fresh) Fresh();
		Spawn("GM");
		Spawn("LoadingUI");
		// A tenth of a second of frames lets GM and LoadingUI finish starting up, so the page
		// manager and the menu exist before any page is opened.
		PlayerLoop.Run(0.1f);
	}

	/// <summary>
	/// Requests the page, then runs 0.05 s so that window creation can complete, then looks the
	/// page up by its enum name. GameObject.Find skips inactive objects and the ?. absorbs a
	/// missing object, so a page that failed to appear yields null rather than an exception.
	/// </summary>
	static T Open<T>(PageType page) where T : Component
	{
		UIManager.instance.OpenPage(page);
		PlayerLoop.Run(0.05f);
		return GameObject.Find(page.ToString())?.GetComponent<T>();
	}

	/// <summary>
	/// Invoking onClick directly calls the listeners regardless of the button's interactable flag
	/// or any raycast blocking.
	/// </summary>
	static void Click(Component c, string path) => c.transform.Find(path).GetComponent<Button>().onClick.Invoke();

	/// <summary>
	/// Reads activeSelf, so a child counts as shown even when one of its parents is inactive.
	/// </summary>
	static bool Shown(Component c, string path) => c.transform.Find(path).gameObject.activeSelf;

	static string TextOf(Component c, string path) => c.transform.Find(path).GetComponent<Text>().text;

	/// <summary>
	/// Appends one tag per lifecycle override, so the test can check the order of the calls as a
	/// single comma-separated string.
	/// </summary>
	class Probe : BaseWindow
	{
		public string calls = "";
		public override void InitProperty() => calls += "init,";
		public override void OnShow() => calls += "show,";
		public override void OnClose() => calls += "close,";
	}

	[Fact]
	public void LoadingStartsThePageManagerAndTheMenu()
	{
		Start();
		// Every UIWindowType root canvas is expected to have a sortingOrder equal to its enum
		// value, so later members draw above earlier ones.
		foreach (UIWindowType t in Enum.GetValues(typeof(UIWindowType)))
			Assert.Equal((int)t, GameObject.Find(t.ToString()).GetComponent<Canvas>().sortingOrder);
		Transform root = UIManager.instance.GetTargetWindowRoot(UIWindowType.APP_MOBILE);
		Assert.NotNull(root.Find("DaoJiShi").GetComponent<CountDownUI>());
		Assert.Same(UIMenu.Instance, root.Find("UIMenu").GetComponent<UIMenu>());
		Assert.False(Object.FindObjectOfType<LoadingUI>().isLoading);
	}

	[Fact]
	public void PagesOpenOnceCloseReopenAndRelease()
	{
		Start();
		int opened = 0;
		// The callback is passed on the first request only. The test expects it to fire exactly
		// once, even though Open requests the same page again before any frame runs.
		UIManager.instance.OpenPage(PageType.LoseUI, () => opened++);
		var lose = Open<LoseUI>(PageType.LoseUI);
		Assert.Equal(1, opened);
		Transform root = UIManager.instance.GetTargetWindowRoot(UIWindowType.APP_MOBILE);
		// The page is named after its enum value, sits as the last sibling under the APP_MOBILE
		// root, and reports its own PageType.
		Assert.Equal(("LoseUI", root.childCount - 1, PageType.LoseUI), (lose.name, lose.transform.GetSiblingIndex(), lose.PageType));
		// A third request for an open page only logs this error, and the next line checks that no
		// second instance exists, counting inactive ones too.
		Assert.Contains("OpenPage error isOpen: LoseUI", Logged(() => Open<LoseUI>(PageType.LoseUI)));
		Assert.Single(root.GetComponentsInChildren<LoseUI>(true));
		// Close only deactivates the page, so the next Open returns the very same instance.
		lose.Close();
		Assert.False(lose.gameObject.activeSelf);
		Assert.Same(lose, Open<LoseUI>(PageType.LoseUI));
		// Passing true releases the page. Destruction completes once the frame has run.
		UIManager.instance.ClosePage(PageType.LoseUI, true);
		PlayerLoop.RunFrame(Frame);
		// Unity's overloaded == reports a destroyed object as null while the C# reference is still
		// set, so Assert.Null would not pass here.
		Assert.True(lose == null);
		Assert.NotSame(lose, Open<LoseUI>(PageType.LoseUI));

		var probe = new GameObject("Probe").AddComponent<Probe>();
		probe.SetOpenPageCallback(() => probe.calls += "opened,");
		// OpenWindow is expected to run InitProperty, then OnShow, then the callback.
		// UnRegisterEvent runs OnClose.
		probe.OpenWindow();
		probe.UnRegisterEvent();
		Assert.Equal("init,show,opened,close,", probe.calls);
	}

	[Fact]
	public async System.Threading.Tasks.Task PageOrWindowWithoutAViewFailsAndOthersStillOpen()
	{
		Start();
		// GetAwardUI has no view: Open returns null without throwing, and LuckyDrawUI still opens
		// afterwards.
		Open<BaseWindow>(PageType.GetAwardUI);
		Assert.Null(GameObject.Find("GetAwardUI"));
		Assert.NotNull(Open<LuckyDrawUI>(PageType.LuckyDrawUI));
		// A view name that does not exist completes the task with false within 0.05 s, instead of
		// throwing or never finishing.
		var made = BaseWindow.CreateWindowAsync<UIMenu>("NoSuchView");
		PlayerLoop.Run(0.05f);
		Assert.True(made.IsCompleted);
		Assert.False(await made);
	}

	[Fact]
	public void GuideShowsItsStepsAndWaitsAtTheStepWhoseButtonIsToBeClicked()
	{
		Start();
		string heard = "";
		// Each lambda captures its own e, because C# gives a foreach variable a fresh binding on
		// every iteration.
		foreach (var e in new[] { "GuideGame", "GuideSwitch", "GuideSelect" }) EventCenter.notify.add(e, () => heard += e + ",");
		var guide = Open<GuideUI>(PageType.GuideUI);
		PlayerLoop.Run(1f);
		// After a second, only the first two steps have fired. The guide stops before GuideSelect
		// and waits for the click.
		Assert.Equal("GuideGame,GuideSwitch,", heard);
		Assert.Equal((new Vector3(-50, -65, 0), new Vector3(50, -50, 0)), (guide.transform.Find("Image").localPosition, guide.transform.Find("Hand").localPosition));
		Assert.True(guide.transform.Find("Hand").GetComponent<Image>().enabled);
	}

	[Fact]
	public void LoseCountsDownRevivesTheMainPlayerOrCancels()
	{
		Start();
		// The player is killed with maxPlayer set to 2 and isContinueGame set, and the LoseUI page
		// is then expected to appear without being opened.
		var player = Level(new Vector3(3, 1.35f, 0));
		GM.inst.maxPlayer = 2;
		InitData.isContinueGame = true;
		player.KillPlayer();
		PlayerLoop.Run(0.05f);
		var lose = GameObject.Find("LoseUI").GetComponent<LoseUI>();
		Text count = lose.transform.Find("CountDown").GetComponent<Text>();
		// The countdown starts at 15 and the revive button is hidden by a zero scale.
		Assert.Equal(("15", Vector3.zero), (count.text, lose.transform.Find("ReviveBtn").localScale));
		PlayerLoop.Run(2.1f);
		// After 2.1 s the count reads 13, two whole seconds down, and the button has grown to full
		// scale.
		Assert.Equal(("13", Vector3.one), (count.text, lose.transform.Find("ReviveBtn").localScale));
		Click(lose, "ReviveBtn");
		Assert.False(lose.gameObject.activeSelf);
		RunUntil(() => player.gameObject.activeSelf);
		// Reviving brings the player back and clears isContinueGame.
		Assert.True(player.gameObject.activeSelf && !player.isGameOvered && !InitData.isContinueGame);

		// In this state the revive button is still at zero scale after 1.1 s, and Cancel also
		// clears isOpenSelect.
		UIMenu.isOpenSelect = true;
		lose = Open<LoseUI>(PageType.LoseUI);
		PlayerLoop.Run(1.1f);
		Assert.Equal(Vector3.zero, lose.transform.Find("ReviveBtn").localScale);
		Click(lose, "CancelBtn");
		Assert.False(lose.gameObject.activeSelf || UIMenu.isOpenSelect);
	}

	[Fact]
	public void LotteryPaysTheSlotItStopsOnThenCloseReturnsToTheMenu()
	{
		Start();
		// Slot n pays awards[n - 1]. For example, stopping on PitchOn (3) adds 300 coins.
		int[] awards = { 100, 200, 300, 400, 500, 600, 700, 900 };
		int paid = 0;
		for (int spin = 0; spin < 2; spin++)
		{
			var draw = Open<LuckyDrawUI>(PageType.LuckyDrawUI);
			// The menu is hidden here so that the check after the spin proves that the draw showed
			// it again.
			UIMenu.Instance.gameObject.SetActive(false);
			Click(draw, "Lottery");
			// The spin button is locked while the wheel turns.
			Assert.False(draw.transform.Find("Lottery").GetComponent<Button>().interactable);
			PlayerLoop.Run(6f);
			// Single throws unless exactly one highlight is enabled after 6 s.
			int slot = Enumerable.Range(1, 8).Single(i => draw.transform.Find($"PitchOn ({i})").GetComponent<Image>().enabled);
			paid += awards[slot - 1];
			// paid accumulates over both spins, so on the second pass coin and the menu's Coin
			// text hold the total of both prizes.
			Assert.Equal((paid, paid.ToString()), (GameData.inst.data.coin, TextOf(UIMenu.Instance, "Coin")));
			Assert.True(UIMenu.Instance.gameObject.activeSelf);
			UIMenu.Instance.gameObject.SetActive(false);
			Click(draw, "CloseBtn");
			Assert.True(!draw.gameObject.activeSelf && UIMenu.Instance.gameObject.activeSelf);
		}
	}

	/// <summary>
	/// GetChild counts inactive children too, so slot indices follow the grid order whether or not
	/// an item is shown.
	/// </summary>
	static Transform Item(ShopUI shop, int slot) => shop.transform.Find("Grid").GetChild(slot);

	// A shop tab or item toggled on, as a click does.
	static void Pick(Transform toggle)
	{
		// Invoking the event runs the listeners directly. It neither sets isOn nor goes through a
		// toggle group.
		toggle.GetComponent<Toggle>().onValueChanged.Invoke(true);
		PlayerLoop.Run(0.05f);
	}

	[Fact]
	public void ShopListsPreviewsUsesWeaponAndHatTogetherAndDemountsTheHat()
	{
		Start();
		GameData.inst.data.coin = 250;
		var shop = Open<ShopUI>(PageType.ShopUI);
		Transform hand = shop.transform.Find("MainRole/LeftHand"), head = shop.transform.Find("MainRole/Head");
		Assert.Equal("250", TextOf(shop, "Top/Money"));
		// Only three grid items are active, and the icons of the shown items are expected in the
		// order Bat, Axe, Hammer.
		Assert.Equal(3, shop.transform.Find("Grid").Cast<Transform>().Count(t => t.gameObject.activeSelf));
		Assert.Equal(new[] { "Bat", "Axe", "Hammer" }, shop.transform.Find("Grid").Cast<Transform>().Where(t => Shown(t, "Icon")).Select(t => t.Find("Icon").GetComponent<Image>().sprite.name));
		Pick(Item(shop, 0));
		Assert.Equal("Weapon(Clone)", shop.transform.Find("Model").GetChild(0).name);
		Click(shop, "Buttons/Use");
		// Using an unowned weapon buys it. Coins drop from 250 to 150, the in-use id becomes 101,
		// and the model moves to the left hand.
		Assert.Equal((150, "101", "Weapon(Clone)"), (GameData.inst.data.coin, DataCenter.BagRoom.itemInUse.id, hand.GetChild(0).name));
		Assert.Equal("150", TextOf(shop, "Top/Money"));
		Assert.True(Shown(shop, "Buttons/InUse"));
		PlayerLoop.Run(0.05f);
		Assert.True(Shown(Item(shop, 0), "InUse") && Shown(Item(shop, 0), "MaiChu"));

		// With 150 coins left, Use on slot 2 buys nothing, and both the in-use item and the coins
		// stay unchanged.
		Pick(Item(shop, 2));
		Click(shop, "Buttons/Use");
		Assert.Null(DataCenter.BagRoom.GetWeapon("103"));
		Assert.Equal(("101", 150), (DataCenter.BagRoom.itemInUse.id, GameData.inst.data.coin));

		Pick(shop.transform.Find("Tabs/Hat"));
		Pick(Item(shop, 1));
		Assert.Equal("Hat(Clone)", shop.transform.Find("Model").GetChild(0).name);
		Click(shop, "Buttons/Use");
		PlayerLoop.Run(0.05f);
		// Buying the hat takes coins from 150 to 50. The head gets the hat while the hand keeps
		// the weapon, so both are worn together.
		Assert.Equal(("2", 50, "Hat(Clone)", "Weapon(Clone)"), (DataCenter.BagRoom.itemInUse.id, GameData.inst.data.coin, head.GetChild(0).name, hand.GetChild(0).name));
		Pick(Item(shop, 1));
		Assert.True(Shown(shop, "Buttons/Demount") && Shown(Item(shop, 1), "MaiChu"));
		// Demount empties the head and brings the in-use id back to 101, while the weapon stays in
		// the hand.
		Click(shop, "Buttons/Demount");
		PlayerLoop.Run(0.05f);
		Assert.Equal(("101", 0, 1), (DataCenter.BagRoom.itemInUse.id, head.childCount, hand.childCount));
	}

	[Fact]
	public void ShopBagIsKeptWithTheSaveSoARestartListsItOwnedAndUsingItCostsNothing()
	{
		Start();
		GameData.inst.data.coin = 200;
		var shop = Open<ShopUI>(PageType.ShopUI);
		Pick(Item(shop, 0));
		// The weapon and the hat each cost 100, so the 200 coins end at 0.
		Click(shop, "Buttons/Use");
		Pick(shop.transform.Find("Tabs/Hat"));
		Pick(Item(shop, 1));
		Click(shop, "Buttons/Use");
		PlayerLoop.SendApplicationFocus(false);
		PlayerLoop.Reset();
		(GameData.inst.data, DataCenter.BagRoom) = (new GameDataStruct(), new BagRoom());
		Start(fresh: false);
		shop = Open<ShopUI>(PageType.ShopUI);
		Pick(shop.transform.Find("Tabs/Hat"));
		Assert.True(Shown(Item(shop, 1), "MaiChu") && Shown(Item(shop, 1), "InUse") && !Shown(Item(shop, 0), "MaiChu"));
		Pick(Item(shop, 1));
		Click(shop, "Buttons/Use");
		Pick(shop.transform.Find("Tabs/Weapon"));
		Assert.True(Shown(Item(shop, 0), "MaiChu"));
		Pick(Item(shop, 0));
		Click(shop, "Buttons/Use");
		// Coins are still 0 after using both owned items, so wearing owned items charged nothing.
		Assert.Equal((0, "Weapon(Clone)", "Hat(Clone)"), (GameData.inst.data.coin, shop.transform.Find("MainRole/LeftHand").GetChild(0).name, shop.transform.Find("MainRole/Head").GetChild(0).name));
	}

	[Fact]
	public void ShopMeetsTheAdRefusalBuysAndUsesACharacterAndGoesBack()
	{
		Start();
		var shop = Open<ShopUI>(PageType.ShopUI);
		Click(shop, "Buttons/Money");
		// Clicking Money leaves the coins at 0, and the Buy, Money and Use buttons keep their
		// state.
		Assert.Equal((0, true, true, false), (GameData.inst.data.coin, Shown(shop, "Buttons/Buy"), Shown(shop, "Buttons/Money"), Shown(shop, "Buttons/Use")));
		Click(shop, "Buttons/Buy");
		// With no coins, Buy adds nothing to the bag.
		Assert.Null(DataCenter.BagRoom.GetPlayer("301"));
		GameData.inst.data.coin = 500;
		Pick(shop.transform.Find("Tabs/Juese"));
		Pick(Item(shop, 0));
		Assert.True(Shown(shop, "Buttons/Buy") && !Shown(shop, "Buttons/Use"));
		// Buying character 301 takes all 500 coins. Using it afterwards is free and puts the model
		// under Body.
		Click(shop, "Buttons/Buy");
		Assert.NotNull(DataCenter.BagRoom.GetPlayer("301"));
		Assert.Equal(0, GameData.inst.data.coin);
		Pick(shop.transform.Find("Tabs/Juese"));
		// Before the switch, slot 2 is the character marked in use.
		Assert.True(Shown(Item(shop, 2), "InUse"));
		Pick(Item(shop, 0));
		Click(shop, "Buttons/Use");
		Assert.Equal(("301", "Character(Clone)"), (DataCenter.BagRoom.itemInUse.id, shop.transform.Find("MainRole/Body").GetChild(0).name));
		PlayerLoop.Run(0.05f);
		Assert.True(Shown(Item(shop, 0), "InUse"));

		// The menu is hidden first so that the next check proves Back reopened it.
		UIMenu.Instance.gameObject.SetActive(false);
		Click(shop, "Back");
		Assert.True(!shop.gameObject.activeSelf && UIMenu.Instance.gameObject.activeSelf);
	}

	[Fact]
	public void SettleShowsCoinsAndRankThenContinuesToTheNextLevel()
	{
		Start();
		GM.inst.mainPlayerRank = 12;
		var settle = Open<SettleUI>(PageType.SettleUI);
		Assert.Equal("105", TextOf(settle, "Total"));
		// Rank 12 is expected to yield two children, ui_rank_1 then ui_rank_2, in that order.
		Assert.Equal(new[] { "ui_rank_1(Clone)", "ui_rank_2(Clone)" }, settle.transform.Find("Rank").Cast<Transform>().Select(t => t.name));
		Assert.Equal(1, settle.transform.Find("Coins").childCount);
		PlayerLoop.Run(2.5f);
		// After 2.5 s the Share button has moved to its anchored origin.
		Assert.Equal(Vector2.zero, settle.transform.Find("Share").GetComponent<RectTransform>().anchoredPosition);
		Click(settle, "Ad");
		// Ad sets the award to 105 but keeps Continue hidden. Share then doubles it to 210 and
		// swaps both buttons for Continue.
		Assert.Equal((105, false), (GM.inst.getAwardNum, Shown(settle, "Continue")));
		Click(settle, "Share");
		Assert.Equal(210, GM.inst.getAwardNum);
		Assert.True(Shown(settle, "Continue") && !Shown(settle, "Share") && !Shown(settle, "Ad"));
		Click(settle, "Continue");
		PlayerLoop.Run(0.1f);
		// Continue moves the save to level 2, closes the page, opens PlayingUI and stores "no"
		// under isFuhuo.
		Assert.Equal((2, false), (GameData.inst.data.level, settle.gameObject.activeSelf));
		Assert.NotNull(GameObject.Find("PlayingUI").transform.Find("moneyPos"));
		Assert.Equal("no", PlayerPrefs.GetString("isFuhuo"));
	}

	[Fact]
	public void MatchShowsTheNameScrollsMapsAndShowsTheChosenOne()
	{
		Start();
		var match = Open<UI_Match>(PageType.UI_Match);
		Assert.Equal("Player", TextOf(match, "Name"));
		Image top = match.transform.Find("TopMap").GetComponent<Image>(), scroll = match.transform.Find("Holder/Sprite").GetComponent<Image>();
		Assert.Equal(21, match.transform.Find("Holder").GetComponent<ScrollMapImgManager>().sprites.Count);
		var seen = scroll.sprite;
		PlayerLoop.Run(0.5f);
		// After half a second the holder has swapped its sprite while the top image is still off.
		// By 3.5 s the top image shows map_0.
		Assert.False(top.enabled || seen == scroll.sprite);
		PlayerLoop.Run(3f);
		Assert.Equal((true, "map_0"), (top.enabled, top.sprite.name));
	}

	[Fact]
	public void DailyTasksShowTheirButtonsGoOpensThePlayerSceneAndTheTimerCounts()
	{
		Start();
		var daily = Open<DailyTaskUI>(PageType.DailyTaskUI);
		Assert.True(Shown(daily, "Mission1/Go") && !Shown(daily, "Mission1/Claim"));
		Assert.True(Shown(daily, "Mission2/Claim") && !Shown(daily, "Mission2/Go"));
		Assert.True(Shown(daily, "Mission3/Claimed") && !Shown(daily, "Mission3/Claim"));
		Assert.Equal(1f, daily.transform.Find("Mission2/Slider").GetComponent<Slider>().value);
		var left = TimeSpan.Parse(TextOf(daily, "TopTime"));
		// TopTime must equal the time left until the next UTC midnight, within two seconds either
		// way.
		Assert.InRange((DateTime.UtcNow.Date.AddDays(1) - DateTime.UtcNow - left).TotalSeconds, -2, 2);
		Assert.DoesNotContain("Exception", Logged(() =>
		{
			// A double click on Go must not log any exception, and the PlayerScene must exist
			// afterwards.
			Click(daily, "Mission1/Go");
			Click(daily, "Mission1/Go");
			PlayerLoop.Run(0.05f);
		}));
		Assert.NotNull(GameObject.Find("PlayerScene"));
		Click(daily, "Close");
		Assert.False(daily.gameObject.activeSelf);
	}

	[Fact]
	public void OutfitsAreWornOnTheBoneReplacedAndTakenOff()
	{
		Start();
		SceneManager.Instance.ChangeScene(SceneConst.Lobby);
		PlayerLoop.Run(0.05f);
		Spawn("PlayerManager");
		var player = Player(Vector3.zero, true);
		var outfits = new GameObject("OutfitManager").AddComponent<OutfitManager>();
		outfits.Init();
		outfits.AddPlayer(player);
		// GetData(1, 3) yields the bone path used by outfit 1, and the test keeps this bone for
		// later checks.
		Transform bone = player.transform.Find((string)OutfitManager.GetData(1, 3));
		outfits.WearOutfit(1, player, false);
		PlayerLoop.Run(0.05f);
		Assert.Equal("Hat(Clone)", bone.GetChild(0).name);
		// Wearing the same outfit again only logs this message and adds nothing to the bone.
		Assert.Contains("1 is wearing", Logged(() => outfits.WearOutfit(1, player, false)));
		// Another player wears the same hat by its own outfits, and keeps it when the main player changes hers.
		var other = Player(Vector3.right * 3);
		outfits.AddPlayer(other);
		outfits.WearOutfit(1, other, false);
		PlayerLoop.Run(0.05f);
		outfits.WearOutfit(2, player, false);
		PlayerLoop.Run(0.05f);
		// Outfit 2 replaces the hat on the same bone, which keeps one child, and sets BodyColor.
		// The other player's hat is left alone.
		Assert.Equal((1, PlayerCtrl.Extra.voiceOnly), (bone.childCount, player.BodyColor));
		Assert.Equal("Hat(Clone)", other.transform.Find((string)OutfitManager.GetData(1, 3)).GetChild(0).name);
		outfits.UnwearOutfit(2, player);
		PlayerLoop.Run(0.05f);
		// Unwearing outfit 2 empties the bone and resets BodyColor without restoring outfit 1.
		Assert.Equal((0, PlayerCtrl.Extra.None), (bone.childCount, player.BodyColor));
		outfits.WearOutfit(3, player, false);
		PlayerLoop.Run(0.05f);
		outfits.ClearData();
		PlayerLoop.Run(0.05f);
		// ClearData strips the outfit worn just before from the bone.
		Assert.Equal(0, bone.childCount);
	}

	[Fact]
	public void UIToolsParentLayerAndFill()
	{
		Fresh();
		var target = new GameObject("Target") { layer = 5 };
		var child = new GameObject("Child");
		new GameObject("Grandchild").transform.SetParent(child.transform);
		child.transform.localPosition = new Vector3(3, 4, 5);
		// The child is reparented with its local position zeroed, and the grandchild takes the
		// target's layer 5.
		UITools.AddChildToTarget(target.transform, child.transform, true, true);
		Assert.Same(target.transform, child.transform.parent);
		Assert.Equal(Vector3.zero, child.transform.localPosition);
		Assert.Equal(5, child.transform.GetChild(0).gameObject.layer);
		UITools.SetLayer(target.transform, "Ground");
		// SetLayer applies down to the grandchild. The name "Ground" is expected to resolve to 11,
		// and a number is used as given.
		Assert.Equal(11, child.transform.GetChild(0).gameObject.layer);
		UITools.SetLayer(target.transform, 0);
		Assert.Equal(0, child.transform.GetChild(0).gameObject.layer);
		var rect = new GameObject("Rect").AddComponent<RectTransform>();
		// FillInCanvas stretches the rect across its parent: anchors run from (0,0) to (1,1).
		UITools.FillInCanvas(rect);
		Assert.Equal(Vector2.zero, rect.anchorMin);
		Assert.Equal(Vector2.one, rect.anchorMax);
	}
}
