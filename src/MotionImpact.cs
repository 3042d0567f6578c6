/*
 * A MonoBehaviour whose Start and Update hooks do nothing.
 */
using UnityEngine;

// Token: 0x020000D2 RID: 210
public class MotionImpact : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
        
    }
}
