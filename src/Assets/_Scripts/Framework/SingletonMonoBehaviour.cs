/*
 * A MonoBehaviour singleton base whose Awake records the instance, with a string-keyed event
 * notifier and a table of named coroutine handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SingletonMonoBehaviour<T> : MonoBehaviour where T : SingletonMonoBehaviour<T>
{
    public static T inst { get; private set; }

    public readonly EventNotifyBase<string> notify = new EventNotifyBase<string>();

    private readonly Dictionary<string, Delegate> _handlers = new Dictionary<string, Delegate>();

    protected virtual void Awake()
    {
        // Each Awake overwrites inst, so the last awakened object wins; subclasses that override
        // Awake must call the base.
        inst = (T)this;
    }

    public void Register(string name, Delegate handler)
    {
        _handlers[name] = handler;
    }

    public void Fire(string name, params object[] args)
    {
        // The registered delegate must return an IEnumerator; an unregistered name throws
        // KeyNotFoundException.
        StartCoroutine((IEnumerator)_handlers[name].DynamicInvoke(args));
    }

    public void Event(string name, params object[] args)
    {
        logi(GetType().Name, "Event", name);
        notify.broadcast(name, args);
    }

    public void logi(params object[] msg) => Debug.Log(string.Join(" ", msg));

    public void logw(params object[] msg) => Debug.LogWarning(string.Join(" ", msg));
}
