/// <summary>
/// Constant string keys, each equal to its own field name.
/// </summary>
public static class StaticString
{
	public const string Player = "Player";

	public const string OutfitAsset = "OutfitAsset";

	public const string StunBall = "StunBall";
}
