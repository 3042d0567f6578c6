/*
 * Base scene configuration whose five point queries (safe, nearest, random, climb, drop) return
 * Vector3.zero unless a subclass overrides them; GetClosestPoint gives subclasses the nearest node
 * position on the active A* graph.
 */
using Pathfinding;
using UnityEngine;

public class SceneConfigBase : MonoBehaviour
{
	public int GameState { get; protected set; }

	protected virtual void Start()
	{
	}

	public virtual Vector3 GetSafePoint(Vector3 pos)
	{
		return Vector3.zero;
	}

	public virtual Vector3 GetNearestPoint(Vector3 pos, ref bool needAstar)
	{
		return Vector3.zero;
	}

	public virtual Vector3 GetRandomPoint(Vector3 pos, ref bool usePath)
	{
		return Vector3.zero;
	}

	public virtual Vector3 GetClimbPoints(Vector3 pos, float range, ref bool usePath)
	{
		return Vector3.zero;
	}

	public virtual Vector3 GetDropPoint(PlayerCtrl ctrl, float range = 10f)
	{
		return Vector3.zero;
	}

	protected Vector3 GetClosestPoint(Vector3 pos)
	{
		return AstarPath.active.GetNearest(pos).position;
	}

	protected EventNotifyBase<ushort> _notify;
}
