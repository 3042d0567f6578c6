/*
 * Component receiving OnTriggerEnter when another collider enters its trigger collider.
 */
using UnityEngine;

public class WaterAreaTrigger:MonoBehaviour
{
    void OnTriggerEnter(Collider other) { }
}
