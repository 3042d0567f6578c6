// Stand-in for UnityEngine.EventSystems: handler interfaces and event data (no input module).
namespace UnityEngine.EventSystems
{
	public class UIBehaviour : MonoBehaviour { }

	public class EventSystem : UIBehaviour { public static EventSystem current; }

	public interface IEventSystemHandler { }
	public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }

	public class BaseEventData
	{
		public BaseEventData(EventSystem eventSystem) { }
	}

	public class PointerEventData : BaseEventData
	{
		public Vector2 position, delta;
		public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
	}
}
