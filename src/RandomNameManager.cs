/// <summary>
/// Picks one of Generate.playerNames uniformly; the int Range excludes its upper bound.
/// </summary>
public static class RandomNameManager
{
	public static string GetRandomName()
	{
		return Generate.playerNames[UnityEngine.Random.Range(0, Generate.playerNames.Length)];
	}
}
