/*
 * Serializable enums for ad category, placement type, network queueing order and banner size.
 */
using System;

[Serializable]
public enum AdCategory
{
    Banner = 0 ,
    Interstitial = 1,
}

[Serializable]
public enum AdType
{
	Menu = 0 ,
	LevelScreen = 1,
	OnPause = 2 ,
	LevelFailedComplete = 3 ,
	ExitGame = 4,
	ShowBanner = 5 ,
	HideBanner = 6 , 
}

public enum AdNetworkQueueType
{
    /// <summary>
    /// Values start at 1, so a default-initialized field holds no named member.
    /// </summary>
    RoundRobin = 1 , 
    Priority = 2 , 
}

public enum AdmobBannerSize
{
    Banner = 0 ,
    MediumRectangle = 1 ,
    IABBanner = 2 ,
    Leaderboard = 3 ,
    SmartBanner = 4 ,
}
