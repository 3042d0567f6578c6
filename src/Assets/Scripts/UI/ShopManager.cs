/*
 * Buys the next unowned character, formats large counts, and holds an empty story stop.
 */
using System.Globalization;
using UnityEngine;

public enum BtnType
{
	use,
	unWear,
	inuse,
	demount
}

public static class ShopManager
{
	public static void BuyPlayer()
	{
		// Only the first unowned character is tried; the method returns after one attempt, whether
		// or not it is bought.
		foreach (Player_DataBean player in GameMgr.instance.playerRoom.PlayerData_list)
		{
			if (DataCenter.BagRoom.GetPlayer(player.Id.ToString()) == null)
			{
				if (GM.inst.CostCoin(player.Price))
					DataCenter.BagRoom.AddPlayer(player.Id.ToString());
				else
					Debug.Log("not enough coins for " + player.Id);
				return;
			}
		}
	}
}

public static class StoryMgr
{
	public static void StopStory() { }
}

public static class Tools
{
	public static string ReplaceNumber(int number)
	{
		// 12345 becomes "12.3K"; 9999 stays "9999".
		return number >= 10000 ? (number / 1000f).ToString("0.#", CultureInfo.InvariantCulture) + "K" : number.ToString();
	}
}
