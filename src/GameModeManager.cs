/// <summary>
/// A group-lobby check that always reports false.
/// </summary>
public static class GameModeManager
{
	public static bool IsInGroupLobby()
	{
		return false;
	}
}
