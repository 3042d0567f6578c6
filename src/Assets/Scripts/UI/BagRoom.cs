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

	public GameObject model;
}

public class BagRoom
{
	private readonly Dictionary<string, BagItem> weapons = new Dictionary<string, BagItem>();
	private readonly Dictionary<string, BagItem> outfits = new Dictionary<string, BagItem>();
	private readonly Dictionary<string, BagItem> players = new Dictionary<string, BagItem>();
	private BagItem inUse;

	public BagRoom()
	{
		RemoveNowUsingAndReplaceDefault();
	}

	public BagItem itemInUse
	{
		get { return inUse; }
		set
		{
			if (inUse != null && inUse != value && inUse.model)
				Object.Destroy(inUse.model);
			inUse = value;
		}
	}

	public BagItem GetWeapon(string id) { return weapons.GetValueOrDefault(id); }

	public BagItem GetOutfit(string id) { return outfits.GetValueOrDefault(id); }

	public BagItem GetPlayer(string id) { return players.GetValueOrDefault(id); }

	public BagItem AddWeapon(int id, Transform leftHand)
	{
		BagItem item = Own(weapons, id, GameMgr.instance.weaponRoom.WRoomsToList[id].Price);
		if (item != null)
			item.model = WeaponInfo.LoadWeaponModel(leftHand, id);
		return item ?? itemInUse;
	}

	public BagItem AddOutfit(int id, Transform hatParent)
	{
		BagItem item = Own(outfits, id, GameMgr.instance.outfitRoom.ORoomsToList[id].Price);
		if (item != null)
			item.model = WeaponInfo.LoadOutFitModel(hatParent, id, hasEquip: true);
		return item ?? itemInUse;
	}

	public BagItem AddPlayer(string id)
	{
		return Own(players, int.Parse(id), 0);
	}

	public void RemoveNowUsingAndReplaceDefault()
	{
		List<Player_DataBean> list = GameMgr.instance.playerRoom.PlayerData_list;
		itemInUse = AddPlayer(list[list.Count - 1].Id.ToString());
	}

	// An item not owned yet is bought for its price; null when the coins are too few.
	private static BagItem Own(Dictionary<string, BagItem> owned, int id, int price)
	{
		string key = id.ToString();
		if (!owned.ContainsKey(key))
		{
			if (price > 0 && !GM.inst.CostCoin(price))
			{
				Debug.Log("not enough coins for " + key);
				return null;
			}
			owned[key] = new BagItem { id = key };
		}
		return owned[key];
	}
}
