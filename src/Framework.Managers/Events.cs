/*
 * Event keys for EventSys; OnHandBlock marks a fighter's state machine blocked.
 */
namespace Framework.Managers
{
	public enum Events
	{
		OnHandBlock,
		OnGunBlood
	}
}
