/// <summary>
/// Scene name strings for loading scenes by name.
/// </summary>
public static class SceneConst
{
    public const string TEST_ONE_SCENE = "TestOneScene";
    public const string GAME_SCENE = "GameScene";
    public const string Lobby = "Lobby";
}
