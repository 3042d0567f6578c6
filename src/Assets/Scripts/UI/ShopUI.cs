/*
 * Runs a shop window that lists weapons, hats and characters in one shared item grid, shows a
 * preview model of the clicked entry, and equips, removes or buys it through the bag data. Each
 * refresh hides the grid, then fills cells as item icons finish loading; a shared refresh counter
 * drops callbacks from older refreshes. Clicking a cell records its id and three category flags,
 * and the use and demount handlers read those flags to decide which bag call to make and which
 * lists to rebuild. ChangeButtons keeps exactly one action button visible.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class ShopUI : BaseWindow
{
	private Button ui_back_btn;

	private Transform ui_item_grid;

	private Toggle ui_juese_toggle;

	private Toggle ui_hat_toggle;

	private Toggle ui_weapon_toggle;

	private Transform ui_item_model;

	private Text ui_top_money_text;

	private Text ui_top_taskCoin_text;

	private Button ui_buy_button;

	private Button ui_use_button;

	private Button ui_demount_button;

	private Button ui_inuse_button;

	private Button ui_money_button;

	/// <summary>
	/// Category flags set by the last clicked cell: weapons set this and inWeapon, hats set only
	/// inHade, and characters set this with inHade equal to ownership.
	/// </summary>
	private bool inPlayer;

	private bool inHade;

	private bool inWeapon;

	/// <summary>
	/// Id of the last clicked cell, consumed by UseBtn.
	/// </summary>
	private int temporaryId;

	/// <summary>
	/// Generation counter: each refresh takes a new value, and icon callbacks from an earlier value
	/// skip their work.
	/// </summary>
	private int refreshCount;

	/// <summary>
	/// Wires the buttons and category toggles; OnDestroy removes all of these except the buy and ad
	/// buttons.
	/// </summary>
	private void Awake()
	{
		ui_back_btn.onClick.AddListener(OnBackClick);
		ui_juese_toggle.onValueChanged.AddListener(OnJueseToggle);
		ui_hat_toggle.onValueChanged.AddListener(OnHatToggle);
		ui_weapon_toggle.onValueChanged.AddListener(OnWeaponToggle);
		ui_buy_button.onClick.AddListener(ShopManager.BuyPlayer);
		ui_use_button.onClick.AddListener(UseBtn);
		ui_demount_button.onClick.AddListener(DemountBtn);
		ui_money_button.onClick.AddListener(OnMoneyAdClick);
	}

	private void OnMoneyAdClick()
	{
		// The task is counted once on click, before any video or metaverse path runs.
		AppMain.instance.taskManager.ClickTask(TaskType.KAN_70, 1);
		if (ManversesManager.IsMetaverseOn)
		{
			// In metaverse mode this stores a callback that counts the task again, while the toast
			// and the active-user count below also run right away.
			ManversesManager.Instance.ManversesAdmobInitCallBack = delegate
			{
				ManversesManager.instance.UserActiveCount("看两次激励视频");
				if (ManversesManager.IsMetaverseOn)
				{
					ManversesManager.Instance.Toast("看两次视频解锁成功，前往中心城冒险可获得");
				}
				AppMain.instance.taskManager.ClickTask(TaskType.KAN_70, 1);
			};
			ManversesManager.instance.UserActiveCount("看两次激励视频");
			if (ManversesManager.IsMetaverseOn)
			{
				ManversesManager.Instance.Toast("看两次视频解锁成功，前往中心城冒险可获得");
			}
		}
		else
		{
			// Two videos are chained: the first call's first delegate starts a second video whose
			// delegate counts the task, and its second delegate counts the task directly.
			SDKMgr.instance.ShowVideo("1_2", delegate
			{
				SDKMgr.instance.ShowVideo("1_2", delegate
				{
					AppMain.instance.taskManager.ClickTask(TaskType.KAN_70, 1);
				}, null);
			}, delegate
			{
				AppMain.instance.taskManager.ClickTask(TaskType.KAN_70, 1);
			}, null);
		}
	}

	private void OnDestroy()
	{
		ui_back_btn.onClick.RemoveListener(OnBackClick);
		ui_juese_toggle.onValueChanged.RemoveListener(OnJueseToggle);
		ui_hat_toggle.onValueChanged.RemoveListener(OnHatToggle);
		ui_weapon_toggle.onValueChanged.RemoveListener(OnWeaponToggle);
		ui_use_button.onClick.RemoveListener(UseBtn);
		ui_demount_button.onClick.RemoveListener(DemountBtn);
	}

	private void OnBackClick()
	{
		// The story stops before the window closes, and the menu is then redrawn from
		// InitData.isMenu.
		StoryMgr.StopStory();
		Close(); UIMenu.Instance.UpdateMenu(InitData.isMenu);
	}

	private void SetBuyPrice(int price, bool isTaskGoods)
	{
	}

	public override void OnShow()
	{
		base.OnShow();
		// Lists are filled only outside metaverse mode or when its NFT feature is open.
		if (!ManversesManager.IsMetaverseOn || ManversesManager.Instance.NftIsOpen)
		{
			// Each refresh raises refreshCount, so after these four calls (counter +1, +2, +3, +4)
			// only the final weapon refresh fills the grid.
			RefreshJueseData();
			RefreshHatData();
			RefreshWeaponData();
			OnWeaponToggle(v: true);
			RefreshMoneyText();
		}
	}

	private void OnJueseToggle(bool v)
	{
		// Toggles also fire when switched off; only the newly selected category rebuilds the grid.
		if (v)
		{
			RefreshJueseData();
		}
	}

	private void OnHatToggle(bool v)
	{
		if (v)
		{
			RefreshHatData();
		}
	}

	private void OnWeaponToggle(bool v)
	{
		if (v)
		{
			RefreshWeaponData();
		}
	}

	/// <summary>
	/// Cells are hidden, not destroyed, so CreateNewItem can reuse them by index.
	/// </summary>
	private void ClearItemGrid()
	{
		for (int i = 0; i < ui_item_grid.childCount; i++)
		{
			Transform child = ui_item_grid.GetChild(i);
			child.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Returns before any icon loads; each cell is built in its texture's completion callback.
	/// </summary>
	private async void RefreshWeaponData()
	{
		ClearItemGrid();
		// slot is shared by the callbacks and advances in completion order, so cells follow load
		// order rather than list order.
		int slot = 0, refresh = ++refreshCount;
		foreach (var wroom in GameMgr.instance.weaponRoom.WRoomsToList)
		{
			var oneData = wroom.Value;
			var task = WeaponInfo.GetTex(oneData.Id);
			task.GetAwaiter().OnCompleted(delegate
			{
				// A newer refresh has taken the grid, so this stale icon is dropped.
				if (refresh != refreshCount)
					return;
				var itemGo = CreateNewItem(task.Result, slot++);
				SetItemPrice(itemGo, 0, isTaskGoods: false);
				SetItemEquipState(itemGo, DataCenter.BagRoom.itemInUse.id == oneData.Id.ToString());
				SetItemSelectState(itemGo, inPlayer);
				bool have = DataCenter.BagRoom.GetWeapon(oneData.Id.ToString()) != null;
				SetItemHaveState(itemGo, have);
				// Reused cells still hold handlers from earlier refreshes; clearing them stops one
				// click from running several handlers.
				itemGo.GetComponent<Toggle>().onValueChanged.RemoveAllListeners();
				itemGo.GetComponent<Toggle>().onValueChanged.AddListener(delegate(bool v)
				{
					temporaryId = oneData.Id;
					if (have)
					{
						WeaponInfo.LoadWeaponModel(ui_item_model, oneData.Id);
						inPlayer = true;
						inHade = false;
						inWeapon = true;
						ChangeButtons(BtnType.use.ToString());
					}
					else
					{
						WeaponInfo.LoadWeaponModel(ui_item_model, oneData.Id);
						inPlayer = true;
						// have is false in this branch, so weapons leave inHade false and UseBtn
						// takes its weapon path.
						inHade = have;
						inWeapon = true;
						ChangeButtons(BtnType.use.ToString());
					}
					SetItemIndex(temporaryId);
				});
			});
		}
	}

	private void RefreshHatData()
	{
		ClearItemGrid();
		int slot = 0, refresh = ++refreshCount;
		foreach (var orom in GameMgr.instance.outfitRoom.ORoomsToList)
		{
			var oneData = orom.Value;
			// Assumes a MainRole exists in the scene; hat icons come from its hatPart.
			var task = Object.FindObjectOfType<MainRole>().hatPart.GetTex(oneData.Id);
			task.GetAwaiter().OnCompleted(delegate
			{
				if (refresh != refreshCount)
					return;
				var itemGo = CreateNewItem(task.Result, slot++);
				SetItemPrice(itemGo, 0, isTaskGoods: false);
				bool have = DataCenter.BagRoom.GetOutfit(oneData.Id.ToString()) != null;
				bool isEquip = DataCenter.BagRoom.itemInUse.id == oneData.Id.ToString();
				SetItemEquipState(itemGo, isEquip);
				SetItemSelectState(itemGo, inPlayer);
				SetItemHaveState(itemGo, have);
				itemGo.GetComponent<Toggle>().onValueChanged.RemoveAllListeners();
				itemGo.GetComponent<Toggle>().onValueChanged.AddListener(delegate(bool v)
				{
					temporaryId = oneData.Id;
					if (have)
					{
						if (isEquip)
						{
							WeaponInfo.LoadOutFitModel(ui_item_model, oneData.Id, hasEquip: false);
							inPlayer = false;
							inHade = have;
							inWeapon = false;
							ChangeButtons(BtnType.unWear.ToString());
						}
						else
						{
							WeaponInfo.LoadOutFitModel(ui_item_model, oneData.Id, hasEquip: false);
							inPlayer = false;
							inHade = have;
							inWeapon = false;
							ChangeButtons(BtnType.use.ToString());
						}
					}
					else
					{
						WeaponInfo.LoadOutFitModel(ui_item_model, oneData.Id, hasEquip: false);
						inPlayer = false;
						// Unowned hats still set inHade, so UseBtn adds the outfit through
						// AddOutfit.
						inHade = true;
						inWeapon = false;
						ChangeButtons(BtnType.use.ToString());
					}
					SetItemIndex(temporaryId);
				});
			});
		}
	}

	private void RefreshJueseData()
	{
		ClearItemGrid();
		int slot = 0, refresh = ++refreshCount;
		foreach (var prom in GameMgr.instance.playerRoom.PRoomsToList)
		{
			var oneData = prom.Value;
			var task = Object.FindObjectOfType<MainRole>().GetTex(oneData.Id);
			task.GetAwaiter().OnCompleted(delegate
			{
				if (refresh != refreshCount)
					return;
				var itemGo = CreateNewItem(task.Result, slot++);
				SetItemPrice(itemGo, 0, isTaskGoods: false);
				bool have = DataCenter.BagRoom.GetPlayer(oneData.Id.ToString()) != null;
				bool isEquip = DataCenter.BagRoom.itemInUse.id == oneData.Id.ToString();
				SetItemEquipState(itemGo, isEquip);
				SetItemSelectState(itemGo, inPlayer);
				SetItemHaveState(itemGo, have);
				itemGo.GetComponent<Toggle>().onValueChanged.RemoveAllListeners();
				itemGo.GetComponent<Toggle>().onValueChanged.AddListener(delegate(bool v)
				{
					temporaryId = oneData.Id;
					if (have)
					{
						PlayerInfo.LoadPlayerModel(ui_item_model, oneData.Id);
						inPlayer = true;
						inHade = have;
						inWeapon = false;
						// An owned character shows "inuse" when it is the item in use and "use"
						// otherwise.
						ChangeButtons((!isEquip) ? BtnType.use.ToString() : BtnType.inuse.ToString());
					}
					else
					{
						PlayerInfo.LoadPlayerModel(ui_item_model, oneData.Id);
						inPlayer = true;
						inHade = have;
						inWeapon = false;
						// Unowned characters show the buy button, wired in Awake to
						// ShopManager.BuyPlayer.
						ChangeButtons("buy");
					}
					SetItemIndex(temporaryId);
				});
			});
		}
	}

	/// <summary>
	/// Maps the grid's child count to an index, using the id only when there are 7 children;
	/// callers ignore the result.
	/// </summary>
	private int SetItemIndex(int id)
	{
		return ui_item_grid.childCount switch
		{
			0 => 0, 
			2 => 0, 
			4 => 1, 
			5 => 4, 
			6 => 2, 
			7 => (id <= 4) ? 2 : 3, 
			8 => 2, 
			9 => 2, 
			10 => 2, 
			11 => 8, 
			12 => 6, 
			_ => 0, 
		};
	}

	/// <summary>
	/// Reuses cell id if it exists, otherwise clones the last child, so the grid needs at least one
	/// template cell; with 3 children, id 3 clones child 2 while ids 0 to 2 reuse cells.
	/// </summary>
	private GameObject CreateNewItem(Sprite sprite, int id)
	{
		var grid = ui_item_grid;
		if (grid.childCount == id)
		{
			var newItem = Object.Instantiate(grid.GetChild(grid.childCount - 1).gameObject, grid);
			newItem.transform.localScale = Vector3.one;
			newItem.transform.Find("Down/Text").GetComponent<Text>().text = 0.ToString();
			newItem.transform.Find("shopStorm").gameObject.SetActive(false);
			newItem.transform.Find("Icon").GetComponent<Image>().sprite = sprite;
			newItem.transform.Find("Icon").gameObject.SetActive(true);
			newItem.transform.Find("InUse").gameObject.SetActive(false);
			newItem.transform.Find("Down").gameObject.SetActive(false);
			newItem.transform.Find("MaiChu").gameObject.SetActive(false);
			return newItem;
		}
		// Both paths reset the price text, storm effect, icon, in-use mark, price row and owned
		// mark the same way.
		var item = grid.GetChild(id).transform;
		item.transform.Find("Down/Text").GetComponent<Text>().text = 0.ToString();
		item.transform.Find("shopStorm").gameObject.SetActive(false);
		item.transform.Find("Icon").GetComponent<Image>().sprite = sprite;
		item.transform.Find("Icon").gameObject.SetActive(true);
		item.transform.Find("InUse").gameObject.SetActive(false);
		item.transform.Find("Down").gameObject.SetActive(false);
		item.transform.Find("MaiChu").gameObject.SetActive(false);
		item
			.gameObject.SetActive(value: true);
		return item.transform.gameObject;
	}

	/// <summary>
	/// Writes "0" whatever price is passed, and does nothing if the cell has no price text.
	/// </summary>
	private void SetItemPrice(GameObject itemGo, int price, bool isTaskGoods)
	{
		Transform priceText = itemGo.transform.Find("Down/Text");
		if (!(priceText == null))
		{
			priceText.GetComponent<Text>().text = 0.ToString();
		}
	}

	private void SetItemEquipState(GameObject itemGo, bool isOn)
	{
		Transform inUseMark = itemGo.transform.Find("InUse");
		if (inUseMark != null)
		{
			inUseMark.gameObject.SetActive(isOn);
		}
	}

	private void SetItemSelectState(GameObject itemGo, bool isOn)
	{
		// Called with inPlayer as it stood when the cell was built, not as the click sets it.
		Transform selectMark = itemGo.transform.Find("Down/Image");
		if (selectMark != null)
		{
			selectMark.gameObject.SetActive(isOn);
		}
	}

	private void SetItemHaveState(GameObject itemGo, bool have)
	{
		Transform haveMark = itemGo.transform.Find("MaiChu");
		if (haveMark != null)
		{
			haveMark.gameObject.SetActive(have);
		}
	}

	public void RefreshMoneyText()
	{
		// Coins come from GameData and story coins from DataCenter, each formatted by
		// Tools.ReplaceNumber.
		ui_top_money_text.text = Tools.ReplaceNumber(GameData.inst.data.coin);
		ui_top_taskCoin_text.text = Tools.ReplaceNumber(DataCenter.Money.storyCoin);
	}

	/// <summary>
	/// Hides all five buttons and shows the one matching the name; callers pass BtnType names,
	/// which must match these labels, and an unknown name leaves all five hidden.
	/// </summary>
	private void ChangeButtons(string BtnName)
	{
		ui_buy_button.gameObject?.SetActive(false);
		ui_use_button.gameObject?.SetActive(false);
		ui_demount_button.gameObject?.SetActive(false);
		ui_inuse_button.gameObject?.SetActive(false);
		ui_money_button.gameObject?.SetActive(false);
		switch (BtnName)
		{
		case "buy":
			ui_buy_button.gameObject?.SetActive(true);
			break;
		case "use":
			ui_use_button.gameObject?.SetActive(true);
			break;
		case "unWear":
		// "unWear" and "demount" both show the demount button.
		case "demount":
			ui_demount_button.gameObject?.SetActive(true);
			break;
		case "inuse":
			ui_inuse_button.gameObject?.SetActive(true);
			break;
		case "ad":
			ui_money_button.gameObject?.SetActive(true);
			break;
		}
	}

	private void UseBtn()
	{
		// The flags pick one branch: character (inPlayer and inHade), weapon (inPlayer and
		// inWeapon), or outfit (inHade alone); an unowned weapon sets neither inPlayer path flag
		// pair beyond inWeapon, so it reaches the weapon branch.
		if (inPlayer)
		{
			if (inHade)
			{
				Debug.Log("穿上武器或者脸");
				// Looks the character up in the bag by id and rebuilds the scene model from the
				// stored string id parsed back to an int.
				DataCenter.BagRoom.itemInUse = DataCenter.BagRoom.GetPlayer(temporaryId.ToString());
				PlayerInfo.LoadPlayerModel(Object.FindObjectOfType<MainRole>().MainRoleParent, int.Parse(DataCenter.BagRoom.itemInUse.id));
				// Of these three calls the character refresh runs last, so its list is what the
				// grid shows.
				RefreshWeaponData();
				RefreshHatData();
				RefreshJueseData();
				ChangeButtons(BtnType.inuse.ToString());
			}
			else if (inWeapon)
			{
				Debug.Log("穿上武器");
				// The task is counted only for a weapon not yet in the bag, checked before
				// AddWeapon adds it.
				if (DataCenter.BagRoom.GetWeapon(temporaryId.ToString())==null)
				{
					AppMain.instance.taskManager.ClickTask(TaskType.SUC_6, 1);
				}
				// AddWeapon both stores the weapon and returns the record that becomes the item in
				// use.
				DataCenter.BagRoom.itemInUse = DataCenter.BagRoom.AddWeapon(temporaryId, Object.FindObjectOfType<MainRole>().LeftHandObjects);
				RefreshWeaponData();
				ChangeButtons(BtnType.inuse.ToString());
			}
		}
		else if (inHade)
		{
			Debug.Log("穿上衣服或者帽子");
			DataCenter.BagRoom.itemInUse = DataCenter.BagRoom.AddOutfit(temporaryId, Object.FindObjectOfType<MainRole>().HatParent);
			RefreshHatData();
			ChangeButtons(BtnType.demount.ToString());
		}
	}

	private void DemountBtn()
	{
		// The same bag call runs in both branches; only the rebuilt lists differ, and in the else
		// branch the hat refresh runs last, so the grid shows hats.
		if (inWeapon)
		{
			DataCenter.BagRoom.RemoveNowUsingAndReplaceDefault();
			RefreshWeaponData();
		}
		else
		{
			DataCenter.BagRoom.RemoveNowUsingAndReplaceDefault();
			RefreshJueseData();
			RefreshHatData();
		}
		ChangeButtons(BtnType.use.ToString());
	}
}
