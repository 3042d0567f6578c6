/// <summary>
/// String keys: a first-start key and the Resources key of the player prefab.
/// </summary>
public static class StaticData
{
    public const string FirstGameStart = "FirstGameStart";
    public const string PlayerKey = "Player";
}
