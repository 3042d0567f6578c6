public static class RandomNameManager
{
	public static string GetRandomName()
	{
		return Gerenate.playerNames[UnityEngine.Random.Range(0, Gerenate.playerNames.Length)];
	}
}
