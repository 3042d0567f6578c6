/// <summary>
/// Holds one flag, OnAttack; each PlayerCtrl owns one.
/// </summary>
public class Hitter
{
	public bool OnAttack;
}
