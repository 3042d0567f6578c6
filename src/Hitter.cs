// The player's attack side as the punch check reads it.
public class Hitter
{
	public bool OnAttack;
}
