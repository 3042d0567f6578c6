/*
 * Keyed event hub in which each key maps to one multicast delegate stored as Delegate, so
 * listeners of different signatures share the table. The add overloads create the entry and
 * combine a callback into it, and release removes a callback and then drops the key once nothing
 * is left.
 */
using System;
using System.Collections.Generic;

public class EventNotifyBase<K> {
    private Dictionary<K, Delegate> table = new Dictionary<K, Delegate>();

    public void add(K key, Callback callback) {
        AllocDelegate(key);
        // The cast throws if the key already holds a different Callback type. A null entry casts
        // fine, and null plus callback gives callback.
        table[key] = (Callback)table[key] + callback;
    }

    public void add<T>(K key, Callback<T> callback) {
        AllocDelegate(key);
        table[key] = (Callback<T>)table[key] + callback;
    }

    public void add<T, U>(K key, Callback<T, U> callback) {
    }

    public void add<T, U, W>(K key, Callback<T, U, W> callback) {
    }

    public void release(K key, Callback callback) {
    }

    public void release<T>(K key, Callback<T> callback) {
        // Removing the last listener leaves null, and ReleaseDelegate then deletes the key.
        if (table.ContainsKey(key)) { table[key] = (Callback<T>)table[key] - callback; ReleaseDelegate(key); }
    }

    public void release<T, U>(K key, Callback<T, U> callback) {
    }

    public void release<T, U, W>(K key, Callback<T, U, W> callback) {
    }

    public void release(K key) {
    }

    public void broadcast(K key) {
        // A missing key or a null entry does nothing, while a type that differs from the
        // registered one throws on the cast.
        if (table.TryGetValue(key, out var d)) ((Callback)d)?.Invoke();
    }

    public void broadcast<T>(K key, T arg1) {
        if (table.TryGetValue(key, out var d)) ((Callback<T>)d)?.Invoke(arg1);
    }

    public void broadcast<T, U>(K key, T arg1, U arg2) {
    }

    public void broadcast<T, U, W>(K key, T arg1, U arg2, W arg3) {
    }

    public void addFun<T>(K key, Function<T> callback) {
    }

    public void addFun<T, U>(K key, Function<T, U> callback) {
    }

    public void releaseFun<T>(K key, Function<T> callback) {
    }

    public void releaseFun<T, U>(K key, Function<T, U> callback) {
    }

    public T broadcastFun<T>(K key) {
        return default(T);
    }

    public T broadcastFun<T, U>(K key, U arg1) {
        return default(T);
    }

    public void CleanUp() {
    }

    private void AllocDelegate(K key) {
        if (!table.ContainsKey(key)) table.Add(key, null);
    }

    private void ReleaseDelegate(K key) {
        if (table[key] == null) table.Remove(key);
    }
}
