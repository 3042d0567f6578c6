/// <summary>
/// Static tables: the names RandomNameManager picks from, and the three selectGundNums entries that
/// size GameDataStruct.gundNumInfo.
/// </summary>
public static class Generate {
	public static string[] playerNames = {
		"Ace", "Blaze", "Comet", "Dash", "Echo", "Flint", "Ghost", "Hawk", "Iron", "Jinx",
		"Knox", "Lynx", "Moss", "Nova", "Onyx", "Pike", "Quill", "Rook", "Sable", "Titan"
	};

	public static int[] selectGundNums = { 0, 0, 0 };
}
