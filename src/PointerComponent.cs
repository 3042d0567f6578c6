/*
 * Serializable holder that exposes a KickPointer reference in the inspector.
 */
using System;

[Serializable]
public class PointerComponent
{
	public KickPointer KickP;

	public void InitKickPointer(bool active)
	{
	}
}
