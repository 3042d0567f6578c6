/*
 * Global notifier keyed by Events; TriggerEvent broadcasts with an object array of arguments, the
 * shape APRController's OnHandBlock takes.
 */
namespace Framework.Managers
{
	public class EventSys
	{
		public static readonly EventSys Instance = new EventSys();

		public readonly EventNotifyBase<Events> notify = new EventNotifyBase<Events>();

		public void TriggerEvent(Events e, object[] args)
		{
			this.notify.broadcast<object[]>(e, args);
		}
	}
}
