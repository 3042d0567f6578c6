/*
 * A Unity component that holds throw point transforms with spacing and radius values; both of its
 * point getters return null.
 */
using System.Collections.Generic;
using UnityEngine;

public class ThrowPointConfig : MonoBehaviour {
	public float IntervalX;
	public float Radius;
	public Transform[] ThrowPoints;
	void Start() {
	}
	/// <summary>
	/// ContextMenu lets this method be run from the component's menu in the Unity editor.
	/// </summary>
	[ContextMenu("GetSpawnPoints")]
	public List<Transform> GetSpawnPoints() {
		return null;
	}
	[ContextMenu("GetCirclePoints")]
	public List<Transform> GetCirclePoints() {
		return null;
	}
	void OnDrawGizmosSelected() {
	}
}
