/*
 * Component whose Start and Update also run in the editor, via ExecuteInEditMode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class CameraDepthMode:MonoBehaviour
{
    void Start() { }
    void Update() { }
}
