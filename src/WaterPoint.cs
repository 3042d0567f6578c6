/*
 * Checks for water: an overlap within 0.1 of this point, or a hit within 1 straight below.
 */
using UnityEngine;

public class WaterPoint : MonoBehaviour
{
	public bool InWater => Physics.OverlapSphere(transform.position, 0.1f, 1 << LayerManager.Water).Length > 0;

	public bool IsWater => Physics.Raycast(transform.position, Vector3.down, 1f, 1 << LayerManager.Water);
}
