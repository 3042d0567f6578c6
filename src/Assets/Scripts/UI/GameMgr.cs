using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using UnityEngine;

public class GameMgr
{
	public static readonly GameMgr instance = new GameMgr();

	public WeaponRoom weaponRoom = new WeaponRoom();

	public OutfitRoom outfitRoom = new OutfitRoom();

	public PlayerRoom playerRoom = new PlayerRoom();

	public static List<T> LoadTable<T>(string key)
	{
		return JsonSerializer.Deserialize<List<T>>(ResManager.instance.Load<TextAsset>(key).text);
	}
}

public class WeaponRoom
{
	public Dictionary<int, Weapon_DataBean> WRoomsToList = GameMgr.LoadTable<Weapon_DataBean>("Data/Weapon").ToDictionary(x => x.Id);
}

public class OutfitRoom
{
	public Dictionary<int, Outfit_DataBean> ORoomsToList = GameMgr.LoadTable<Outfit_DataBean>("Data/Outfit").ToDictionary(x => x.Id);
}

public class PlayerRoom
{
	public List<Player_DataBean> PlayerData_list = GameMgr.LoadTable<Player_DataBean>("Data/Player");

	public Dictionary<int, Player_DataBean> PRoomsToList => PlayerData_list.ToDictionary(x => x.Id);
}
