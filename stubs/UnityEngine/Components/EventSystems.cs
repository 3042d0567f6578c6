// Stand-in for UnityEngine.EventSystems: the click handler interface and its event data (no input module).
namespace UnityEngine.EventSystems
{
	public interface IPointerClickHandler { void OnPointerClick(PointerEventData eventData); }

	public class PointerEventData { }
}
