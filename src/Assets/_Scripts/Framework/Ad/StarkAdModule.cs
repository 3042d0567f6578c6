/*
 * AdModuleBase implementation whose init, interstitial and video ad methods all have empty bodies.
 */
using System;

public class StarkAdModule : AdModuleBase
{
    public override void Init()
    {
    }
    public override void ShowInterAd()
    {
    }
    public override void ShowVideoAd(Action completeCallback)
    {
    }
}
