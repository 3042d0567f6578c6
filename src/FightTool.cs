/*
 * Returns the squared distance on the XZ plane and ignores height, so (0,5,0) to (3,9,4) gives 9 +
 * 16 = 25.
 */
using BehaviorDesigner.Runtime;
using Pathfinding;
using UnityEngine;

public class FightTool
{
    public static float GetDisSqrXZ(Vector3 a, Vector3 b)
    {
        float dx = a.x - b.x;
        float dz = a.z - b.z;
        return dx * dx + dz * dz;
    }
}
