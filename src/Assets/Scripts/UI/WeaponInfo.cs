/*
 * Loads icons and models for weapons, outfits and characters from their table rows. Each model
 * load first clears the parent's existing children and then attaches the new model under that
 * parent.
 */
using System.Threading.Tasks;
using UnityEngine;

public static class WeaponInfo
{
	public static Task<Sprite> GetTex(int id)
	{
		return ResManager.instance.LoadAssetAsync<Sprite>(GameMgr.instance.weaponRoom.WRoomsToList[id].Icon);
	}

	public static GameObject LoadWeaponModel(Transform parent, int id)
	{
		return LoadModel(parent, GameMgr.instance.weaponRoom.WRoomsToList[id].Path);
	}

	public static GameObject LoadOutFitModel(Transform parent, int id, bool hasEquip)
	{
		return LoadModel(parent, StaticString.OutfitAsset + "/" + GameMgr.instance.outfitRoom.ORoomsToList[id].Path);
	}

	public static GameObject LoadModel(Transform parent, string key)
	{
		foreach (Transform child in parent)
			Object.Destroy(child.gameObject);
		GameObject model = ResManager.instance.Load<GameObject>(key);
		// Passing false keeps the model's local position, rotation and scale rather than its world
		// ones.
		model.transform.SetParent(parent, false);
		return model;
	}
}

public static class PlayerInfo
{
	public static GameObject LoadPlayerModel(Transform parent, int id)
	{
		return WeaponInfo.LoadModel(parent, GameMgr.instance.playerRoom.PRoomsToList[id].Path);
	}
}
