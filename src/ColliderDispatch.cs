/*
 * Forwards every OnCollisionEnter to each added listener until ClearListener empties the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ColliderDispatch : MonoBehaviour
{
	public enum ColliderType
	{
		Trun
	}

	private List<Action<Collision>> _listeners = new List<Action<Collision>>();

	public void ClearListener()
	{
		_listeners.Clear();
	}

	public void AddListener(Action<Collision> listener, ColliderType type)
	{
		_listeners.Add(listener);
	}

	private void OnCollisionEnter(Collision col)
	{
		// Listeners run in the order added; one added twice runs twice.
		foreach (Action<Collision> listener in _listeners)
		{
			listener(col);
		}
	}
}
