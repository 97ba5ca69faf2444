// Stand-in for the Tencent GDT ad SDK (Tencent.GDT): a reward video that loads on the next frame and,
// when shown, plays at once and reports to its listener in the SDK's order.
using System;
using UnityEngine;

namespace Tencent.GDT
{
    public interface IRewardVideoAdListener
    {
        void OnAdLoaded();
        void OnVideoCached();
        void OnAdShown();
        void OnAdExposured();
        void OnRewarded();
        void OnAdClicked();
        void OnVideoCompleted();
        void OnAdClosed();
        void OnError(AdError error);
    }

    public class AdError
    {
        readonly int code;
        readonly string msg;
        public AdError(int code, string msg) { this.code = code; this.msg = msg; }
        public int GetErrorCode() { return code; }
        public string GetErrorMsg() { return msg; }
    }

    public class RewardVideoAd2
    {
        readonly string posId;
        IRewardVideoAdListener listener;
        bool loaded;

        public RewardVideoAd2(string posId) { this.posId = posId; }
        public void SetListener(IRewardVideoAdListener l) { listener = l; }
        public void SetVideoMuted(bool muted) { }
        public int GetECPMLevel() { return 0; }

        public void LoadAd()
        {
            Action<float> next = null;
            next = dt =>
            {
                Engine.FrameEnd -= next;
                loaded = true;
                listener.OnAdLoaded();
                listener.OnVideoCached();
            };
            Engine.FrameEnd += next;
        }

        public void ShowAD()
        {
            if (!loaded)
            {
                listener.OnError(new AdError(5002, "video not loaded: " + posId));
                return;
            }
            loaded = false;
            listener.OnAdShown();
            listener.OnAdExposured();
            listener.OnVideoCompleted();
            listener.OnRewarded();
            listener.OnAdClosed();
        }
    }
}

public static class Constants
{
    public static string rewardVideoPosId = "reward-video";
}
