// Stands in for the A* Pathfinding Project's graph types (namespace Pathfinding): a plain XZ grid of nodes.
using System.Collections.Generic;
using UnityEngine;

namespace Pathfinding
{
	public class AstarData
	{
		public GridGraph gridGraph = new GridGraph();
	}

	public class GraphNode
	{
		public Vector3 position;
		public bool Walkable;
	}

	public struct NNInfo
	{
		public GraphNode node;
		public Vector3 position;
	}

	public class NNConstraint
	{
		public bool constrainWalkability;
		public static readonly NNConstraint None = new NNConstraint();
		public static readonly NNConstraint Walkable = new NNConstraint { constrainWalkability = true };
	}

	public class GridGraph
	{
		public int width = 100, depth = 100;
		GraphNode[] nodes;

		// A node is walkable when a ray cast down from above it hits a collider.
		public void Scan()
		{
			nodes = new GraphNode[width * depth];
			for (int z = 0; z < depth; z++)
				for (int x = 0; x < width; x++)
				{
					Vector3 p = new Vector3(x - (width - 1) * 0.5f, 0f, z - (depth - 1) * 0.5f);
					bool hit = Physics.Raycast(p + Vector3.up * 100f, Vector3.down, out RaycastHit h, 200f);
					nodes[z * width + x] = new GraphNode { position = hit ? h.point : p, Walkable = hit };
				}
		}

		public NNInfo GetNearest(Vector3 position, NNConstraint constraint)
		{
			if (nodes == null) Scan();
			GraphNode best = null;
			float bestDist = float.MaxValue;
			foreach (GraphNode n in nodes)
			{
				if (constraint.constrainWalkability && !n.Walkable) continue;
				float d = (n.position - position).sqrMagnitude;
				if (d < bestDist) { bestDist = d; best = n; }
			}
			return new NNInfo { node = best, position = best == null ? position : best.position };
		}

		// The positions of the walkable nodes in the 3x3 block around the given point.
		public IEnumerable<Vector3> GetWalkableNodes(Vector3 position)
		{
			if (nodes == null) Scan();
			const float r = 1.01f;
			foreach (GraphNode n in nodes)
				if (n.Walkable && Mathf.Abs(n.position.x - position.x) <= r && Mathf.Abs(n.position.z - position.z) <= r)
					yield return n.position;
		}
	}
}
