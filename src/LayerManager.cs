/*
 * Caches Unity layer indices, looked up by name once when the static fields initialize, so other
 * code compares integers instead of repeating string lookups.
 */
using UnityEngine;

public class LayerManager : MonoBehaviour
{
	/// <summary>
	/// NameToLayer returns -1 when no layer has that name.
	/// </summary>
	public static readonly int Water = LayerMask.NameToLayer("Water");

	public static readonly int Weapon = LayerMask.NameToLayer("Weapon");

	/// <summary>
	/// This field's name differs from the layer name it reads.
	/// </summary>
	public static readonly int Die = LayerMask.NameToLayer("Dead");

	public static readonly int Player = LayerMask.NameToLayer("Player");

	public static readonly int PlayerBody = LayerMask.NameToLayer("PlayerBody");

	public static readonly int Ground = LayerMask.NameToLayer("Ground");

	public static readonly int ThrowPoint = LayerMask.NameToLayer("ThrowPoint");

	public static readonly int ClimbPoint = LayerMask.NameToLayer("ClimbPoint");

	public static readonly int Push = LayerMask.NameToLayer("Push");

	public static readonly int Push_Hammer = LayerMask.NameToLayer("Push_Hammer");
}
