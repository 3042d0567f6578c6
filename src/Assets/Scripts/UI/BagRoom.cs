using System.Collections.Generic;
using UnityEngine;

public static class DataCenter
{
	public static BagRoom BagRoom = new BagRoom();

	public static Money Money = new Money();
}

public class Money
{
	public int storyCoin;
}

public class BagItem
{
	public string id;

	public string kind;

	public bool inUse;

	// The model on the main role: not kept in the save.
	internal GameObject model;
}

public class BagRoom
{
	// The owned weapons, hats and characters (kinds named as their tables), those in use and the last used at the end: the save holds them.
	private static List<BagItem> items { get { return GameData.inst.data.bag; } }

	// The item last used, the default character at first; using an item takes off only the one of its own kind.
	public BagItem itemInUse
	{
		get
		{
			List<Player_DataBean> list = GameMgr.instance.playerRoom.PlayerData_list;
			return items.FindLast(i => i.inUse) ?? (itemInUse = AddPlayer(list[list.Count - 1].Id.ToString()));
		}
		set
		{
			BagItem old = items.Find(i => i.inUse && i.kind == value.kind);
			if (old != null && old != value)
				TakeOff(old);
			items.Remove(value);
			items.Add(value);
			value.inUse = true;
		}
	}

	public BagItem GetWeapon(string id) { return Get("Weapon", id); }

	public BagItem GetOutfit(string id) { return Get("Outfit", id); }

	public BagItem GetPlayer(string id) { return Get("Player", id); }

	public BagItem AddWeapon(int id, Transform leftHand)
	{
		BagItem item = Own("Weapon", id, GameMgr.instance.weaponRoom.WRoomsToList[id].Price);
		if (item != null)
			item.model = WeaponInfo.LoadWeaponModel(leftHand, id);
		return item ?? itemInUse;
	}

	public BagItem AddOutfit(int id, Transform hatParent)
	{
		BagItem item = Own("Outfit", id, GameMgr.instance.outfitRoom.ORoomsToList[id].Price);
		if (item != null)
			item.model = WeaponInfo.LoadOutFitModel(hatParent, id, hasEquip: true);
		return item ?? itemInUse;
	}

	public BagItem AddPlayer(string id)
	{
		return Own("Player", int.Parse(id), 0);
	}

	// Takes off the weapon or hat last used; the item used before it is then the one in use.
	public void RemoveNowUsingAndReplaceDefault()
	{
		if (itemInUse.kind != "Player")
			TakeOff(itemInUse);
	}

	private static void TakeOff(BagItem item)
	{
		item.inUse = false;
		if (item.model)
			Object.Destroy(item.model);
	}

	private static BagItem Get(string kind, string id)
	{
		return items.Find(i => i.kind == kind && i.id == id);
	}

	// An item not owned yet is bought for its price; null when the coins are too few.
	private static BagItem Own(string kind, int id, int price)
	{
		string key = id.ToString();
		BagItem item = Get(kind, key);
		if (item == null)
		{
			if (price > 0 && !GM.inst.CostCoin(price))
			{
				Debug.Log("not enough coins for " + key);
				return null;
			}
			items.Add(item = new BagItem { id = key, kind = kind });
		}
		return item;
	}
}
