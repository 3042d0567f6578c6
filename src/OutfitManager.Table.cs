/*
 * Outfit lookups: outfitContainer stores a player's worn outfit ids per slot, and OutfitManager
 * loads the "Data/Outfit" table into a dictionary by id on the first GetData, then answers column
 * reads and type-checked lookups. GetOutfit reads the table after GetData has filled it.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public enum OutfitType
{
	HeadOutfit = 1,
	BodyOutfit = 2,
	FootOutfit_L = 3,
	FootOutfit_R = 4,
	Accessories,
	EyeOutfit,
	Mask,
	ColorOutfit,
	SuperCap,
	Color,
	Hand
}

// The outfit ids a player wears, per slot (0 = none); head outfits per character; the worn objects by outfit type.
public class outfitContainer
{
	public int[] GetHeadOutfit = new int[8];
	public int GetBodyOutfit;
	public int GetFootOutfit_L;
	public int GetFootOutfit_R;
	public int GetAccessoriesID;
	public int GetEyeOutfit;
	public int GetMask;
	public int GetPlayerColor;
	public int GetSuperCap;
	public int GetHand;
	/// <summary>
	/// Indexed by OutfitType value; Hand is 11, so there are 12 slots and slot 0 has no type.
	/// </summary>
	public GameObject[] WornOutfit = new GameObject[(int)OutfitType.Hand + 1];

	public outfitContainer getMainPlayerOutfit => this;
	/// <summary>
	/// Takes the largest of the eight head ids, so any nonzero id wins over zeros.
	/// </summary>
	public int GetHeadID => GetHeadOutfit.Max();
	public int GetFaceID => GetMask;
	public int GetBodyID => GetBodyOutfit;
	public int GetFootID => GetFootOutfit_L;
	public int GetSkinID => GetPlayerColor;
}

public partial class OutfitManager
{
	// A row of the outfit table "Data/Outfit": columns 1 colour, 2 asset, 3 bone path, 4 type.
	public class OutfitData : Outfit_DataBean
	{
		public int Color { get; set; }
		public string Bone { get; set; }
		public int Type { get; set; }
	}

	public static int outfitSection = 4;

	private static Dictionary<int, OutfitData> table;

	public static object GetData(int outfitID, int column)
	{
		table ??= ResManager.instance.LoadTable<List<OutfitData>>("Data/Outfit").ToDictionary(x => x.Id);
		// An id missing from the table throws KeyNotFoundException.
		OutfitData row = table[outfitID];
		switch (column)
		{
		case 1: return row.Color;
		case 2: return row.Path;
		case 3: return row.Bone;
		default: return row.Type;
		}
	}

	public static OutfitData GetOutfit(OutfitType type, int id)
	{
		// Id 0 returns null before any table read; otherwise the row's type column must equal
		// type, e.g. a row of Type 1 matches only HeadOutfit.
		return id != 0 && (int)GetData(id, 4) == (int)type ? table[id] : null;
	}

	public void AddPlayer(PlayerCtrl playerCtrl)
	{
		this.playerOutfitContainer[playerCtrl] = new outfitContainer();
	}
}
