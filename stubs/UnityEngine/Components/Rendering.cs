// Stand-in for UnityEngine rendering types (Camera, Renderer, Material, Sprite, TextAsset, Canvas): plain state holders.
namespace UnityEngine
{
	public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f, orthographicSize = 5f;
		public bool orthographic;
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

	public class Material : Object
	{
		public Color color = Color.white;
		public Material() { }
		public Material(Material source) { color = source.color; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial;
		public Material material { get => sharedMaterial; set => sharedMaterial = value; }
	}

	public class Sprite : Object { }

	public class TextAsset : Object
	{
		public string text;
		public TextAsset() { }
		public TextAsset(string text) { this.text = text; }
	}

	public class Canvas : Behaviour
	{
		public RenderMode renderMode;
		public int sortingOrder;
		public Camera worldCamera;
	}

	public class CanvasGroup : Behaviour
	{
		public float alpha = 1f;
		public bool interactable = true, blocksRaycasts = true;
	}
}
