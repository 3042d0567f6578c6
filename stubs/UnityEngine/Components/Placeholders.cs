// Stand-in for UnityEngine.Assertions and for namespaces src only imports (TMPro, URP, Playables).
namespace UnityEngine.Assertions
{
	public static class Assert
	{
		/// <summary>
		/// Always logs an error, whereas Unity compiles Assert calls out of builds without
		/// UNITY_ASSERTIONS.
		/// </summary>
		public static void IsFalse(bool condition, string message) { if (condition) Debug.LogError("Assertion failed. " + message); }
	}
}

namespace TMPro { internal class Placeholder { } }
namespace UnityEngine.Rendering.Universal { internal class Placeholder { } }
namespace UnityEngine.Playables { internal class Placeholder { } }
