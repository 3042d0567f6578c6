// Stands in for the A* Pathfinding Project: AstarPath over one grid of nodes scanned with downward raycasts.
using Pathfinding;
using UnityEngine;

public class AstarPath : MonoBehaviour
{
	public static AstarPath active;
	public AstarData data = new AstarData();

	void Awake() { active = this; }

	public void Scan() => data.gridGraph.Scan();

	public NNInfo GetNearest(Vector3 position) => GetNearest(position, NNConstraint.None);

	public NNInfo GetNearest(Vector3 position, NNConstraint constraint) => data.gridGraph.GetNearest(position, constraint);
}
