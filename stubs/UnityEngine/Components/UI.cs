// Stand-in for UnityEngine.UI: plain component state (no layout or drawing); events fire as in Unity.
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Image : MonoBehaviour { public Sprite sprite; }

	public class Text : MonoBehaviour { public string text = ""; }

	public class Selectable : MonoBehaviour { public bool interactable = true; }

	public class Button : Selectable
	{
		public class ButtonClickedEvent : UnityEvent { }
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
	}

	public class Toggle : Selectable
	{
		public class ToggleEvent : UnityEvent<bool> { }
		public ToggleEvent onValueChanged = new ToggleEvent();
	}

	public class Slider : Selectable
	{
		float _value;
		/// <summary>
		/// The value is always clamped to 0..1 here. Unity clamps to minValue and maxValue and
		/// fires onValueChanged, and this stub has none of these.
		/// </summary>
		public float value { get => _value; set => _value = Mathf.Clamp01(value); }
	}

	public class ScrollRect : MonoBehaviour { }

	public class GridLayoutGroup : MonoBehaviour { }
}
