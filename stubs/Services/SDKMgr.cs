// Plain stand-in (not rebuilt) for the ads and sharing SDK: offline, an ad never pays.
using System;
using UnityEngine;

public enum ADAction { CoinChange }

public class SDKMgr
{
	public static SDKMgr instance = new SDKMgr();

	public void ShowVideo(string id, Action success, Action fail, object param = null)
	{
		Debug.Log("SDKMgr: no ads offline (" + id + ")");
		fail?.Invoke();
	}

	public void showAd(ADAction action, Action<bool> callback) => callback(false);

	public void share(object param) { }
}
