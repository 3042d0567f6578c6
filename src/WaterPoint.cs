using UnityEngine;

// The player's water probe: in water when inside a water collider, on water when water lies just below.
public class WaterPoint : MonoBehaviour
{
	public bool InWater => Physics.OverlapSphere(transform.position, 0.1f, 1 << LayerManager.Water).Length > 0;

	public bool IsWater => Physics.Raycast(transform.position, Vector3.down, 1f, 1 << LayerManager.Water);
}
