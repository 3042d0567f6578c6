// Plain stand-in for the on-screen stick (a UI joystick): the events it sends and the calls a finger makes on it.
using System;
using UnityEngine;

public static class Joystick
{
	public static event Action<Vector2> onMove;

	public static event Action onDragEnd, onTouchEnd;

	public static void Move(Vector2 dir) => onMove?.Invoke(dir);

	public static void EndDrag() => onDragEnd?.Invoke();

	public static void Lift() => onTouchEnd?.Invoke();
}
