// Stand-in for UnityEngine rendering types (Camera, Renderer, Material, Sprite, TextAsset, Canvas): plain state holders.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public static Camera main
		{
			get
			{
				foreach (Camera c in Object.FindObjectsOfType<Camera>())
					if (c.isActiveAndEnabled && c.CompareTag("MainCamera")) return c;
				return null;
			}
		}
	}

	public class Material : Object { }

	public class Renderer : Component { }

	public class Sprite : Object { }

	public class TextAsset : Object
	{
		public string text;
		public TextAsset(string text) { this.text = text; }
	}

	public class Canvas : Behaviour { public int sortingOrder; }

	public class CanvasGroup : Behaviour { }
}
