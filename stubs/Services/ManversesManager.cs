// Plain stand-in (not rebuilt) for the metaverse platform SDK: always off.
using System;
using UnityEngine;

public class ManversesManager
{
	public static ManversesManager instance = new ManversesManager();
	public static ManversesManager Instance => instance;
	public static bool IsMetaverseOn => false;

	public bool NftIsOpen => false;
	public Action ManversesAdmobInitCallBack;

	public void Toast(string text) => Debug.Log("Toast: " + text);

	public void UserActiveCount(string eventName) => Debug.Log("UserActiveCount: " + eventName);
}
