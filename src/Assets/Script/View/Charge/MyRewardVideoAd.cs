/*
 * Drives a rewarded video ad for AdvertModel: Init subscribes to its load and play events, and
 * both handlers act only for GDT_RewardAd while adverts are enabled. Loading creates an ad with a
 * listener. When the video is cached, the listener marks it loaded, stamps loadTime and reports
 * LoadComplete. Showing mutes music and sound. On close, the listener reports the click flag to
 * the server, drops the ad and calls PlayEnd with whether a reward arrived. The loaded, click and
 * reward flags are static so the nested listener can share them.
 */
using Tencent.GDT;
using UnityEngine;

public class MyRewardVideoAd : Singleton<MyRewardVideoAd>
{ 
    private RewardVideoAd2 rewardVideoAd = null;
    private bool volumeMute = false;

    public static bool _isLoaded = false;
    public bool IsLoaded
    {
        get
        {   
            // The cache counts as stale once more than 3000 units of TimerModel.NowTime have
            // passed since OnVideoCached. Reading the property then clears both the flag and the
            // ad, so a new load is needed.
            if ((TimerModel.NowTime() - loadTime) > (3000))
            {
                Debug.Log("缓存失效");
                _isLoaded = false;
                rewardVideoAd = null;
                return false;
            } 
            return _isLoaded;
        }
    }

    private static bool isCompleted = false;
    private static int isClickAd = 0;

    public void Init()
    {
        // Removing each handler before adding it keeps repeated Init calls from subscribing it
        // twice.
        Singleton<AdvertModel>.Instance.Event_LoadAdvert -= LoadRewardVideoAd;
        Singleton<AdvertModel>.Instance.Event_LoadAdvert += LoadRewardVideoAd;
        Singleton<AdvertModel>.Instance.Event_PlayAdvert -= ShowRewardVideoAd;
        Singleton<AdvertModel>.Instance.Event_PlayAdvert += ShowRewardVideoAd;
    }

    private static int loadTime = 0;

    private void LoadRewardVideoAd(AdPlayType type)
    {
        if (Application.platform == RuntimePlatform.WindowsEditor) return;
        if (!AdvertModel.SHOW_ADVERT|| type!= AdPlayType.GDT_RewardAd) return;
        // A new ad is requested only when none is held or none has loaded; otherwise the existing
        // one is kept.
        if (!_isLoaded || rewardVideoAd == null) 
        {
            this.rewardVideoAd = new RewardVideoAd2(Constants.rewardVideoPosId);
            this.rewardVideoAd.SetListener(new ExampleRewardVideoADListener());
            this.rewardVideoAd.SetVideoMuted(volumeMute);
            this.rewardVideoAd.LoadAd();
        }
    }

    private void ShowRewardVideoAd(AdPlayType type)
    {
        if (!AdvertModel.SHOW_ADVERT || type != AdPlayType.GDT_RewardAd) return;
        if (Application.platform == RuntimePlatform.WindowsEditor) 
        {
            // In the editor the play is reported as completed at once, so reward flows run without
            // a real ad.
            Singleton<AdvertModel>.Instance.PlayEnd(true);
            Debug.Log("GDT_RewardAd"); 
            return;
        }
     

        if (this.rewardVideoAd == null|| !_isLoaded)
        {
            string words = "请先加载广告";
            // A null ad with the flag still set keeps the first message; an unloaded flag switches
            // to the waiting message.
            if (!_isLoaded)  
                words = "等待广告加载完成";
            ToastPlugin.ToastHelper.ShowToast(words);
            return;
        }
        Debug.Log($@"ad_Level:={rewardVideoAd.GetECPMLevel()}");
        // The flag is reset before showing, so the close report counts only clicks on this ad.
        isClickAd = 0;
        this.rewardVideoAd.ShowAD();
        MusicBase.Instance.Mute(true);
        SoundBase.Instance.Mute(true);
    }

    private class ExampleRewardVideoADListener : IRewardVideoAdListener
    {
        public void OnAdLoaded() {  }

        public void OnVideoCached()
        {
            _isLoaded = true;
            loadTime = TimerModel.NowTime();
            Singleton<AdvertModel>.Instance.LoadComplete(AdPlayType.GDT_RewardAd);
        }

        public void OnAdShown() {  }

        public void OnAdExposured() {  }

        public void OnRewarded() 
        {
            isCompleted = true;
        }

        public void OnAdClicked()
        {
            isClickAd = 1;
        }

        public void OnVideoCompleted() {  }

        public void OnAdClosed()
        {
            Server.Instance.Adv_login(1, Singleton<AdvertModel>.Instance.GetAdType(), isClickAd);
            Debug.unityLogger.Log("GDT:"+ isClickAd);
            _isLoaded = false;
            // Dropping the ad here makes the next load create a fresh one.
            Singleton<MyRewardVideoAd>.Instance.Dispose();
            // The reward flag is passed on and then reset, so a later ad closed without OnRewarded
            // reports false.
            Singleton<AdvertModel>.Instance.PlayEnd(isCompleted);
            isCompleted = false;
        }

        public void OnError(AdError error)
        {
            error.GetErrorCode();
            error.GetErrorMsg();
            // If the ad had loaded, the error counts as a failed play; otherwise it counts as a
            // failed load.
            bool shown = _isLoaded;
            _isLoaded = false;
            if (shown) Singleton<AdvertModel>.Instance.PlayEnd(false);
            else Singleton<AdvertModel>.Instance.LoadFalse();
        }
    }

    public void Dispose()
    {
        this.rewardVideoAd = null;
    }

}
