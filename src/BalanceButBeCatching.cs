/// <summary>
/// 被捆绑
/// </summary>
public class BalanceButBeCatching : LandState
{
	/// <summary>
	/// Returns default(bool), which is false, for every call.
	/// </summary>
	public override bool CanMove()
	{
		return default(bool);
	}

	public override void End()
	{
	}

	/// <summary>
	/// Takes the string parameter from PlayerStateBase's Init signature.
	/// </summary>
	public override void Init(string param)
	{
	}

	public override void Start()
	{
	}

	public override void Update()
	{
	}
}
