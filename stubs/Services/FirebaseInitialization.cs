// Plain stand-in (not rebuilt) for the Firebase start-up wrapper: offline, ready as soon as it has started.
using UnityEngine;

public static class FirebaseInitialization
{
	public static bool IsFireBaseInitialized { get; private set; }

	static FirebaseInitialization()
	{
		Debug.Log("Firebase: offline stand-in started");
		IsFireBaseInitialized = true;
	}
}
