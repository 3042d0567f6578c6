using System;
using System.Collections.Generic;

public class EventNotifyBase<K> {
    private Dictionary<K, Delegate> table = new Dictionary<K, Delegate>();

    public void add(K key, Callback callback) {
        AllocDelegate(key);
        table[key] = (Callback)table[key] + callback;
    }

    public void add<T>(K key, Callback<T> callback) {
        AllocDelegate(key);
        table[key] = (Callback<T>)table[key] + callback;
    }

    public void add<T, U>(K key, Callback<T, U> callback) {
        AllocDelegate(key);
        table[key] = (Callback<T, U>)table[key] + callback;
    }

    public void add<T, U, W>(K key, Callback<T, U, W> callback) {
        AllocDelegate(key);
        table[key] = (Callback<T, U, W>)table[key] + callback;
    }

    public void release(K key, Callback callback) {
        if (table.ContainsKey(key)) { table[key] = (Callback)table[key] - callback; ReleaseDelegate(key); }
    }

    public void release<T>(K key, Callback<T> callback) {
        if (table.ContainsKey(key)) { table[key] = (Callback<T>)table[key] - callback; ReleaseDelegate(key); }
    }

    public void release<T, U>(K key, Callback<T, U> callback) {
        if (table.ContainsKey(key)) { table[key] = (Callback<T, U>)table[key] - callback; ReleaseDelegate(key); }
    }

    public void release<T, U, W>(K key, Callback<T, U, W> callback) {
        if (table.ContainsKey(key)) { table[key] = (Callback<T, U, W>)table[key] - callback; ReleaseDelegate(key); }
    }

    public void release(K key) {
        table.Remove(key);
    }

    public void broadcast(K key) {
        if (table.TryGetValue(key, out var d)) ((Callback)d)?.Invoke();
    }

    public void broadcast<T>(K key, T arg1) {
        if (table.TryGetValue(key, out var d)) ((Callback<T>)d)?.Invoke(arg1);
    }

    public void broadcast<T, U>(K key, T arg1, U arg2) {
        if (table.TryGetValue(key, out var d)) ((Callback<T, U>)d)?.Invoke(arg1, arg2);
    }

    public void broadcast<T, U, W>(K key, T arg1, U arg2, W arg3) {
        if (table.TryGetValue(key, out var d)) ((Callback<T, U, W>)d)?.Invoke(arg1, arg2, arg3);
    }

    public void addFun<T>(K key, Function<T> callback) {
        AllocDelegate(key);
        table[key] = (Function<T>)table[key] + callback;
    }

    public void addFun<T, U>(K key, Function<T, U> callback) {
        AllocDelegate(key);
        table[key] = (Function<T, U>)table[key] + callback;
    }

    public void releaseFun<T>(K key, Function<T> callback) {
        if (table.ContainsKey(key)) { table[key] = (Function<T>)table[key] - callback; ReleaseDelegate(key); }
    }

    public void releaseFun<T, U>(K key, Function<T, U> callback) {
        if (table.ContainsKey(key)) { table[key] = (Function<T, U>)table[key] - callback; ReleaseDelegate(key); }
    }

    public T broadcastFun<T>(K key) {
        return table.TryGetValue(key, out var d) && d != null ? ((Function<T>)d)() : default(T);
    }

    public T broadcastFun<T, U>(K key, U arg1) {
        return table.TryGetValue(key, out var d) && d != null ? ((Function<T, U>)d)(arg1) : default(T);
    }

    public void CleanUp() {
        table.Clear();
    }

    private void AllocDelegate(K key) {
        if (!table.ContainsKey(key)) table.Add(key, null);
    }

    private void ReleaseDelegate(K key) {
        if (table[key] == null) table.Remove(key);
    }
}
