// Stand-in for the CSJ (Pangle) ad SDK's wrappers (RewardVideoCSJ, FullScreenAdCSJ): a reward video that
// loads on the next frame and, when played, completes at once and pays through AdvertModel.PlayEnd.
using System;
using UnityEngine;

public class RewardVideoCSJ : Singleton<RewardVideoCSJ>
{
    public bool IsLoaded;

    public void Init()
    {
        Singleton<AdvertModel>.Instance.Event_LoadAdvert -= Load;
        Singleton<AdvertModel>.Instance.Event_LoadAdvert += Load;
        Singleton<AdvertModel>.Instance.Event_PlayAdvert -= Play;
        Singleton<AdvertModel>.Instance.Event_PlayAdvert += Play;
    }

    void Load(AdPlayType type)
    {
        if (type != AdPlayType.CSJ_RewardAd || IsLoaded) return;
        Action<float> next = null;
        next = dt =>
        {
            Engine.FrameEnd -= next;
            IsLoaded = true;
            Singleton<AdvertModel>.Instance.LoadComplete(AdPlayType.CSJ_RewardAd);
        };
        Engine.FrameEnd += next;
    }

    void Play(AdPlayType type)
    {
        if (type != AdPlayType.CSJ_RewardAd) return;
        IsLoaded = false;
        Singleton<AdvertModel>.Instance.PlayEnd(true);
    }
}

public class FullScreenAdCSJ
{
    public static bool isLoaded;
}
