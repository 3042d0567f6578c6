/*
 * Destroys its GameObject after a delay: DestroyDelay stores the seconds, then starts a coroutine
 * that waits that long and destroys the object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SoundDuration : MonoBehaviour
{
    public float _destroyTime;
    public void DestroyDelay(float delay)
    {
        _destroyTime = delay;
        StartCoroutine(Destroy());
    }
    IEnumerator Destroy()
    {
        yield return new WaitForSeconds(_destroyTime);
        Destroy(gameObject);
    }
}
