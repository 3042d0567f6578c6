/*
 * A global holder of the weapon, outfit and player tables, each loaded through ResManager when
 * GameMgr.instance is first built.
 */
using System.Collections.Generic;
using System.Linq;

public class GameMgr
{
	public static readonly GameMgr instance = new GameMgr();

	public WeaponRoom weaponRoom = new WeaponRoom();

	public OutfitRoom outfitRoom = new OutfitRoom();

	public PlayerRoom playerRoom = new PlayerRoom();
}

public class WeaponRoom
{
	/// <summary>
	/// ToDictionary throws if two rows share an Id.
	/// </summary>
	public Dictionary<int, Weapon_DataBean> WRoomsToList = ResManager.instance.LoadTable<List<Weapon_DataBean>>("Data/Weapon").ToDictionary(x => x.Id);
}

public class OutfitRoom
{
	public Dictionary<int, Outfit_DataBean> ORoomsToList = ResManager.instance.LoadTable<List<Outfit_DataBean>>("Data/Outfit").ToDictionary(x => x.Id);
}

public class PlayerRoom
{
	public List<Player_DataBean> PlayerData_list = ResManager.instance.LoadTable<List<Player_DataBean>>("Data/Player");

	/// <summary>
	/// Builds a new dictionary from the list on every access.
	/// </summary>
	public Dictionary<int, Player_DataBean> PRoomsToList => PlayerData_list.ToDictionary(x => x.Id);
}
