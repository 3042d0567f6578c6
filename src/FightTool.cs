using BehaviorDesigner.Runtime;
using Pathfinding;
using UnityEngine;

public class FightTool
{
    public static float GetDisSqrXZ(Vector3 a, Vector3 b)
    {
        float num = a.x - b.x;
        float num2 = a.z - b.z;
        return num * num + num2 * num2;
    }
}
