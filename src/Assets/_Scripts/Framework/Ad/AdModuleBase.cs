/*
 * Base for ad providers: init, interstitial, and video with a completion callback.
 */
using System;

public abstract class AdModuleBase
{
    public abstract void Init();
    public abstract void ShowInterAd();
    public abstract void ShowVideoAd(Action completeCallback);
}
