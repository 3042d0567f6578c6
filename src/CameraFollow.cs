/*
 * Component exposing a target Transform and offset, with a FixedUpdate physics-step hook.
 */
using UnityEngine;

public class CameraFollow:MonoBehaviour
{
    public Transform _target;
    public Vector3 _offset;
    bool useHeightFollow;
    float height;
    void Start() { }
    void FixedUpdate() { }
}
