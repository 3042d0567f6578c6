// Stand-in for UnityEngine.AnimationCurve (src uses it only as a type).
namespace UnityEngine
{
	/// <summary>
	/// Empty here, unlike Unity's curve, which holds keys and has Evaluate.
	/// </summary>
	public class AnimationCurve
	{
	}
}
