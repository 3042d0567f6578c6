/// <summary>
/// Serializable tuning values; gameTime defaults to 60 and onceTime to 5.
/// </summary>
[System.Serializable]
public class GameSetting {
	public float gameTime = 60f;
	public float onceTime = 5f;
	public float awardPerLevel;
}
