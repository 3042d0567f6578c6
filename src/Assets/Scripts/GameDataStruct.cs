/// <summary>
/// Serializable save data with level, coins, difficulty and bag; gundNumInfo gets one slot per
/// Generate.selectGundNums entry, three here.
/// </summary>
[System.Serializable]
public class GameDataStruct {
	public int usedAwardCount;
	public int level = 1;
	public int coin;
	public int timeDayOnce;
	public int showTime;
	public float levelDifficulty = 1f;
	public int[] gundNumInfo = new int[Generate.selectGundNums.Length];
	public System.Collections.Generic.List<BagItem> bag = new System.Collections.Generic.List<BagItem> ();
}
